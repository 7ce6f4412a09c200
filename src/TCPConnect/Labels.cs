/*
 * Supplies the program's user-facing texts as static string properties. Each property wraps an
 * English literal in a LocalizedString from Lanlarel.Localize. Because every property is
 * expression-bodied, a new LocalizedString is built on each read and converted to string to match
 * the return type, so nothing is cached in this class. Several texts are fragments meant to be
 * joined with runtime values rather than shown alone.
 */
using Lanlarel.Localize;


namespace TCPConnect
{
    /// <summary>
    /// The class holds no state and its properties take no arguments, so any read, in any order,
    /// passes the same English literal to LocalizedString.
    /// </summary>
    public static class Labels
    {
        public static string AddNewConnection => new LocalizedString("Add new Connnection");

        public static string Cancellation => new LocalizedString("Cancellation!");

        public static string Client => new LocalizedString("Client");

        /// <summary>
        /// Ends with a colon, so it reads as a prefix that needs a value appended after it;
        /// ClientDisconnected, MessageReceived and MessageSend follow the same form.
        /// </summary>
        public static string ClientConnected => new LocalizedString("Client connected:");

        public static string ClientDisconnected => new LocalizedString("Client disconnected:");

        public static string ClientNotConnected => new LocalizedString("Client not connected!");

        public static string ClientSucessFullyConnected => new LocalizedString("...Client successfully connected!");

        public static string ComponentNotFoundConnectionAborted => new LocalizedString("Component not found! Connection aborted!");

        public static string Configuration => new LocalizedString("Configuration");

        public static string Connected => new LocalizedString("Connected");

        public static string Connecting => new LocalizedString("Connecting...");

        public static string ConnectionCannotStartLicenseNotValid => new LocalizedString("Connection can not be started because no valid license was found!");

        public static string Disconnect => new LocalizedString("Disconnect");

        public static string Disconnected => new LocalizedString("Disconnected");

        public static string Error => new LocalizedString("Error");

        public static string MessageReceived => new LocalizedString("Message received:");

        public static string MessageSend => new LocalizedString("Message sent:");

        public static string MessagesActiveFraming => new LocalizedString("Messages - activate framing");

        public static string MessagesSaved => new LocalizedString("Messages saved.");

        public static string MessagesStartSequence => new LocalizedString("Messages - start sequence");

        public static string MyComponent => new LocalizedString("My component");

        public static string MyConnection => new LocalizedString("My connection");

        public static string MyProperty => new LocalizedString("My property");

        /// <summary>
        /// Starts in lower case with no subject, so it reads as the tail of a sentence whose
        /// subject is placed in front of it.
        /// </summary>
        public static string NotFoundConnectionAborted => new LocalizedString("not found! Connection aborted!");

        public static string PropertyOfComponent => new LocalizedString("Property of component");

        public static string SaveCancelled => new LocalizedString("Save cancelled!");

        public static string SaveMessages => new LocalizedString("Save messages to file...");

        public static string Server => new LocalizedString("Server");

        public static string ServerCouldNotBeStartedAdressInUse => new LocalizedString("Server could not be started: Address is already in use!");

        /// <summary>
        /// Ends with an open parenthesis that this text does not close, so whatever follows it must
        /// supply the closing one.
        /// </summary>
        public static string ServerStarted => new LocalizedString("Server started... (");

        public static string ServerStopped => new LocalizedString("Server stopped!");

        public static string Start => new LocalizedString("Start");

        public static string Success => new LocalizedString("Success");

        /// <summary>
        /// Uses the same open-parenthesis form as ServerStarted, so the text appended after it must
        /// close the parenthesis too.
        /// </summary>
        public static string TryConnectionClientToServer => new LocalizedString("Try connecting Client to Server ... (");
    }
}
