/*
 * Sets up the data provider for training history rows: it names the key columns, supplies the
 * select command, takes its schema, lists and grid columns from TrainingHistoryTableStructure, and
 * builds only an update command. The update command maps the row's columns to stored procedure
 * parameters twice, once with the edited value and once with the value as last accepted, so the
 * procedure receives both. The delete and insert commands are left empty.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingHistoryTable
{
    /// <summary>
    /// Form data provider for training history rows. History rows are written by
    /// TrainingScheduleTable_CreateHistory, so only the update goes through this provider.
    /// </summary>
    public class TrainingHistoryFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One structure instance serves both GetTableStructure, for the schema and lists, and
        /// SetDataGrid, for the grid columns.
        /// </summary>
        TrainingHistoryTableStructure _table = new TrainingHistoryTableStructure();

        public TrainingHistoryFormDataProvider()
        {
            // The handler runs only when the base raises SpecialInitialization; subscribing in the
            // constructor attaches it before any such call on this instance.
            SpecialInitialization += TrainingHistoryFormDataProvider_SpecialInitialization;
            selectCommandProvider = new TrainingHistorySelectCommand();
        }

        /// <summary>
        /// Sets only the two field names; it reads nothing from the sender or the arguments.
        /// </summary>
        void TrainingHistoryFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Code and key both name TrainingHistoryID, so finding a row by code and by key use
            // the same ID column.
            PrimaryCodeFieldName = "TrainingHistoryID";
            PrimaryKeyFieldName = "TrainingHistoryID";
        }

        /// <summary>
        /// The history table has no delete procedure.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
        }

        /// <summary>
        /// The history table has no insert procedure.
        /// </summary>
        protected override void CreateInsertCommand()
        {
        }

        /// <summary>
        /// Parameters are added in a fixed order: all current-value parameters first, then the
        /// Original_ ones.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            // With CommandType.StoredProcedure, CommandText holds only the procedure name, and
            // SqlClient passes each parameter by name, so every name below must match a parameter
            // of that procedure.
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[TrainingHistoryTable_Update]";
            // Arguments in order: name, type, size, direction, precision 0, scale 0, source
            // column, row version, source-column null mapping false, value null, and three empty
            // XML schema names. SourceColumn with DataRowVersion.Current makes the adapter fill
            // each parameter from the row's edited value when the row is updated.
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingHistoryID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "TrainingHistoryID", DataRowVersion.Current, false, null, "", "", ""));
            // A size of 0 lets the parameter take its size from the value when the command runs;
            // only the ID parameter above gives 4, the byte size of an int.
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingScheduleID", DataRowVersion.Current, false, null, "", "", ""));
            // A DateTime before the year 1753 does not fit SqlDbType.DateTime, so such a value in
            // either date column makes the command fail when it runs.
            UpdateCommand.Parameters.Add(new SqlParameter("@StartDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "StartDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EndDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "EndDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LocationCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LocationDescription", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingClassCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "TrainingClassCode", DataRowVersion.Current, false, null, "", "", ""));
            // SqlDbType.Bit carries a boolean column; LeaderIsEmployee and Passed are the two
            // columns sent this way.
            UpdateCommand.Parameters.Add(new SqlParameter("@LeaderIsEmployee", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "LeaderIsEmployee", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LeaderLastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderLastName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LeaderFirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderFirstName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LeaderTitle", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderTitle", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LeaderPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LeaderCell", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderCell", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@ClassNotes", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ClassNotes", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Passed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Passed", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeNumber", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "EmployeeNumber", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@MiddleInitial", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "MiddleInitial", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeNotes", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "EmployeeNotes", DataRowVersion.Current, false, null, "", "", ""));
            // The notes columns are not compared, so they have no Original_ parameter.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingHistoryID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingHistoryID", DataRowVersion.Original, false, null, "", "", ""));
            // DataRowVersion.Original makes these parameters take each column's value as last
            // accepted. Example: a row loaded with TrainingScheduleID 12 and edited to 15 sends
            // @TrainingScheduleID 15 and @Original_TrainingScheduleID 12.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingScheduleID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_StartDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "StartDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EndDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "EndDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LocationCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LocationDescription", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingClassCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "TrainingClassCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LeaderIsEmployee", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "LeaderIsEmployee", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LeaderLastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderLastName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LeaderFirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderFirstName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LeaderTitle", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderTitle", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LeaderPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LeaderCell", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LeaderCell", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Passed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Passed", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeNumber", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "EmployeeNumber", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_MiddleInitial", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "MiddleInitial", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Original, false, null, "", "", ""));
            // The 19 Original_ parameters mirror the 21 current-value ones, leaving out only
            // ClassNotes and EmployeeNotes.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void GetTableStructure()
        {
            // InitializeTableStructure gets the connection and form number first; the table and
            // the three lists are read from the structure only after that.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            // Each call replaces the provider's table and lists with what the structure returns,
            // so any earlier schema or lists are overwritten.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // The grid's columns are defined by the structure, not by this provider.
            _table.SetDataGrid(_dg);
        }
    }
}
