using System;

namespace contatto
{
    /// <summary>
    /// Event data for a line notice; the line ID is fixed at construction and cannot be changed
    /// afterwards.
    /// </summary>
    public class RemoteAlertingEventArgs : EventArgs
    {
        private int lineID;
        public int LineID { get { return lineID; } }

        public RemoteAlertingEventArgs(int lineID)
        {
            this.lineID = lineID;
        }
    }
}
