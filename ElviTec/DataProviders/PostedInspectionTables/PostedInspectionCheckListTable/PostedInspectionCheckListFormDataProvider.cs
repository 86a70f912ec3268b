/*
 * Supplies the posted inspection check-list table's insert, update and delete stored-procedure
 * commands, along with its table structure and grid setup, to the shared form data provider base.
 * The constructor hooks only the special-initialization event and installs the select command
 * provider. That event's handler names the ID column as both the code field and the key field.
 * With no delete-parameters handler, the delete command's values come only from each parameter's
 * source column and original row version. Update sends the current value of every column and, for
 * all columns except Notes, the original value as well.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;
using F = ElviTec.Core.ResourceFiles.FormNames;
using R = ElviTec.Core.ResourceFiles.ReportNames;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionCheckListTable
{
    /// <summary>
    /// Class for handling the database table.
    /// </summary>
    public class PostedInspectionCheckListFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Table definition that GetTableStructure initializes and SetDataGrid delegates to.
        /// </summary>
        private PostedInspectionCheckListTableStructure _table = new PostedInspectionCheckListTableStructure();

        public PostedInspectionCheckListFormDataProvider()
        {
            // Only special initialization is attached, unlike providers that also hook
            // GetDeleteParameters, so nothing in this class assigns delete parameter values by
            // name.
            this.SpecialInitialization += new EventHandler(PostedInspectionCheckListFormDataProvider_SpecialInitialization);
            selectCommandProvider = new PostedInspectionCheckListSelectCommand();
        }

        /// <summary>
        /// The special initialization event is fired from base and handled here.
        /// </summary>
        void PostedInspectionCheckListFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // The same ID column is given as both the code field and the key field, so the base's
            // code lookups and key lookups both resolve to the ID.
            PrimaryCodeFieldName = "PostedInspectionCheckListID";
            PrimaryKeyFieldName = "PostedInspectionCheckListID";
        }

        /// <summary>
        /// Create the delete command with parameters for Delete method.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            this.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "[dbo].[PostedInspectionCheckListTable_Delete]";
            // Every delete parameter reads the Original row version through its source column, so
            // a row deleted after edits is still described by the values it had when loaded. Notes
            // has no parameter here.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionCheckListID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionCheckListID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Passed maps to a Bit parameter, so the column's boolean value is sent as 0 or 1.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Create the insert command with parameters for Insert method.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "[dbo].[PostedInspectionCheckListTable_Insert]";
            // Insert passes the parent inspection ID, item number, description, pass flag and
            // notes, but no check-list ID.
            this.InsertCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Each parameter names its column through the source-column argument, so a data
            // adapter fills it from the row being saved.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Create the update command with parameters for Update method.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "[dbo].[PostedInspectionCheckListTable_Update]";
            // The first six parameters carry current values for every column, including Notes.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionCheckListID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionCheckListID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The Original_ parameters repeat the five columns other than Notes with their values
            // as loaded. For example, when the adapter saves a row whose pass flag was edited from
            // false to true, @Passed sends true and @Original_Passed sends false.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionCheckListID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionCheckListID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "PostedInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Get information from the underlying database table
        /// </summary>
        protected override void GetTableStructure()
        {
            // InitializeTableStructure runs first, and the data table, filter, sort-order and
            // type-search lists are then copied from it onto the base properties.
            this._table.InitializeTableStructure(PririRixConnection, FormNumber);
            this.SqlDataTable = this._table.SQLDataTable();
            this.FilterList = this._table.FilterList();
            this.SortOrderList = this._table.SortOrderList();
            this.TypeSearchList = this._table.TypeSearchList();
        }

        /// <summary>
        /// Stub this method to add column styles later when using this class as a base.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            // Column setup for the grid is left entirely to the table structure.
            _table.SetDataGrid(_dg);
        }
    }
}
