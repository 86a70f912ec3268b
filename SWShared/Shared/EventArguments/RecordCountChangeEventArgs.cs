/*
 * Carries a record count and zero-based position to listeners and formats them as one-based text
 * for display.
 */
using System;

namespace ElviTec.Core.Shared.EventArguments
{
    public class RecordCountChangeEventArgs : EventArgs
    {
        private int recordCount;
        private int currentPosition;

        public RecordCountChangeEventArgs(int _count, int _position)
        {
            recordCount = _count;
            currentPosition = _position;
        }
        public int RecordCount { get { return recordCount; } }
        public string Position
        {
            get
            {
                int displayPosition;
                // With count 5 and position 2 the text is Record 3 of 5; an empty set shows Record
                // 0 of 0 whatever the position, and checked throws on overflow.
                if (recordCount > 0)
                {
                    displayPosition = checked(currentPosition + 1);
                }
                else
                {
                    displayPosition = 0;
                }
                string _position = "Record " + displayPosition.ToString() + " of " + recordCount.ToString();
                return _position;
            }
        }
    }
}
