/*
 * Base for objects that build the select command behind a lookup's browse list. Callers set the
 * criteria, filter, sort order, search type, record limit, foreign key and connection through the
 * properties, then call CreateSelectCommand. A subclass implements that method by assigning
 * selectCommand, and the result is read back through SelectCommand.
 */
using System.Data.SqlClient;

namespace ElviTec.Core.DataProvider
{
	/// <summary>
	/// Select Command Provider.
	/// </summary>
	public abstract class SelectCommandProvider
	{
        /// <summary>
        /// A public field separate from the rootName field behind RootName; setting RootName does
        /// not change it.
        /// </summary>
        public string _rootName;
		public ElviTec.Core.Shared.ConnectionObject PririRixConnection;
        public int GroupID { get; set; }
        public int MinNumber { get; set; }
        public int MaxNumber { get; set; }

		/// <summary>
		/// The Select Command.
		/// </summary>
		protected SqlCommand selectCommand;
        /// <summary>
        /// Null until CreateSelectCommand has run.
        /// </summary>
        public SqlCommand SelectCommand
		{
			get { return selectCommand; }
		}

		protected string currentSortOrder;
		public string CurrentSortOrder 
		{
		    get { return currentSortOrder; }
		    set { currentSortOrder = value; }
		}

		protected string currentTypeSearch;
		public string CurrentTypeSearch
		{
		    get { return currentTypeSearch; }
		    set { currentTypeSearch = value; }
		}

		protected string currentFilter;
		public string CurrentFilter
		{
		    get { return currentFilter; }
		    set { currentFilter = value; }
		}

		protected string currentCriteria;
		public string CurrentCriteria 
		{
		    get { return currentCriteria; }
		    set { currentCriteria = value; }
		}

		protected int currentMaxRecords;
		public int CurrentMaxRecords 
		{
		    get { return currentMaxRecords; }
		    set { currentMaxRecords = value; }
		}

		protected int currentIntegerCriteria;
		public int CurrentIntegerCriteria 
		{
		    get { return currentIntegerCriteria; }
		    set { currentIntegerCriteria = value; }
		}

		protected int foreignKey;
		public int ForeignKey 
		{
		    get { return foreignKey; }
		    set { foreignKey = value; }
		}

		protected string rootName;
		public string RootName 
		{
		    get { return rootName; }
		    set { rootName = value; }
		}

		/// <summary>
		/// Implementations build the command from the current property values, so the properties
		/// must be set before this is called.
		/// </summary>
		public abstract void CreateSelectCommand();

        protected bool insideRepair;
        public bool InsideRepair
        {
            get { return insideRepair; }
            set { insideRepair = value; }
        }
		#region BrowseReportData

		/// <summary>
		/// Sets only the connection; the criteria properties keep their earlier values.
		/// </summary>
		public void InitializeReportCommands(ElviTec.Core.Shared.ConnectionObject _PririRixConnection)
		{
			PririRixConnection = _PririRixConnection;
		}

		#endregion
	}
}
