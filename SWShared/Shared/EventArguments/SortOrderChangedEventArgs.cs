/*
 * Event data that passes a sort order string unchanged from the raiser to handlers through a
 * read-only property.
 */
using System;

namespace ElviTec.Core.Shared.EventArguments
{
    public class SortOrderChangedEventArgs : EventArgs
    {
        private String sortOrder; 

        public SortOrderChangedEventArgs(String _sortOrder)
        {
            sortOrder = _sortOrder;
        }

        public String SortOrder { get { return sortOrder; } }

    }
}
