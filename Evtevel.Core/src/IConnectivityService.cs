namespace Evtevel.Core
{
    /// <summary>
    /// Whether the device can reach the network; changes are published as ConnectivityMessage.
    /// </summary>
    public interface IConnectivityService : IService
    {
        bool IsConnected { get; }
    }
}
