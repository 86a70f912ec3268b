/*
 * Holds the training history table structure and the list box provider that uses it.
 * TrainingHistoryTableStructure describes a nineteen-column table with schedule, class, location,
 * leader and employee fields. It supplies no filters, five sort orders, two search types and seven
 * grid columns. TrainingHistoryListBoxDataProvider copies these into the base class in
 * GetTableStructure and fills the first, last, next, previous, typing and validation commands with
 * TrainingHistoryTable procedures keyed by an integer @Code. It flags the field as numeric, turns
 * off the active field and unknown code, and leaves the ID lookup, insert-from-lookup and unknown
 * commands empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.DataProviders.TrainingTables.TrainingHistoryTable
{
    /// <summary>
    /// File:           TrainingHistoryTable.cs
    /// Namespace:      DataProviders.TrainingTables.TrainingHistoryTable
    /// Description:    Provides table structure methods for Training History
    ///                 for Ver. 2.1 and above.
    /// 
    /// Classes:        -TrainingHistoryTableStructure
    ///                 -TrainingHistoryListBoxDataProvider
    /// </summary>
    
    //TrainingHistoryTableStructure Class
    //-----------------------------------
    public class TrainingHistoryTableStructure : BaseTableStructure
    {
        //SQLDataTable
        public override DataTable SQLDataTable()
        {
            // Columns go in a fixed order: IDs first, then schedule times, class, location, leader
            // and employee fields. Integer columns default to 0, strings to empty, and
            // LeaderIsEmployee to true.
            DataTable _dataTable = new DataTable();
            DataColumn _dataColumn = new DataColumn();

            _dataColumn.ColumnName = "TrainingHistoryID";
            // TrainingHistoryID and TrainingScheduleID are separate integer columns; the provider
            // uses TrainingScheduleID, not TrainingHistoryID, as both code and key.
            _dataColumn.DataType = typeof(Int32);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "TrainingScheduleID";
            _dataColumn.DataType = typeof(Int32);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "StartDateTime";
            _dataColumn.DataType = typeof(System.DateTime);
            // The default is text built from the current short date plus a fixed time, stored in a
            // DateTime column, and it is evaluated once when this method runs. A table built
            // before midnight therefore keeps the earlier day for rows added afterwards. With the
            // end column, this gives a default session from 09:00 AM to 05:00 PM on that day.
            _dataColumn.DefaultValue = DateTime.Now.ToShortDateString() + " 09:00 AM";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "EndDateTime";
            _dataColumn.DataType = typeof(System.DateTime);
            // Same rule as the start column but with 05:00 PM. The date is read again here, so the
            // two defaults could fall on different days if the call straddles midnight.
            _dataColumn.DefaultValue = DateTime.Now.ToShortDateString() + " 05:00 PM";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "TrainingClassCode";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "ClassNotes";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LocationCode";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LocationDescription";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            // New rows assume the leader is an employee.
            _dataColumn.ColumnName = "LeaderIsEmployee";
            _dataColumn.DataType = typeof(System.Boolean);
            _dataColumn.DefaultValue = true;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LeaderLastName";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LeaderFirstName";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LeaderTitle";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LeaderPhone";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LeaderCell";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            // The employee fields follow, kept apart from the Leader-prefixed fields above.
            _dataColumn.ColumnName = "EmployeeID";
            _dataColumn.DataType = typeof(Int32);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LastName";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "FirstName";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "JobTitleCode";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "EmployeeNotes";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);
           
            // The table name matches the prefix of the stored procedures the provider calls.
            _dataTable.TableName = "TrainingHistoryTable";

            return _dataTable;
        }

        //FilterList
        public override List<string> FilterList()
        {
            // Returned empty: unlike the master-table structures, not even Filters.NoFilter is
            // added.
            List<string> _filterList = new List<string>();

            return _filterList;
        }

        //SortOrderList
        public override List<string> SortOrderList()
        {
            List<string> _sortOrderList = new List<string>();

            // EmployeeName is the first of five sort orders, although the grid's first column is
            // the schedule ID.
            _sortOrderList.Add(SortOrders.EmployeeName);
            _sortOrderList.Add(SortOrders.LeaderName);
            _sortOrderList.Add(SortOrders.LocationCode);
            _sortOrderList.Add(SortOrders.TrainingScheduleID);
            _sortOrderList.Add(SortOrders.StartDateTime);

            return _sortOrderList;
        }

        //TypeSearchList
        public override List<string> TypeSearchList()
        {
            // FindFirst is listed before Contains, as in the master-table structures.
            List<string> _typeSearchList = new List<string>();

            _typeSearchList.Add(TypeSearches.FindFirst);
            _typeSearchList.Add(TypeSearches.Contains);

            return _typeSearchList;
        }

        //SetDataGrid
        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider _columnProvider = new DataColumnProvider();

            // Seven columns are added and only the schedule ID is passed true; the leader, notes
            // and ID fields of the table get no grid column.
            _dg.Columns.Add(_columnProvider.TrainingScheduleID(true));
            _dg.Columns.Add(_columnProvider.StartDateTime(false));
            _dg.Columns.Add(_columnProvider.LastName(false));
            _dg.Columns.Add(_columnProvider.FirstName(false));
            _dg.Columns.Add(_columnProvider.TrainingClassCode(false));
            _dg.Columns.Add(_columnProvider.LocationCode(false));
            _dg.Columns.Add(_columnProvider.LocationDescription(false));

            _columnProvider = null;
        }
    }

    //TrainingHistoryListBoxDataProvider Class
    //----------------------------------------
    public class TrainingHistoryListBoxDataProvider : ListBoxDataProvider
    {
        //Variables
        private TrainingHistoryTableStructure _table = new TrainingHistoryTableStructure();

        //Constructor
        public TrainingHistoryListBoxDataProvider() : base()
        {
            // Installs the provider that builds the browse query for training history.
            selectCommandProvider = new TrainingHistorySelectCommand();

            BrowseFormTitle = FormNames.TrainingHistoryForm;
            StandardWidth = Constants.ListBoxWidth.Half;

            // Codes here are integer schedule IDs, so the field is flagged numeric. With no active
            // field and no unknown code, nothing here matches the employee provider's active
            // flags, and the unknown command is left empty.
            IsNumericField = true;
            hasActiveField = false;
            hasUnknownCode = false;
        }

        //SetDataGrid
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        //GetTableStructure
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);

            // The structure is initialized with the connection and form number before its table
            // and lists are copied into the base class.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();

            // Code and key are the same column, since an entry is found by its schedule ID and not
            // by a separate text code.
            PrimaryCodeFieldName = "TrainingScheduleID";
            PrimaryKeyFieldName = "TrainingScheduleID";
        }

        //CreateFirstCommand
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            // First and Last declare no parameters.
            FirstCommand.CommandText = "[dbo].[TrainingHistoryTable_FirstRecord]";
        }

        //CreateIDLookupCommand
        protected override void CreateIDLookupCommand()
        {
            //not applicable
        }

        //CreateInsertFromLookupCommand
        protected override void CreateInsertFromLookupCommand()
        {
            //not applicable
        }

        //CreateLastCommand
        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "[dbo].[TrainingHistoryTable_LastRecord]";
        }

        //CreateNextCommand
        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "[dbo].[TrainingHistoryTable_NextRecord]";
            // Next, Previous, Typing and Validate all declare @Code as Int to match the numeric
            // schedule ID, with no value assigned here.
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        //CreatePreviousCommand
        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "[dbo].[TrainingHistoryTable_PreviousRecord]";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        //CreateTypingCommand
        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "[dbo].[TrainingHistoryTable_TypingRecord]";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        //CreateUnknownCommand
        protected override void CreateUnknownCommand()
        {
            //not applicable
        }

        //CreateValidateCommand
        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "[dbo].[TrainingHistoryTable_ValidateRecord]";
            
            // Validation declares only @Code, with no active-only flag.
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }
    }
}
