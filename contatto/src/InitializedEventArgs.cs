/*
 * Event data carrying one message string, fixed at construction and readable only through Message.
 */
using System;

namespace contatto
{
    public class InitializedEventArgs : EventArgs
    {
        /// <summary>
        /// Messageを返します。
        /// </summary>
        private string message;
        public string Message { get { return message; } }

        public InitializedEventArgs(string message)
        {
            // A null argument is stored as is, so Message may return null.
            this.message = message;
        }
    }
}
