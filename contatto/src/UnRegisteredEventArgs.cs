/*
 * Event data that carries one message string, assigned once in the constructor with no setter
 * afterward.
 */
using System;

namespace contatto
{
    public class UnRegisteredEventArgs : EventArgs
    {
        /// <summary>
        /// Messageを返します。
        /// </summary>
        private string message;
        public string Message { get { return message; } }

        public UnRegisteredEventArgs(string message)
        {
            // Whatever is passed, null included, becomes the value Message returns.
            this.message = message;
        }
    }
}
