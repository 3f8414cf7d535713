/*
 * Plain data holder pairing a JSON string with a version string.
 */
namespace Evtevel.Core.Models
{
    public class ServerListJson
    {
        public ServerListJson()
        {
        }


        public string json { get; set; }
        public string version { get; set; }
    }
}
