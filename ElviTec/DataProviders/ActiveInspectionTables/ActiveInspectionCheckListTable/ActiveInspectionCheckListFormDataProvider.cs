/*
 * Keeps the checklist rows of an active inspection in step with SQL Server through stored
 * procedures. The constructor attaches a handler to the inherited SpecialInitialization event and
 * installs the select-command provider that reads rows. The handler names the ID column as both
 * the code field and the key field. The three Create*Command overrides fill the inherited delete,
 * insert and update commands with procedure names and with parameters bound to DataTable columns.
 * GetTableStructure copies the table layout and the filter, sort and search lists from the shared
 * structure object, and SetDataGrid uses the same object to build the grid columns.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable
{
    /// <summary>
    /// This file contains the FormDataProvider object
    /// among other things.
    /// </summary>
    public class ActiveInspectionCheckListFormDataProvider : FormDataProvider
    {

        /// <summary>
        /// One structure object serves both GetTableStructure and SetDataGrid, so the table layout
        /// and the grid columns come from the same source.
        /// </summary>
        ActiveInspectionCheckListTableStructure _table = new ActiveInspectionCheckListTableStructure();
        /// <summary>
        /// The handler is only attached here, so the field names it sets are not in place until
        /// SpecialInitialization is raised.
        /// </summary>
        public ActiveInspectionCheckListFormDataProvider()
        {
            this.SpecialInitialization += new EventHandler(ActiveInspectionCheckListFormDataProvider_SpecialInitialization);
            this.selectCommandProvider = new ActiveInspectionCheckListSelectCommand();
        }

        private void ActiveInspectionCheckListFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Code and key both point at the numeric ActiveInspectionCheckListID, so this provider
            // has no separate text code.
            PrimaryCodeFieldName = "ActiveInspectionCheckListID";
            PrimaryKeyFieldName = "ActiveInspectionCheckListID";
        }
        protected override void CreateDeleteCommand()
        {
            //Use a stored procedure
            this.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // Each parameter is bound to its column with DataRowVersion.Original. When rows are
            // written back through a data adapter, these parameters get the values the row had
            // when it was read, not the user's edits.
            this.DeleteCommand.CommandText = "[dbo].[ActiveInspectionCheckListTable_Delete]";
            // The long SqlParameter overload takes name, type, size, direction, precision, scale,
            // source column, row version, null-mapping flag, value and three XML schema strings.
            // Only the name, type, source column and version change from line to line.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionCheckListID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionCheckListID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void CreateInsertCommand()
        {
            //Use a stored procedure
            this.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // These parameters take the Current row version, so the row's pending values are what
            // gets inserted. No ActiveInspectionCheckListID parameter is passed.
            this.InsertCommand.CommandText = "[dbo].[ActiveInspectionCheckListTable_Insert]";
            this.InsertCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Notes is sent on insert and update, but it has no Original_ parameter in either the
            // delete or the update command.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            //Use a stored procedure
            this.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The parameters come in two groups: six Current values carrying the new contents,
            // then five Original values matching the delete command's set. This way the procedure
            // gets both the before and the after state of the row.
            this.UpdateCommand.CommandText = "[dbo].[ActiveInspectionCheckListTable_Update]";
            // The current ID is sent as well as the original ID further down, and both read from
            // the same column.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionCheckListID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionCheckListID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionCheckListID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionCheckListID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ItemNumber", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ItemDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ItemDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        protected override void GetTableStructure()
        {
            // The structure is initialized with the connection and form number before its table or
            // lists are read. The four calls below then copy what it returns into the inherited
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
