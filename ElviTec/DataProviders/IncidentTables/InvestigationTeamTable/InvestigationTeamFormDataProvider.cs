/*
 * Supplies the investigation team form with its data access: stored-procedure commands that
 * delete, insert and update team member rows, a separate select command object that reads them,
 * and the table structure that defines columns, filters, sort orders and grid layout. The
 * constructor wires up the select provider and an initialization handler that names the key
 * column, and the base class calls the Create*Command overrides and GetTableStructure. Each
 * parameter is bound to a DataTable column by name, so the column names here must match those the
 * table structure produces.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.InvestigationTeamTable
{
    public class InvestigationTeamFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One structure per provider, shared by GetTableStructure and SetDataGrid, so the grid is
        /// laid out from the same definition that supplied the table and lists.
        /// </summary>
        private InvestigationTeamTableStructure _table = new InvestigationTeamTableStructure();

        public InvestigationTeamFormDataProvider()
        {
            // The handler runs only when the base class raises SpecialInitialization, so the key
            // field names stay unset until then.
            SpecialInitialization += new EventHandler(InvestigationTeamFormDataProvider_SpecialInitialization);
            // Reading rows is delegated to this separate object, and this class itself builds only
            // the write commands.
            selectCommandProvider = new InvestigationTeamSelectCommand();
        }

        /// <summary>
        /// Matches the EventHandler signature; sender and e are not used.
        /// </summary>
        void InvestigationTeamFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Both the code field and the key field point at the numeric ID column, so a lookup by
            // code uses the same value as the key.
            PrimaryCodeFieldName = "InvestigationTeamID";
            PrimaryKeyFieldName = "InvestigationTeamID";
        }

        /// <summary>
        /// Each parameter reads the Original row version, so the procedure receives the values as
        /// they were loaded rather than any edits. InvestigatorStatement has no Original_ parameter
        /// and is not passed.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[InvestigationTeamTable_Delete]";            
            // In this constructor the arguments after the direction are precision, scale, source
            // column, row version, null-mapping flag, value and three XML schema names. A size of
            // 0 on a VarChar lets the length follow the value, and SourceColumn and SourceVersion
            // tell a data adapter which column and which version supply the value for each row.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_InvestigationTeamID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InvestigationTeamID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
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
        /// No InvestigationTeamID is sent, so the insert supplies every column except the key, and
        /// all values come from the Current row version.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[InvestigationTeamTable_Insert]";
            InsertCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@InvestigatorStatement", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "InvestigatorStatement", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Sends the columns twice, first the Current values to write and then the Original values,
        /// so the procedure receives both the edited state and the loaded state of the row.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[InvestigationTeamTable_Update]";
            // Size 4 differs from the 0 used elsewhere, but for a fixed-length Int the size does
            // not change what is sent.
            UpdateCommand.Parameters.Add(new SqlParameter("@InvestigationTeamID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "InvestigationTeamID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@InvestigatorStatement", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "InvestigatorStatement", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
            // The Original_ set mirrors the delete command: it holds the row as it was loaded,
            // alongside the Current values above, and it also leaves out InvestigatorStatement.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_InvestigationTeamID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InvestigationTeamID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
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
        /// Fills the base class's table and its filter, sort order and search type lists from the
        /// structure.
        /// </summary>
        protected override void GetTableStructure()
        {
            // Initialization runs first, with the provider's connection and form number, so the
            // getters below read from a structure set up for this form.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Grid setup is handed to the same structure that defined the table, which keeps the
        /// columns and the grid in step.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }
}
