using System;

namespace contatto
{
    /// <summary>
    /// Event data for a line notice; the line ID is fixed at construction and cannot be changed
    /// afterwards.
    /// </summary>
    public class ClearedCallEventArgs : EventArgs
    {
        private int lineID;
        public int LineID { get { return lineID; } }

        public ClearedCallEventArgs(int lineID)
        {
            this.lineID = lineID;
        }
    }
}
