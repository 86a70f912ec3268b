/*
 * Saves incident recommendation rows through stored procedures, one each for delete, insert and
 * update. Each parameter is tied to a DataRow column by name and row version. A table-structure
 * object supplies the DataTable schema, the filter, sort and type-search lists and the grid
 * columns, and this provider copies them into its own properties. The constructor wires up a
 * select-command provider and a handler that names the primary code and key fields. Whatever runs
 * the commands fills each parameter from the named column of the row being saved. Parameters bound
 * to the Current version carry the edited values, and those bound to Original carry the values as
 * first loaded.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System;
using System.Windows.Forms;

namespace ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable
{
    public class IncidentRecommendationFormDataProvider : FormDataProvider
    {

        /// <summary>
        /// One structure object per provider. Both GetTableStructure and SetDataGrid use it, so the
        /// schema and the grid columns come from the same source.
        /// </summary>
        IncidentRecommendationTableStructure _table = new IncidentRecommendationTableStructure();
        public IncidentRecommendationFormDataProvider()
        {
            // The ID field names are not set here. They are set when the base class raises
            // SpecialInitialization, so they are empty until that event fires.
            this.SpecialInitialization += IncidentRecommendationFormDataProvider_SpecialInitialization;
            this.selectCommandProvider = new IncidentRecommendationSelectCommand();
        }

        /// <summary>
        /// The same column serves as both code and key, so lookups by code and by key both use the
        /// numeric recommendation ID.
        /// </summary>
        void IncidentRecommendationFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            PrimaryCodeFieldName = "IncidentRecommendationID";
            PrimaryKeyFieldName = "IncidentRecommendationID";
        }

        /// <summary>
        /// Every delete parameter is read from the row's Original version, which means the
        /// procedure gets the values as they were loaded, not any unsaved edits. Each parameter
        /// uses the long SqlParameter constructor with size, precision and scale at 0. With a size
        /// of 0, the size is inferred from the value being sent.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[IncidentRecommendationTable_Delete]";
            // The original ID identifies the row to delete. The other Original_ values go to the
            // procedure alongside it.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_IncidentRecommendationID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentRecommendationID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Original, false, null, "", "", ""));
        }
        /// <summary>
        /// The insert sends no IncidentRecommendationID. Only the data columns go to the procedure,
        /// taken from the row's Current version.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[IncidentRecommendationTable_Insert]";
            InsertCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
            // This text column is sent on insert and update but has no Original_ counterpart in
            // either the delete or the update command.
            InsertCommand.Parameters.Add(new SqlParameter("@IncidentRecommendation", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "IncidentRecommendation", DataRowVersion.Current, false, null, "", "", ""));
        }
        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[IncidentRecommendationTable_Update]";
            // This is the only parameter here given an explicit size of 4, the byte width of an
            // Int; every other parameter passes 0.
            UpdateCommand.Parameters.Add(new SqlParameter("@IncidentRecommendationID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "IncidentRecommendationID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@IncidentRecommendation", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "IncidentRecommendation", DataRowVersion.Current, false, null, "", "", ""));
            // From this point on, every parameter reads the Original version of the same columns
            // listed above.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_IncidentRecommendationID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentRecommendationID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// The structure is first initialised with this provider's connection and form number. The
        /// schema and the three lists are read from it only after that.
        /// </summary>
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }
        /// <summary>
        /// Grid columns come from the same structure object, so the visible columns match the
        /// schema loaded in GetTableStructure.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }

}
