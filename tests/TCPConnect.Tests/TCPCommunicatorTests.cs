/*
 * Runs TCPCommunicator against a loopback TcpListener. A RecordingContext installed while Connect
 * runs catches the receive thread's posts, so the test runs them itself and can check UTF-8
 * decoding across split writes. Further tests cover a non-numeric port, a port with no listener,
 * the server closing, and one label's text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace TCPConnect.Tests
{
    public class TCPCommunicatorTests
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        private class RecordingContext : SynchronizationContext
        {
            /// <summary>
            /// Queues each posted callback instead of running it, so nothing reaches the receive
            /// callback until the test invokes it.
            /// </summary>
            public readonly BlockingCollection<Action> Posted = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Posted.Add(() => d(state));
            }
        }

        private static TcpListener StartListener(out string port)
        {
            // Port 0 lets the OS pick a free port; it is returned as a string because Connect
            // takes one.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            return listener;
        }

        [Fact]
        public void ConnectSendReceiveDisconnect()
        {
            TcpListener listener = StartListener(out string port);
            List<string> received = new List<string>();
            TCPCommunicator communicator = new TCPCommunicator(received.Add);
            RecordingContext context = new RecordingContext();
            SynchronizationContext previous = SynchronizationContext.Current;
            // Connect reads SynchronizationContext.Current when called, so it is set only around
            // that call and restored in finally.
            SynchronizationContext.SetSynchronizationContext(context);
            bool connected;
            try
            {
                connected = communicator.Connect("alice", "127.0.0.1", "TCP", port);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            Assert.True(connected);
            Assert.True(communicator.IsConnected);

            using TcpClient server = listener.AcceptTcpClient();
            listener.Stop();
            NetworkStream stream = server.GetStream();
            stream.ReadTimeout = (int)Timeout.TotalMilliseconds;
            Assert.True(communicator.Send("alice: hello"));

            byte[] reply = Encoding.UTF8.GetBytes("grüße");
            // The first three bytes are g, r and the lead byte of the two-byte ü, so the first
            // post carries only "gr".
            stream.Write(reply, 0, 3);
            Assert.True(context.Posted.TryTake(out Action post, Timeout));
            // Still empty because Receive posts rather than calling the callback directly.
            Assert.Empty(received);
            post();
            stream.Write(reply, 3, reply.Length - 3);
            Assert.True(context.Posted.TryTake(out post, Timeout));
            post();
            // The second write completes ü, so the two parts join to the whole word.
            Assert.Equal("grüße", string.Concat(received));

            Assert.True(communicator.Disconnect("alice", "127.0.0.1", "TCP", port));
            Assert.False(communicator.IsConnected);
            Assert.False(communicator.Send("alice: again"));
            MemoryStream sent = new MemoryStream();
            // Reads until the client's close ends the stream, showing that only the first Send's
            // bytes arrived, with nothing added around them.
            stream.CopyTo(sent);
            Assert.Equal("alice: hello", Encoding.UTF8.GetString(sent.ToArray()));
        }

        [Fact]
        public void ConnectFailsOnBadPortOrNoServer()
        {
            TCPCommunicator communicator = new TCPCommunicator(_ => { });
            Assert.False(communicator.Connect("alice", "127.0.0.1", "TCP", "port"));
            Assert.False(communicator.IsConnected);

            TcpListener listener = StartListener(out string port);
            // Stopping the listener leaves a port with nothing listening, so Connect fails.
            listener.Stop();
            Assert.False(communicator.Connect("alice", "127.0.0.1", "TCP", port));
            Assert.False(communicator.IsConnected);
        }

        [Fact]
        public void ServerClosingEndsConnection()
        {
            TcpListener listener = StartListener(out string port);
            TCPCommunicator communicator = new TCPCommunicator(_ => { });
            Assert.True(communicator.Connect("alice", "127.0.0.1", "TCP", port));
            listener.AcceptTcpClient().Close();
            listener.Stop();
            // The server's close makes Read return 0, ending the receive loop, which clears the
            // client.
            Assert.True(SpinWait.SpinUntil(() => !communicator.IsConnected, Timeout));
        }

        [Fact]
        public void LabelsGiveTheirText()
        {
            Assert.Equal("Client connected:", Labels.ClientConnected);
        }
    }
}
