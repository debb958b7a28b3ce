using System;

namespace contatto
{
    /// <summary>
    /// Event data for a call ringing in on a line; both values are fixed at construction.
    /// </summary>
    public class IncomingCallEventArgs : EventArgs
    {
        private int lineID;
        private string addressFrom;
        public int LineID { get { return lineID; } }
        public string AddressFrom { get { return addressFrom; } }

        public IncomingCallEventArgs(int lineID, string addressFrom)
        {
            this.lineID = lineID;
            this.addressFrom = addressFrom;
        }
    }
}
