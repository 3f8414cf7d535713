/*
 * Types for a Google Plus URL count reply. The reply is a JSON array read into
 * GooglePlusGetUrlDataResponse, and each entry keeps its count in
 * Result.Metadata.GlobalCounts.Count as a double.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Evtevel.Utils.Helpers;
using Evtevel.Utils.RestClient;

namespace Evtevel.Plugin.Social.SocialNetworksService.RestClients.GooglePlus
{
    public class GlobalCounts
    {
        public double Count { get; set; }
    }

    public class Metadata
    {
        public string Type { get; set; }
        public GlobalCounts GlobalCounts { get; set; }
    }

    public class Result
    {
        public string Kind { get; set; }
        public string ID { get; set; }
        public bool IsSetByViewer { get; set; }
        public Metadata Metadata { get; set; }
    }

    public class GooglePlusGetUrlData
    {
        public string ID { get; set; }
        public Result Result { get; set; }
    }

    /// <summary>
    /// JsonArray lets Newtonsoft read a top-level JSON array straight into this List subclass.
    /// </summary>
    [DataContract, JsonArray]
    public class GooglePlusGetUrlDataResponse : List<GooglePlusGetUrlData>
    {
    }
}
