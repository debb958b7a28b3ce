/*
 * Event data holding a single message that the constructor sets and the Message property exposes
 * read-only.
 */
using System;

namespace contatto
{
    public class RegisteredEventArgs : EventArgs
    {
        /// <summary>
        /// Messageを返します。
        /// </summary>
        private string message;
        public string Message { get { return message; } }

        public RegisteredEventArgs(string message)
        {
            // No validation occurs here; an empty or null string is kept unchanged.
            this.message = message;
        }
    }
}
