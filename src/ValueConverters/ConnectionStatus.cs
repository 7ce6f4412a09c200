using Lanlarel.Localize;

namespace ValueConverters
{
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected,
    }
}
