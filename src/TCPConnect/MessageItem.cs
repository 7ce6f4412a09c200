/*
 * Holds one message text together with its MessageType as a mutable pair. The constructor sets
 * both through the public properties, and either value can be replaced later through its setter.
 */
namespace TCPConnect
{
    public class MessageItem
    {
        private string message;
        private MessageType messageType;

        //-----------------------------------------------------
        // PROPERTIES
        //-----------------------------------------------------
        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        public MessageType MessageType
        {
            get
            {
                return this.messageType;
            }
            set
            {
                this.messageType = value;
            }
        }

        //-----------------------------------------------------
        // CONSTRUCTOR
        //-----------------------------------------------------
        public MessageItem(string message,
                        MessageType messageType)
        {
            // Neither argument is checked, so a null message is stored as given.
            this.Message = message;
            this.MessageType = messageType;
        }
    }
}
