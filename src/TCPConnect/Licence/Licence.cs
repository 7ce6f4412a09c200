/*
 * Declares an empty internal class named Licence in its own namespace.
 */
namespace TCPConnect.Licence
{
    class Licence
    {
    }
}
