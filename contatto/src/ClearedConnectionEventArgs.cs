using System;

namespace contatto
{
    /// <summary>
    /// Event data for a line notice; the line ID is fixed at construction and cannot be changed
    /// afterwards.
    /// </summary>
    public class ClearedConnectionEventArgs : EventArgs
    {
        private int lineID;
        public int LineID { get { return lineID; } }

        public ClearedConnectionEventArgs(int lineID)
        {
            this.lineID = lineID;
        }
    }
}
