/*
 * Drives a SQL-backed lookup list. A subclass supplies the table structure and one
 * stored-procedure command per navigation action, and this class runs those commands against a
 * shared data table. InitializeLookupDataProvider must be called first: it raises
 * SpecialInitialization, fetches the table structure, builds every command, then binds BindSource
 * to SqlDataTable. Each move, validate and lookup call points SqlDataAdapter.SelectCommand at one
 * command, sets its @Code value from primaryCodeField or an argument, and refills the table
 * through ListBoxFillTable. The methods that return bool report success as a non-zero PrimaryKey
 * after that fill, and BindSource position changes are passed on as RecordCountChanged.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.EventArguments;
using BindingSource = System.Windows.Forms.BindingSource;
using ConnectionObject = ElviTec.Core.Shared.ConnectionObject;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.DataProvider
{
    /// <summary>
    /// Lookup Data Provider.
    /// </summary>
    public abstract class ListBoxDataProvider : BaseDataProvider
    {
        protected SqlCommand FirstCommand = new SqlCommand();
        protected SqlCommand IdCommand = new SqlCommand();
        protected SqlCommand InsertCommand = new SqlCommand();
        protected SqlCommand LastCommand = new SqlCommand();
        protected SqlCommand NextCommand = new SqlCommand();
        protected SqlCommand PreviousCommand = new SqlCommand();
        protected SqlCommand SelectCommand = new SqlCommand();
        protected SqlCommand TypingCommand = new SqlCommand();
        protected SqlCommand UnknownCommand = new SqlCommand();
        protected SqlCommand ValidateCommand = new SqlCommand();

        /// <summary>
        /// Defaults for the lookup's options are: null values not allowed, adding records allowed,
        /// a primary key present and required, and normal width. This class only stores these
        /// flags.
        /// </summary>
        private bool allowNullValue = false;
        private string browseFormTitle = "";
        private bool canAddRecord = true;
        private bool hasPrimaryKey = true;
        private bool requireKey = true;
        private Constants.ListBoxWidth strandardWidth = Constants.ListBoxWidth.Normal;

        protected event EventHandler SpecialInitialization;
        public event RecordCountChangedEventHandler RecordCountChanged;
        public delegate void RecordCountChangedEventHandler(object sender, RecordCountChangeEventArgs e);
        public abstract void SetDataGrid(DataGridView _dg);

        public void InitializeLookupDataProvider(ConnectionObject _PririRixConnection, FormNumbers _FormNumber)
        {
            PririRixConnection = _PririRixConnection;
            FormNumber = _FormNumber;

            // Fresh commands are made on each initialization so the Create overrides add their
            // parameters to empty collections; reusing the instances from an earlier call would
            // add another @Code parameter to each.
            FirstCommand = new SqlCommand();
            IdCommand = new SqlCommand();
            InsertCommand = new SqlCommand();
            LastCommand = new SqlCommand();
            NextCommand = new SqlCommand();
            PreviousCommand = new SqlCommand();
            SelectCommand = new SqlCommand();
            TypingCommand = new SqlCommand();
            UnknownCommand = new SqlCommand();
            ValidateCommand = new SqlCommand();

			// Raised before GetTableStructure and the Create calls because subclasses set the
			// names those calls build command text from in this handler; BasicListBoxDataProvider,
			// for example, picks its root name here.
			if (SpecialInitialization != null)
				SpecialInitialization(this, new EventArgs());
            GetTableStructure();
			CreateFirstCommand();
			CreateLastCommand();
			CreatePreviousCommand();
			CreateNextCommand();
			CreateTypingCommand();
			CreateValidateCommand();
			CreateIDLookupCommand();
			CreateInsertFromLookupCommand();
			CreateUnknownCommand();
				
			// Bind only after GetTableStructure has assigned SqlDataTable, so the binding source
			// sees the same table every later fill goes into.
			BindSource.DataSource = SqlDataTable;
			BindSource.PositionChanged += new EventHandler(BindSource_PositionChanged);
		}

		protected abstract void GetTableStructure();

		/// <summary>
		/// Passes BindSource.Count and BindSource.Position to RecordCountChanged listeners whenever
		/// the position moves.
		/// </summary>
		private void BindSource_PositionChanged(object sender, EventArgs e)
		{
			if (RecordCountChanged != null)
			{
				RecordCountChangeEventArgs args = new RecordCountChangeEventArgs(BindSource.Count, BindSource.Position);
				RecordCountChanged(this, args);
			}
		}

		protected abstract void CreateFirstCommand();
		protected abstract void CreateIDLookupCommand();
		protected abstract void CreateInsertFromLookupCommand();
		protected abstract void CreateLastCommand();
		protected abstract void CreateNextCommand();
		protected abstract void CreatePreviousCommand();
		protected abstract void CreateTypingCommand();
		protected abstract void CreateUnknownCommand();
		protected abstract void CreateValidateCommand();

		/// <summary> Summary description for Browse.
		/// </summary>
        public void BrowseRecords(CriteriaEventArgs e)
		{
			CurrentCriteria = e.Criteria;
			currentFilter = e.Filter;
			currentSortOrder = e.SortOrder;
			currentTypeSearch = e.TypeSearch;
			currentMaxRecords = e.MaxRecords;
			
			selectCommandProvider.PririRixConnection = PririRixConnection;
			selectCommandProvider.CurrentCriteria = CurrentCriteria;
			selectCommandProvider.CurrentIntegerCriteria = CurrentIntegerCriteria;
			selectCommandProvider.CurrentFilter = currentFilter;
			selectCommandProvider.CurrentMaxRecords = currentMaxRecords;
			selectCommandProvider.CurrentSortOrder = currentSortOrder;
			selectCommandProvider.CurrentTypeSearch = currentTypeSearch;
			selectCommandProvider.ForeignKey = foreignKey;
			
			selectCommandProvider.CreateSelectCommand();
			SelectCommand = selectCommandProvider.SelectCommand;
			SqlDataAdapter.SelectCommand = SelectCommand;
			ListBoxFillTable();
		}

		/// <summary>
		/// Shared by every loading method. It points whichever command is currently on
		/// SqlDataAdapter at the live connection and its transaction, then clears old rows so a
		/// fill that returns nothing leaves the table empty instead of still holding the last
		/// record. It then fills the table and calls GetCurrentRow.
		/// </summary>
		private void ListBoxFillTable()
		{
			SqlDataAdapter.SelectCommand.Connection = PririRixConnection.SqlConnection;
			SqlDataAdapter.SelectCommand.Transaction = PririRixConnection.SqlTransaction;
			SqlDataTable.Rows.Clear();
			SqlDataAdapter.Fill(SqlDataTable);
			GetCurrentRow();
		}

		/// <summary>
		/// Runs the insert procedure with the typed code and commits the transaction before
		/// checking. The new row is therefore committed even if the following ValidateCode finds no
		/// key and this method returns false.
		/// </summary>
		public bool ListBoxInsertRecord()
		{
			InsertCommand.Connection = PririRixConnection.SqlConnection;
			InsertCommand.Transaction = PririRixConnection.SqlTransaction;
			InsertCommand.Parameters["@Code"].Value = primaryCodeField;
			InsertCommand.ExecuteScalar();
			PririRixConnection.CommitSQLTransaction();

            if (ValidateCode())
                return true;
            else
                return false;
		}
        /// <summary>
        /// Loads the record that matches primaryCodeField. For a numeric field the text is parsed:
        /// "12" sends 12, while text that is not a whole number, such as "ab", sends 1. A
        /// non-numeric field sends the text as typed.
        /// </summary>
        public bool ValidateCode()
        {
            SqlDataAdapter.SelectCommand = ValidateCommand;
            int tempInt;
            if (IsNumericField && int.TryParse(primaryCodeField, out tempInt))
                ValidateCommand.Parameters["@Code"].Value = tempInt;
            else if (IsNumericField)
                ValidateCommand.Parameters["@Code"].Value = 1;
            else
                ValidateCommand.Parameters["@Code"].Value = primaryCodeField;
            ListBoxFillTable();

            if (PrimaryKey != 0)
                return true;
             else
                return false;
        }
		public void MoveFirst()
		{
			SqlDataAdapter.SelectCommand = FirstCommand;
			ListBoxFillTable();
		}
		/// <summary>
		/// Loads the record after primaryCodeField. An empty result leaves BindSource at position
		/// -1, meaning there is no next record, so the method reloads the last record and beeps
		/// instead of showing an empty list.
		/// </summary>
		public void MoveNext()
		{
			SqlDataAdapter.SelectCommand = NextCommand;
			NextCommand.Parameters["@Code"].Value = primaryCodeField;
			ListBoxFillTable();
			if (BindSource.Position == -1)
			{
				MoveLast();
				Console.Beep();
			}
		}

		/// <summary>
		/// Mirrors MoveNext: when there is no earlier record, it reloads the first one and beeps.
		/// </summary>
		public void MovePrevious()
		{
			SqlDataAdapter.SelectCommand = PreviousCommand;
			PreviousCommand.Parameters["@Code"].Value = primaryCodeField;
			ListBoxFillTable();
			if (BindSource.Position == -1)
			{
				MoveFirst();
				Console.Beep();
			}
		}

		public void MoveLast()
		{
			SqlDataAdapter.SelectCommand = LastCommand;
			ListBoxFillTable();
		}
		/// <summary>
		/// Prefix search on what has been typed. Text fields get a trailing wildcard, so "AB"
		/// becomes "AB%". Numeric fields need a whole number; text such as "1x" beeps and returns
		/// false without querying, which leaves the table as it was.
		/// </summary>
		public bool MoveTyping()
		{
			SqlDataAdapter.SelectCommand = TypingCommand;
			int tempInt;
			if (!IsNumericField)
			{
				TypingCommand.Parameters["@Code"].Value = primaryCodeField + "%";
			}
			else
			{
				if (int.TryParse(primaryCodeField, out tempInt))
				{
					TypingCommand.Parameters["@Code"].Value = tempInt;
				}
				else
				{
					Console.Beep();
                    return false;
				}
			}
			ListBoxFillTable();
			if (PrimaryKey != 0)
				return true;
			else
				return false;
		}

        public bool MoveID(int _PrimaryKey)
        {
            SqlDataAdapter.SelectCommand = IdCommand;
            IdCommand.Parameters["@Code"].Value = _PrimaryKey;
            ListBoxFillTable();
            if (PrimaryKey != 0)
                return true;
             else
                return false;
        }

		/// <summary>
		/// Runs UnknownCommand with no parameter values and reports whether it returned a keyed
		/// row.
		/// </summary>
		public bool GetUnknownCode()
		{
			SqlDataAdapter.SelectCommand = UnknownCommand;
			ListBoxFillTable();
			if (PrimaryKey != 0)
				return true;
			else
				return false;
		}


		public bool AllowNullValue
		{
			get {return allowNullValue;}
			set{allowNullValue = value;}
		}
		public string BrowseFormTitle
		{
			get {return browseFormTitle;}
			// Stores the shared browse-title prefix plus the given text, so the getter returns the
			// combined title. Setting the title again replaces it rather than appending, because
			// the prefix is added to value, not to the old title.
			set {browseFormTitle = FormNames.BrowseFormTitle + value;}
		}
		public bool CanAddRecord
		{
			get {return canAddRecord;}
			set {canAddRecord = value;}
		}
		public bool HasPrimaryKey
		{
			get {return hasPrimaryKey;}
			set {hasPrimaryKey = value;}
		}
		public bool RequireKey
		{
			get {return requireKey;}
			set {requireKey = value;}
		}
		public Constants.ListBoxWidth StandardWidth
		{
			get {return strandardWidth;}
			set {strandardWidth = value;}
		}

        int permissionNumber;
        public int PermissionNumber
        {
            get { return permissionNumber; }
            set { permissionNumber = value; }
        }
	}
}
