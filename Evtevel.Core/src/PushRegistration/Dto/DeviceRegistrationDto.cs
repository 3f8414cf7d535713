//Consider that the services and serializers will adapt the json property names to snake case, which will cause conflict
//such as Device.Platform versus PropertyName=platform
namespace PushRegistration.Dto
{
    /// <summary>
    /// No attributes bind names, so each property name becomes the JSON key as the serializer's
    /// naming policy renders it; renaming one changes the payload.
    /// </summary>
    public class DeviceRegistrationDto
    {
        public DeviceRegistrationDto()
        {
        }

        /// <summary>
        /// Can be WNS, APNS, GCM, or MPNS depending on the device type
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        ///  Passed in when a new device registers for the first time. On a Windows platform, it would be the ChannelUri.
        /// </summary>
        public string Handle { get; set; }

        /// <summary>
        ///  Used to allow for sending push notifications to a selected group or to all devices
        /// </summary>
        public string[] Tags { get; set; }

        /// <summary>
        ///  optional ad id
        /// </summary>
        public string AdId { get; set; }
    }
}
