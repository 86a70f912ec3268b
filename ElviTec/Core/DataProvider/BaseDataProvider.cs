/*
 * Keeps the data-access state for one form. A SqlDataAdapter and DataTable hold the query results,
 * and two BindingSources hold the grid and the selected row. Search settings sit alongside them:
 * filter, sort order, type of search, criteria and a record cap. GetCurrentRow reads the row at
 * BindSource's position and caches its code, integer key and active flag. The PrimaryKey getter
 * calls GetCurrentRow again whenever the cached key is zero. The three transaction methods pass
 * straight to the shared connection object, so commit or rollback acts on whatever transaction
 * CreateSQLTransaction began there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.DataProvider
{
    /// <summary>
    /// Abstract, yet it declares no abstract members; GetTypeCriteria is its only virtual member.
    /// </summary>
    public abstract class BaseDataProvider
    {
        /// <summary>
        /// GetCurrentRow reads this source's Current item; a Position of -1 means no row is
        /// selected.
        /// </summary>
        public System.Windows.Forms.BindingSource BindSource = new System.Windows.Forms.BindingSource();

        public ConnectionObject PririRixConnection;

        public DataRowView CurrentRow;

        /// <summary>
        /// Points at the single DataRowView chosen by GetCurrentRow, so controls bound here show
        /// only the selected record.
        /// </summary>
        public System.Windows.Forms.BindingSource DataRowBind = new System.Windows.Forms.BindingSource();

        public List<string> FilterList = new List<string>();

        public List<string> SortOrderList = new List<string>();

        public List<string> TypeSearchList = new List<string>();

        protected SqlDataAdapter SqlDataAdapter;

        // Use to AutoSize DataGridView columns
        protected DataGridView SqlDataGridView;

        /// <summary>
        /// Created empty by the constructor; RowCount reports its row count.
        /// </summary>
        public System.Data.DataTable SqlDataTable;

        public Constants.FormNumbers FormNumber;

        protected SelectCommandProvider selectCommandProvider;

        #region Private Member Variables

        private string currentCriteria;

        private Constants.ControlModeEnum formControlMode = Constants.ControlModeEnum.Synchronized;

        protected bool isActive = true;

        // Set to True while adding new record
        protected bool addingRecord = false;

        // Set to True while deleting record
        protected bool deletingRecord = false;

        // True when provider/ table has a Boolean Flag named Active
        protected bool hasActiveField = false;

        protected bool hasUnknownCode = true;

        // Records returned from Select Command cannot exceed this amount
        protected int currentMaxRecords = 100;

        protected string currentFilter;

        protected string currentSortOrder;

        protected string currentTypeSearch;

        protected int currentIntegerCriteria;

        // Default Filter is NoFilter
        protected string defaultFilter = Filters.NoFilter;

        protected int foreignKey;

        // Detects if form is open for access via Tool Bar ReApply.
        protected bool insideRepair;

        // Primary Key Field/ Name
        protected string primaryCodeField = "";

        /// <summary>
        /// Column whose value GetCurrentRow copies into primaryCodeField; an empty string skips the
        /// read and clears the cached code.
        /// </summary>
        protected string primaryCodeFieldName;

        /// <summary>
        /// Column that GetCurrentRow unboxes with a direct int cast, so it must hold a non-null
        /// 32-bit integer; an empty name sets the cached key to 0.
        /// </summary>
        protected string primaryKeyFieldName = "";

        /// <summary>
        /// Zero stands for "not yet read": the PrimaryKey getter reloads from the current row while
        /// it is zero.
        /// </summary>
        private int primaryKey;

        // Detects if Primary Code Field is Numeric
        private bool isNumericField = false;

        // Set to True for any Unknown Code
        private bool isUnknownCode = false;

        // Default Maximum Length of Primary Code Field
        private int maximumLength = 30;
        protected EditModesEnum editMode;
        #endregion Private Member Variables

        #region Constructors - Overloaded

        public BaseDataProvider()
        {
            SqlDataAdapter = new SqlDataAdapter();
            SqlDataTable = new System.Data.DataTable();
        }

        #endregion Constructors - Overloaded

        #region Public Class Methods

        // Used in Adding or Editing a record
        public Constants.SQLResult CreateSQLTransaction()
        {
            // Transaction work is handed to the shared connection. A NullReferenceException
            // follows if PririRixConnection was never assigned.
            return PririRixConnection.BeginSQLTransaction();
        }

        /// <summary>
        /// Commit and rollback act on the same connection object as CreateSQLTransaction.
        /// </summary>
        public void CommitSQLTransaction()
        {
            // SqlTransaction.Commit()
            PririRixConnection.CommitSQLTransaction();
        }

        public void RollBackSQLTransaction()
        {
            // SqlTransaction.Rollback()
            PririRixConnection.RollbackSQLTransaction();
        }

        /// <summary>
        /// Refreshes the cached code, key and active flag from BindSource's current position, and
        /// points DataRowBind at that row.
        /// </summary>
        public void GetCurrentRow()
        {
            if (BindSource.Position != -1)
            {
                CurrentRow = (DataRowView)BindSource.Current;
                DataRowBind.DataSource = CurrentRow;

                if (primaryCodeFieldName != "")
                {
                    // Convert.ToString turns a DBNull cell into an empty string rather than
                    // throwing.
                    primaryCodeField = Convert.ToString(CurrentRow[primaryCodeFieldName]);
                }
                else
                {
                    primaryCodeField = "";
                }

                if (primaryKeyFieldName != "")
                {
                    // A direct unbox: a DBNull or non-int value here throws InvalidCastException.
                    primaryKey = (int)CurrentRow[primaryKeyFieldName];
                }
                else
                {
                    primaryKey = 0;
                }

                // Without an Active column every row counts as active; with one, the column must
                // be a non-null bool.
                if (hasActiveField)
                {
                    isActive = (bool)CurrentRow["Active"];
                }
                else
                {
                    isActive = true;
                }
            }
            else
            {
                // No row selected: key 0, empty code and active true, the same defaults as a table
                // without those fields.
                primaryKey = 0;
                primaryCodeField = "";
                isActive = true;
            }
        }

        /// <summary>
        /// Default answer for every sort order; subclasses override it to report numeric or other
        /// criteria types.
        /// </summary>
        public virtual Constants.TypeCriteriaEnum GetTypeCriteria(string _sortOrder)
        {
            return Constants.TypeCriteriaEnum.String;
        }

        #endregion Public Class Methods

        #region Public Accessors/ Mutators

        public Constants.ControlModeEnum FormControlMode
        {
            get { return formControlMode; }
            set { formControlMode = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public bool AddingRecord
        {
            get { return addingRecord; }
            set { addingRecord = value; }
        }

        public bool DeletingRecord
        {
            get { return deletingRecord; }
            set { deletingRecord = value; }
        }

        public bool HasActiveField
        {
            get { return hasActiveField; }
            set { hasActiveField = value; }
        }

        public bool HasUnknownCode
        {
            get { return hasUnknownCode; }
            set { hasUnknownCode = value; }
        }

        public string CurrentCriteria
        {
            get
            {
                // For a Contains search the text is wrapped in SQL LIKE wildcards. Example:
                // criteria "smith" comes back as "%smith%"; with any other search type it comes
                // back unchanged.
                if (currentTypeSearch == TypeSearches.Contains)
                {
                    return "%" + currentCriteria + "%";
                }
                else
                {
                    return currentCriteria;
                }
            }
            set { currentCriteria = value; }
        }

        public string CurrentFilter
        {
            get { return currentFilter; }
            set { currentFilter = value; }
        }

        public int CurrentMaxRecords
        {
            get { return currentMaxRecords; }
            set { currentMaxRecords = value; }
        }

        public string CurrentSortOrder
        {
            get { return currentSortOrder; }
            set { currentSortOrder = value; }
        }

        public string CurrentTypeSearch
        {
            get { return currentTypeSearch; }
            set { currentTypeSearch = value; }
        }

        public int CurrentIntegerCriteria
        {
            get { return currentIntegerCriteria; }
            set { currentIntegerCriteria = value; }
        }

        public string DefaultFilter
        {
            get { return defaultFilter; }
            set { defaultFilter = value; }
        }

        public int ForeignKey
        {
            get { return foreignKey; }
            set { foreignKey = value; }
        }

        public bool InsideRepair
        {
            get { return insideRepair; }
            set { insideRepair = value; }
        }

        public string PrimaryCodeField
        {
            get { return primaryCodeField; }
            set
            {
                // For numeric codes the text is normalised through int. Example: "0042" parses to
                // 42 and is stored as "42". Text that fails TryParse, such as "A1" or an empty
                // string, leaves result at 0 and is stored as "0".
                if (isNumericField)
                {
                    int result;

                    int.TryParse(value, out result);
                    // Convert to Integer and back again to get rid of leading zeroes
                    value = result.ToString();
                }

                primaryCodeField = value;
            }
        }

        public string PrimaryCodeFieldName
        {
            get { return primaryCodeFieldName; }
            set { primaryCodeFieldName = value; }
        }

        public int PrimaryKey
        {
            // Happens on UCLookup when DataGridView is clicked.
            get
            {
                // Lazy refresh when a grid row is clicked before GetCurrentRow has run. A row
                // whose real key is 0 triggers this reload on every read.
                if (primaryKey == 0 && BindSource.Position != -1)
                {
                    GetCurrentRow();
                }
                return primaryKey;
            }
            set { primaryKey = value; }
        }

        public string PrimaryKeyFieldName
        {
            get { return primaryKeyFieldName; }
            set { primaryKeyFieldName = value; }
        }

        public bool IsNumericField
        {
            get { return isNumericField; }
            set { isNumericField = value; }
        }

        public EditModesEnum EditMode
        {
            get { return editMode; }
            set { editMode = value; }
        }

        public bool IsUnknownCode
        {
            get { return isUnknownCode; }
            set { isUnknownCode = value; }
        }

        public int MaximumLength
        {
            get { return maximumLength; }
            set { maximumLength = value; }
        }

        /// <summary>
        /// Counts the rows loaded into SqlDataTable; these can differ from what BindSource shows
        /// once a filter is applied.
        /// </summary>
        public int RowCount {
            get { return this.SqlDataTable.Rows.Count; }
        }

        #endregion Public Accessors/ Mutators
    }
}
