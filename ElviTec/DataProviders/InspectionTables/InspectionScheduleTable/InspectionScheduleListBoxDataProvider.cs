/*
 * Sets up the list-box data provider for inspection schedules by filling in the hooks of
 * ListBoxDataProvider. The constructor picks the inspection-schedule select command and the
 * display settings. GetTableStructure copies the column layout and choice lists from a single
 * InspectionScheduleTableStructure instance, and each Create…Command method gives its SqlCommand a
 * stored procedure name and parameters. The key is the numeric InspectionScheduleID, so every
 * command that takes a code declares @Code as an int.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.DataProviders.InspectionTables.InspectionScheduleTable
{
    public class InspectionScheduleListBoxDataProvider : ListBoxDataProvider
    {
        // This class is the default ListBoxDataProvider class that also
        //  contains the functionality needed for this table
        // Override subs will create and modify the SQL commands and various other commands with any custom functionality as needed
        // Any properties that are not overridden here are located in the parent class

        private readonly InspectionScheduleTableStructure _table = new InspectionScheduleTableStructure();

        public InspectionScheduleListBoxDataProvider()
        {
            selectCommandProvider = new InspectionScheduleSelectCommand();

            BrowseFormTitle = FormNames.InspectionScheduleForm;
            StandardWidth = Constants.ListBoxWidth.Medium;
            IsNumericField = true;
            hasActiveField = false;
            hasUnknownCode = false;
        }

        /// <summary>
        /// Passes the grid to the same table-structure instance that GetTableStructure initializes,
        /// so both methods work from one object.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }


        /// <summary>
        /// InitializeTableStructure receives the connection and form number before anything is read
        /// from the structure. The primary code and the primary key both name InspectionScheduleID,
        /// so the value a user enters is the record key itself.
        /// </summary>
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            PrimaryCodeFieldName = "InspectionScheduleID";
            PrimaryKeyFieldName = "InspectionScheduleID";
        }

        /// <summary>
        /// The first-record and last-record commands take no parameter, so the stored procedure
        /// alone decides which record is first or last.
        /// </summary>
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "[dbo].[InspectionScheduleTable_FirstRecord]";
        }

        protected override void CreateIDLookupCommand()
        {
            // no IDLookupCommand as of yet
        }

        protected override void CreateInsertFromLookupCommand()
        {
            // no InsertFromLookupCommand as of yet
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "[dbo].[InspectionScheduleTable_LastRecord]";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "[dbo].[InspectionScheduleTable_NextRecord]";
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "[dbo].[InspectionScheduleTable_PreviousRecord]";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }


        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "[dbo].[InspectionScheduleTable_TypingRecord]";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        /// <summary>
        /// Takes no parameter, like the first and last commands. The constructor sets
        /// hasUnknownCode to false for this table.
        /// </summary>
        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            UnknownCommand.CommandText = "[dbo].[InspectionScheduleTable_UnknownRecord]";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "[dbo].[InspectionScheduleTable_ValidateRecord]";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }
    }
}
