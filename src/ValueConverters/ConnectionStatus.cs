/*
 * Connection states worth 0, 1 and 2. Disconnected is the default for unset fields.
 */
namespace ValueConverters
{
    public enum ConnectionStatus
    {
        Disconnected,
        Connecting,
        Connected,
    }
}
