/*
 * Backs a chat-style TCP client screen: it holds the connection fields and the message being
 * typed, and keeps a FlowDocument log of sent and received lines. Text the user sends and text
 * from the TCPCommunicator callback both go through AddToMessageQueue, which adds a timestamped
 * paragraph and scrolls the view. The connect, disconnect and send handlers call the communicator,
 * then update ConnectionStatus by hand and re-query the commands.
 */
using Caliburn.Micro;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Documents;
using UX.Shared;
using UX.Shared.UI.Controls;
using ValueConverters;

namespace TCPConnect
{
    [Export(typeof(ClientInfoViewModel))]
    public partial class ClientInfoViewModel : PropertyChangedBase
    {
        #region Constructor
        public ClientInfoViewModel()
        {
            // Messages is created before anything can log to it, because AddToMessageQueue writes
            // into Messages.Blocks without a null check.
            Messages = new FlowDocument();
            _tcpClient = new TCPCommunicator(cbMessageReceived);

            // The can-execute lambdas read IsConnected each time they are queried, so Connect and
            // Disconnect are enabled in opposite states.
            cmdConnectToServer = new DelegateCommand(OnConnectToServer, () => { return !_tcpClient.IsConnected; });
            cmdDisconnectFromServer = new DelegateCommand(OnDisconnectFromServer, () => { return _tcpClient.IsConnected; });
            // Send is created without a can-execute check, so this class does not disable sending
            // while disconnected or while Message is empty.
            cmdSendMessage = new DelegateCommand(OnSendMessage);
        }
        #endregion

        #region Various
        private TCPCommunicator _tcpClient;
        /// <summary>
        /// Passed to TCPCommunicator as its receive callback, so every incoming text is logged as
        /// Incomming, except blank text, which AddToMessageQueue drops.
        /// </summary>
        private void cbMessageReceived(string message)
        {
            AddToMessageQueue(message, MessageType.Incomming);
        }

        internal void Close()
        {
        }
        #endregion

        #region Properties
        public DelegateCommand cmdConnectToServer { get; set; }
        public DelegateCommand cmdSendMessage { get; set; }
        public DelegateCommand cmdDisconnectFromServer { get; set; }

        /// <summary>
        /// The setter turns null into "", but the field stays null until the first set.
        /// </summary>
        public String Message 
        {
            get 
            { 
                return message; 
            }
            set 
            { 
                if (value == null)
                    message = "";
                else
                    message = value;
                NotifyOfPropertyChange(() => Message);
                cmdSendMessage.RaiseCanExecuteChanged();
            }
        }            
        private string message;

        /// <summary>
        /// Like Message, this setter stores null as "". Each change also re-queries the connect
        /// command.
        /// </summary>
        public String Username
        {
            get
            {
                return username;
            }
            set
            {
                if (value == null)
                    username = "";
                else
                    username = value;
                NotifyOfPropertyChange(() => Username);
                cmdConnectToServer.RaiseCanExecuteChanged();
            }
        }
        private string username;

        public String ServerAddress
        {
            get
            {
                return serverAddress;
            }
            set
            {
                if (value == null)
                    serverAddress = "";
                else
                    serverAddress = value;
                NotifyOfPropertyChange(() => ServerAddress);
                cmdConnectToServer.RaiseCanExecuteChanged();
            }
        }
        private string serverAddress;

        public String ServerType
        {
            get
            {
                return serverType;
            }
            set
            {
                if (value == null)
                    serverType = "";
                else
                    serverType = value;
                NotifyOfPropertyChange(() => ServerType);
                cmdConnectToServer.RaiseCanExecuteChanged();
            }
        }
        private string serverType;

        /// <summary>
        /// The port is kept as raw text and passed to Connect unparsed.
        /// </summary>
        public String Port
        {
            get
            {
                return port;
            }
            set
            {
                if (value == null)
                    port = "";
                else
                    port = value;
                NotifyOfPropertyChange(() => Port);
                cmdConnectToServer.RaiseCanExecuteChanged();
            }
        }
        private string port;

        /// <summary>
        /// There is no setter, so the connect and disconnect handlers write the field and raise the
        /// change notice themselves. Connecting is never assigned here.
        /// </summary>
        public ConnectionStatus ConnectionStatus
        {
            get
            {
                return connectionStatus;
            }
        }
        private ConnectionStatus connectionStatus;

        public FlowDocument Messages { get; set; }
        #endregion

        #region Connect
        /// <summary>
        /// This passes the backing fields, which stay null for any property never set. A false
        /// result sets Disconnected, and all three commands are re-queried so the buttons follow
        /// the new IsConnected.
        /// </summary>
        private void OnConnectToServer()
        {
            if (_tcpClient.Connect(username, serverAddress, serverType, port))
                connectionStatus = ConnectionStatus.Connected;
            else
                connectionStatus = ConnectionStatus.Disconnected;

            NotifyOfPropertyChange(() => ConnectionStatus);
            cmdConnectToServer.RaiseCanExecuteChanged();
            cmdDisconnectFromServer.RaiseCanExecuteChanged();
            cmdSendMessage.RaiseCanExecuteChanged();
        }
        #endregion

        #region Disconnect
        /// <summary>
        /// If Disconnect returns false, the method returns early: the status stays as it was and no
        /// command is re-queried.
        /// </summary>
        private void OnDisconnectFromServer()
        {
            if (!_tcpClient.Disconnect(username, serverAddress, serverType, port))
                return;
            connectionStatus = ConnectionStatus.Disconnected;

            NotifyOfPropertyChange(() => ConnectionStatus);
            cmdConnectToServer.RaiseCanExecuteChanged();
            cmdDisconnectFromServer.RaiseCanExecuteChanged();
            cmdSendMessage.RaiseCanExecuteChanged();
        }
        #endregion

        #region Messages
        /// <summary>
        /// This sends the sender's name with the text but logs only the text. For example, Username
        /// "ann" and Message "hi" send "ann: hi" and log "hi" right-aligned. If the send fails, the
        /// typed text is kept so it can be resent.
        /// </summary>
        private void OnSendMessage()
        {
            String TCP_Message = Username + ": " + Message;
            if (_tcpClient.Send(TCP_Message))
            {
                AddToMessageQueue(Message, MessageType.Outgoing);
                // Clearing through the property, not the field, notifies the view so the input box
                // empties.
                Message = "";
            }
            cmdSendMessage.RaiseCanExecuteChanged();
        }

        private void AddToMessageQueue(String message, MessageType type)
        {
            // Empty or whitespace-only text adds no paragraph and does not scroll.
            if (String.IsNullOrWhiteSpace(message))
                return;

            Paragraph paragraph = new Paragraph();
            Messages.Blocks.Add(paragraph);

            if (type == MessageType.Outgoing)
            {
                paragraph.TextAlignment = TextAlignment.Right;
            }

            Bold boldTimestamp = new Bold();
            // Local time in 24-hour form, for example "[14:05:09]", shown in bold before the text.
            boldTimestamp.Inlines.Add($"[{DateTime.Now.ToString("HH:mm:ss")}]");
            paragraph.Inlines.Add(boldTimestamp);
            paragraph.Inlines.Add(" ");
            paragraph.Inlines.Add(message);

            // Looks up the viewer named "MessagesViewer" and scrolls to its end, so the newest
            // line is in view after each append.
            var flowDocumentScrollViewer = Views.ClientInfoView.Find<FlowDocumentScrollViewer>("MessagesViewer");
            flowDocumentScrollViewer.ScrollToEnd();
        }
        #endregion
    }
}
