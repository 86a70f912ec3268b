/*
 * Carries search criteria, sort order, search type, filter and a record limit to event handlers.
 * All five are set once by the constructor and exposed read-only, and only the record limit is
 * adjusted on the way out.
 */
using System;

namespace ElviTec.Core.Shared.EventArguments
{
    public class CriteriaEventArgs : EventArgs
    {
        private string criteria;
        private string sortOrder;
        private string typeSearch;
        private string filter;
        private int maxRecords;

        public CriteriaEventArgs(string _criteria, string _sortOrder, string _typeSearch, string _filter, int _maxRecords)
        {
            this.criteria = _criteria;
            this.sortOrder = _sortOrder;
            this.typeSearch = _typeSearch;
            this.filter = _filter;
            this.maxRecords = _maxRecords;
        }

        public string Criteria
        {
            get { return this.criteria; }
        }

        public string SortOrder
        {
            get { return this.sortOrder; }
        }

        public string TypeSearch
        {
            get { return this.typeSearch; }
        }

        public string Filter
        {
            get { return this.filter; }
        }

        public int MaxRecords
        {
            get
            {
                // A zero or negative limit reads as 100: a _maxRecords of -5 or 0 gives 100, while
                // 25 gives 25; the field itself keeps the raw value.
                if (this.maxRecords > 0)
                {
                    return this.maxRecords;
                }
                else
                {
                    return 100;
                }
            }
        }

    }
}
