/*
 * Carries a record limit to event handlers; the constructor always overwrites the field's initial
 * 100, so any value passed, including zero or a negative one, comes back unchanged.
 */
using System;

namespace ElviTec.Core.Shared.EventArguments
{
    public class MaxRecordsEventArgs : EventArgs
    {
        private int maxRecords = 100;

        public MaxRecordsEventArgs(int i)
        {
            this.maxRecords = i;
        }

        public int MaxRecords
        {
            get { return this.maxRecords; }
        }
    }
}
