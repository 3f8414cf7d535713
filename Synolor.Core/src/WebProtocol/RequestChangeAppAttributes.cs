/*
 * Request that names the app, device type and target whose attributes are to be changed.
 */
namespace Synolor.Core.WebProtocol
{
    public class RequestChangeAppAttributes
    {
        public string AppId { get; set; }
        public string DeviceType { get; set; }
        public string TargetId { get; set; }
        
    }
}
