/*
 * Keeps the recommendation rows of a posted inspection in step with SQL Server through stored
 * procedures. The constructor attaches a handler to the inherited SpecialInitialization event and
 * installs the select-command provider that reads rows, and the handler names the ID column as
 * both code and key. The delete, insert and update overrides fill the inherited commands with
 * procedure names and with parameters bound to DataTable columns by name and row version.
 * GetTableStructure and SetDataGrid both draw on one structure object, which supplies the table
 * layout, the browsing lists and the grid columns.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionRecommendationTable
{
    /// <summary>
    /// This file contains the FormDataProvider object
    /// among other things.
    /// </summary>
    public class PostedInspectionRecommendationFormDataProvider : FormDataProvider
    {

        /// <summary>
        /// One structure object serves both GetTableStructure and SetDataGrid, so the table and the
        /// grid stay defined in one place.
        /// </summary>
        PostedInspectionRecommendationTableStructure _table = new PostedInspectionRecommendationTableStructure();
        /// <summary>
        /// The handler is only attached here, so the field names are not set until
        /// SpecialInitialization is raised.
        /// </summary>
        public PostedInspectionRecommendationFormDataProvider()
        {
            this.SpecialInitialization += new EventHandler(PostedInspectionRecommendationFormDataProvider_SpecialInitialization);
            this.selectCommandProvider = new PostedInspectionRecommendationSelectCommand();
        }

        private void PostedInspectionRecommendationFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Code and key both point at the numeric PostedInspectionRecommendationID, so there is
            // no separate text code for these rows.
            PrimaryCodeFieldName = "PostedInspectionRecommendationID";
            PrimaryKeyFieldName = "PostedInspectionRecommendationID";
        }
        protected override void CreateDeleteCommand()
        {
            //Use a stored procedure
            this.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // Every parameter takes the Original row version, so during an adapter update the
            // procedure gets the values the row held when it was read. The key, the parent
            // inspection ID, both date-times, the completed flag and the employee ID are sent.
            this.DeleteCommand.CommandText = "[dbo].[PostedInspectionRecommendationTable_Delete]";
            // The long overload takes name, type, size, direction, precision, scale, source
            // column, row version, null-mapping flag, value and three XML schema strings. Only the
            // name, type, source column and version change from line to line.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionRecommendationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionRecommendationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The DateTime parameters carry whatever the column held when read, including its time
            // of day, so the procedure receives full timestamps and not just dates.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_RecommendationDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "RecommendationDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Completed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Completed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_CompletedDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void CreateInsertCommand()
        {
            //Use a stored procedure
            this.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The Current row version feeds each parameter, so pending edits are what gets
            // inserted. No PostedInspectionRecommendationID parameter is passed.
            this.InsertCommand.CommandText = "[dbo].[PostedInspectionRecommendationTable_Insert]";
            this.InsertCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@RecommendationDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "RecommendationDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Completed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Completed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@CompletedDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The recommendation text is sent on insert and update, but it has no Original_
            // counterpart in either the delete or the update command.
            this.InsertCommand.Parameters.Add(new SqlParameter("@PostedInspectionRecommendation", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionRecommendation", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            //Use a stored procedure
            this.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The parameters come in two groups: seven Current values carrying the new contents,
            // then six Original values matching the delete command's set. A row's before and after
            // state both reach the procedure in one call.
            this.UpdateCommand.CommandText = "[dbo].[PostedInspectionRecommendationTable_Update]";
            // The current ID is sent here and the original ID further down, and both read from the
            // same column.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionRecommendationID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionRecommendationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@RecommendationDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "RecommendationDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Completed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Completed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@CompletedDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionRecommendation", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionRecommendation", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionRecommendationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionRecommendationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_RecommendationDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "RecommendationDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Completed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Completed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompletedDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        protected override void GetTableStructure()
        {
            // The structure is initialized with the connection and form number before its table or
            // lists are read. The calls below then copy what it returns into the inherited
            // properties.
            this._table.InitializeTableStructure(PririRixConnection, FormNumber);
            this.SqlDataTable = _table.SQLDataTable();
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // Building the grid columns is handed to the structure object, so the grid layout is
            // defined next to the table layout and not in this provider.
            _table.SetDataGrid(_dg);
        }
    }
}
