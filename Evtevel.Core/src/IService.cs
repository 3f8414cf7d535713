using System.Threading.Tasks;

namespace Evtevel.Core
{
    /// <summary>
    /// A service of the app: initialised once (Init), then started in the background (PostInit).
    /// </summary>
    public interface IService
    {
        Task<bool> Init();

        bool IsInit { get; }

        void PostInit();
    }
}
