/*
 * Single service address entry whose equality depends only on the addr string, which is what
 * ServersList.Equals relies on when comparing values.
 */
namespace Evtevel.Core.Models
{
    public class ServiceAddrInfo
    {

        public ServiceAddrInfo()
        {
        }

        public string addr { get; set; }

        public override bool Equals(object obj)
        {
            var model = obj as ServiceAddrInfo;
            if (model == null)
            {
                return false;
            }
            return (addr == model.addr);
        }
    }
}
