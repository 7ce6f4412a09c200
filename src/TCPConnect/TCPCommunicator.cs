/*
 * Holds one TCP connection and hands received text to a callback. Connect opens the socket and
 * starts a background thread running Receive, which decodes UTF-8 and posts each read's text to
 * the SynchronizationContext that was current at Connect. Send writes on the shared _client.
 * Disconnect and the end of Receive both clear _client, and whichever clears it first closes the
 * socket.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TCPConnect
{
    public class TCPCommunicator
    {
        #region Constructor
        public TCPCommunicator(Action<string> messageReceived)
        {
            _messageReceived = messageReceived;
        }
        #endregion

        #region Various
        private readonly Action<string> _messageReceived;
        private TcpClient _client;
        #endregion

        #region Properties
        public bool IsConnected
        {
            get
            {
                // Becomes false after Disconnect, or once the receive loop ends, as when the
                // server closes.
                return _client != null;
            }
        }
        #endregion

        #region Connect
        public bool Connect(string username, string serverAddress, string serverType, string port)
        {
            int portNumber;
            if (!int.TryParse(port, out portNumber))
                return false;

            TcpClient client = new TcpClient();
            try
            {
                client.Connect(serverAddress, portNumber);
            }
            catch (Exception)
            {
                client.Close();
                return false;
            }
            _client = client;

            // Read on the thread calling Connect, so callbacks run on that thread; when it is null
            // they run on the receiver thread.
            SynchronizationContext context = SynchronizationContext.Current;
            Thread receiver = new Thread(() => Receive(client, context));
            receiver.IsBackground = true;
            receiver.Start();
            return true;
        }
        #endregion

        #region Disconnect
        public bool Disconnect(string username, string serverAddress, string serverType, string port)
        {
            // Atomically takes the field, so Receive's later CompareExchange fails and the socket
            // is closed only once; closing also ends the blocked Read. Returns true even when not
            // connected.
            Interlocked.Exchange(ref _client, null)?.Close();
            return true;
        }
        #endregion

        #region Messages
        public bool Send(string message)
        {
            // A local copy, so a concurrent Disconnect can't null it between the check and the
            // write.
            TcpClient client = _client;
            if (client == null)
                return false;

            try
            {
                byte[] data = Encoding.UTF8.GetBytes(message);
                client.GetStream().Write(data, 0, data.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void Receive(TcpClient client, SynchronizationContext context)
        {
            byte[] buffer = new byte[4096];
            // The decoder keeps a partial multi-byte character between reads: bytes for "gr" plus
            // the first byte of ü give "gr", and ü is completed by the next read.
            Decoder decoder = Encoding.UTF8.GetDecoder();
            char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            try
            {
                NetworkStream stream = client.GetStream();
                int count;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Message boundaries follow reads, not the sender's writes; a read holding
                    // only part of a character gives an empty string.
                    string message = new string(chars, 0, decoder.GetChars(buffer, 0, count, chars, 0));
                    if (context != null)
                        context.Post(state => _messageReceived((string)state), message);
                    else
                        _messageReceived(message);
                }
            }
            catch (Exception)
            {
            }

            if (Interlocked.CompareExchange(ref _client, null, client) == client)
                client.Close();
        }
        #endregion
    }
}
