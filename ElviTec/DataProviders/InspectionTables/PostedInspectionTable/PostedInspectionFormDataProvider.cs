/*
 * Configures the form data provider for posted inspections. The constructor attaches a select
 * command provider and a SpecialInitialization handler that names PostedInspectionID as both key
 * and code field. The overrides fill the Delete, Insert and Update commands with stored procedure
 * names and parameters bound to table columns. GetTableStructure and SetDataGrid both hand off to
 * one shared PostedInspectionTableStructure, which supplies the DataTable, the filter, sort and
 * search lists and the grid layout. The parameters carry no values of their own; each names a
 * source column and row version, so the row being saved supplies the values.
 */
using System;

using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.InspectionTables.PostedInspectionTable
{
    public class PostedInspectionFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Kept as a field so that GetTableStructure and SetDataGrid work on the same structure
        /// object, including whatever InitializeTableStructure set up on it.
        /// </summary>
        private PostedInspectionTableStructure _table = new PostedInspectionTableStructure();

        public PostedInspectionFormDataProvider()
            : base()
        {
            // The field names are assigned in the handler rather than here, so they are set
            // whenever the base raises SpecialInitialization; the select provider is set at
            // construction.
            this.SpecialInitialization += new EventHandler(PostedInspectionFormDataProvider_SpecialInitialization);
            this.selectCommandProvider = new PostedInspectionSelectCommand();
        }

        #region Overrides of base class FormDataProvider
        void PostedInspectionFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Both names point at the same PostedInspectionID column, so this table has no
            // separate code column.
            this.PrimaryCodeFieldName = "PostedInspectionID";
            this.PrimaryKeyFieldName = "PostedInspectionID";
        }
        protected override void CreateDeleteCommand()
        {
            // Every delete parameter reads DataRowVersion.Original, so the row is identified by
            // its values as loaded, not as edited. If a loaded row had LocationID 3 and was
            // changed to 5 before deletion, @Original_LocationID still gets 3. A size of 0 leaves
            // the length to be inferred from the value. Notes has no Original_ parameter here or
            // in the update command.
            this.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "[dbo].[PostedInspectionTable_Delete]";
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_InspectionScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void CreateInsertCommand()
        {
            this.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "[dbo].[PostedInspectionTable_Insert]";
            // PostedInspectionID is not sent on insert; only the other seven columns go to the
            // procedure, each taking the row's Current value.
            this.InsertCommand.Parameters.Add(new SqlParameter("@InspectionScheduleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            this.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "[dbo].[PostedInspectionTable_Update]";
            // The first eight parameters carry the edited Current values, key included. The
            // Original_ set that follows matches the delete command's seven parameters, so the
            // procedure receives the row both as edited and as loaded. For example, if
            // ScheduledDate moved from the 1st to the 8th, @ScheduledDate gets the 8th and
            // @Original_ScheduledDate the 1st.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@InspectionScheduleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_InspectionScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));   
        }

        protected override void GetTableStructure()
        {
            // InitializeTableStructure receives the connection and form number before any table or
            // list is read from _table.
            _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);
            // Copies the DataTable and the three lists from the structure into the provider's own
            // properties.
            this.SqlDataTable = _table.SQLDataTable();
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            // The grid layout comes entirely from the structure; this provider adds no columns of
            // its own.
            _table.SetDataGrid(_dg);
        }

        #endregion
    }
}
