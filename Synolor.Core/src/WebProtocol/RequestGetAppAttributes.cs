/*
 * Request that identifies an app by id and GUID, plus device type and target, to fetch its
 * attributes.
 */
namespace Synolor.Core.WebProtocol
{
    public class RequestGetAppAttributes
    {
        public string AppId { get; set; }
        public string AppGuid { get; set; }
        public string DeviceType { get; set; }
        public string TargetId { get; set; }
    }

}
