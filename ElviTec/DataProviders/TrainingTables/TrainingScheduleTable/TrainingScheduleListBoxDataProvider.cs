using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;
using Cnst = ElviTec.Core.Shared.Constants;
using F = ElviTec.Core.ResourceFiles.FormNames;

namespace ElviTec.DataProviders.TrainingTables.TrainingScheduleTable
{
    /// <summary>
    /// This class provides the data for a simple control to allow
    /// selection by code before browsing.
    /// </summary>
    public class TrainingScheduleListBoxDataProvider : ListBoxDataProvider
    {
        /// <summary>
        /// The structure object supplies the data table, lists and grid layout for this lookup.
        /// </summary>
        private TrainingScheduleTableStructure _table = new TrainingScheduleTableStructure();

        /// <summary>
        /// Sets up a list box that selects training schedules by their numeric ID.
        /// </summary>
        public TrainingScheduleListBoxDataProvider()
        {
            // This select provider is used when the user moves on from the list to browsing.
            selectCommandProvider = new TrainingScheduleSelectCommand();

            // text for edit and browse forms
            this.BrowseFormTitle = F.TrainingScheduleForm;

            // width of list box
            StandardWidth = Cnst.ListBoxWidth.SSN; // 180

            // The schedule ID is an integer, so the navigation commands below take an Int @Code
            // parameter.
            IsNumericField = true;
            hasActiveField = false;
            // There is no unknown record, which is why the insert-from-lookup method below stays
            // empty.
            hasUnknownCode = false;
        }

        /// <summary>
        /// Stub this method to add column styles later when using this class as a base.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        /// <summary>
        /// Get information from the underlying database table
        /// </summary>
        protected override void GetTableStructure()
        {
            // Initialization must run before the reads below, since they return what it loads.
            this._table.InitializeTableStructure(PririRixConnection, FormNumber);

            this.SqlDataTable = this._table.SQLDataTable();

            this.FilterList = this._table.FilterList();

            this.SortOrderList = this._table.SortOrderList();

            this.TypeSearchList = this._table.TypeSearchList();

            // Schedules have no separate code, so the ID is used both as the code and as the key.
            PrimaryCodeFieldName = "TrainingScheduleID";
            PrimaryKeyFieldName = "TrainingScheduleID";
        }

        /// <summary>
        /// Create SqlCommand Object for returning the first record in a query.
        /// </summary>
        protected override void CreateFirstCommand()
        {
            // First and last take no parameters; next, previous, typing and validate all take the
            // current @Code.
            this.FirstCommand.CommandType = CommandType.StoredProcedure;
            this.FirstCommand.CommandText = "[dbo].[TrainingScheduleTable_FirstRecord]";
        }

        /// <summary>
        /// Stub this method to add a method to lookup a record by Primary Key
        /// (Records are normally identified by a more meaningful Code or Name)
        /// </summary>
        protected override void CreateIDLookupCommand()
        {
        }

        /// <summary>
        /// Stub this method to add a method to insert a unknown value in the base
        /// table if it doesn't already exists to preserve database integrity
        /// </summary>
        protected override void CreateInsertFromLookupCommand()
        {
        }

        /// <summary>
        /// Create SqlCommand Object for returning the last record in a query.
        /// </summary>
        protected override void CreateLastCommand()
        {
            this.LastCommand.CommandType = CommandType.StoredProcedure;
            this.LastCommand.CommandText = "[dbo].[TrainingScheduleTable_LastRecord]";
        }

        /// <summary>
        /// Create SqlCommand Object for returning the next record in a query.
        /// </summary>
        protected override void CreateNextCommand()
        {
            this.NextCommand.CommandType = CommandType.StoredProcedure;
            this.NextCommand.CommandText = "[dbo].[TrainingScheduleTable_NextRecord]";
            // The parameter value is not set here, so it has to be filled in before each run.
            this.NextCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.Int));
        }

        /// <summary>
        /// Create SqlCommand Object for returning the previous record in a query.
        /// </summary>
        protected override void CreatePreviousCommand()
        {
            this.PreviousCommand.CommandType = CommandType.StoredProcedure;
            this.PreviousCommand.CommandText = "[dbo].[TrainingScheduleTable_PreviousRecord]";
            this.PreviousCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.Int));
        }

        /// <summary>
        /// Create SqlCommand Object for returning the nearest match
        /// while typing a query.
        /// </summary>
        protected override void CreateTypingCommand()
        {
            this.TypingCommand.CommandType = CommandType.StoredProcedure;
            this.TypingCommand.CommandText = "[dbo].[TrainingScheduleTable_TypingRecord]";
            // Typing searches by the integer ID, so only numeric input can be matched.
            this.TypingCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.Int));
        }

        /// <summary>
        /// Create SqlCommand Object for returning the record that contains the unknown code value.
        /// </summary>
        protected override void CreateUnknownCommand()
        {
            this.UnknownCommand.CommandType = CommandType.StoredProcedure;
            // This command is built even though hasUnknownCode is false in the constructor.
            this.UnknownCommand.CommandText = "[dbo].[TrainingScheduleTable_UnknownRecord]";
        }

        /// <summary>
        /// Create SqlCommand Object for validating the user entry before saving or returning
        /// the corresponding record from the base table.
        /// </summary>
        protected override void CreateValidateCommand()
        {
            this.ValidateCommand.CommandType = CommandType.StoredProcedure;
            this.ValidateCommand.CommandText = "[dbo].[TrainingScheduleTable_ValidateRecord]";
            // Checks whether the entered ID exists before the entry is saved or its record
            // returned.
            this.ValidateCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.Int));
        }
    }
}
