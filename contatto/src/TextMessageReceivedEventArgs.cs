using System;

namespace contatto
{
    /// <summary>
    /// Event data for a received SIP text message; the message is fixed at construction.
    /// </summary>
    public class TextMessageReceivedEventArgs : EventArgs
    {
        private string message;
        public string Message { get { return message; } }

        public TextMessageReceivedEventArgs(string message)
        {
            this.message = message;
        }
    }
}
