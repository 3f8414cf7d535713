/*
 * Json.NET response shapes for the subscription service. GetSubscriptionsDtos carries one
 * SubscriptionState under the JSON key "entries". GetAvailablePurchasesDtos carries a list of
 * Purchase under that same key. Both derive from BaseResponseDto, and every property is matched by
 * its JsonProperty name, not its C# name.
 */
using System;
using Newtonsoft.Json;
using Evtevel.Plugin.Logger;
using System.Collections.Generic;

namespace Evtevel.Core.Dtos
{
    public class GetSubscriptionsDtos : BaseResponseDto
    {
        public GetSubscriptionsDtos()
        {
        }

        /// <summary>
        /// Here "entries" is one object, while GetAvailablePurchasesDtos reads the same key as an
        /// array, so the two DTOs expect different payload shapes.
        /// </summary>
        [JsonProperty(PropertyName = "entries")]
        public SubscriptionState subscription { get; set; }
    }

    public class SubscriptionState
    {
        public SubscriptionState()
        {
        }

        /// <summary>
        /// The JSON key "1st" is not a valid C# identifier, so it maps to First through the
        /// attribute.
        /// </summary>
        [JsonProperty(PropertyName = "1st")]
        public double First { get; set; }

        /// <summary>
        /// The three count fields are kept as strings and are not parsed here.
        /// </summary>
        [JsonProperty(PropertyName = "countd")]
        public string countd { get; set; }

        [JsonProperty(PropertyName = "countw")]
        public string countw { get; set; }

        [JsonProperty(PropertyName = "countm")]
        public string countm { get; set; }

        [JsonProperty(PropertyName = "subType")]
        public SubscriptionType subType { get; set; }

        /// <summary>
        /// subDate stays a raw double and is not converted to a DateTime in this class.
        /// </summary>
        [JsonProperty(PropertyName = "subDate")]
        public double subDate { get; set; }

    }

    public class Purchase
    {
        public Purchase()
        {
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "deviceType")]
        public SubscriptionDeviceType DeviceType { get; set; }
    }

    public class GetAvailablePurchasesDtos : BaseResponseDto
    {
        public GetAvailablePurchasesDtos()
        {
        }

        [JsonProperty(PropertyName = "entries")]
        public List<Purchase> Purchases { get; set; }
    }
}
