/*
 * Message directions for log entries. Incomming is 0, Outgoing 1, Info 2, and Error is pinned to
 * 7.
 */
namespace TCPConnect
{
    public enum MessageType
    {
        Incomming,
        Outgoing,
        Info,
        Error = 7,
    }
}
