using System;

namespace contatto
{
    /// <summary>
    /// Event data for a line notice; the line ID is fixed at construction and cannot be changed
    /// afterwards.
    /// </summary>
    public class EstablishedConnectionEventArgs : EventArgs
    {
        private int lineID;
        public int LineID { get { return lineID; } }

        public EstablishedConnectionEventArgs(int lineID)
        {
            this.lineID = lineID;
        }
    }
}
