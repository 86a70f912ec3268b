/*
 * Maps witness statement rows to the database for a form: it names the primary key, builds
 * stored-procedure commands for delete, insert and update, and hands schema, list and grid setup
 * to a WitnessStatementTableStructure. Each parameter is bound to a DataTable column by name and
 * row version, so a data adapter can fill it from the row being saved. Delete and the second half
 * of update read Original values, the row as it was loaded, while insert and the first half of
 * update read Current values, the edited row. The constructor only wires the initialization
 * handler and the select command provider; the base class decides when the Create methods and
 * GetTableStructure run.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ElviTec.Core;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.WitnessStatementTable
{
    public class WitnessStatementFormDataProvider : FormDataProvider
    {

        #region declarations
        /// <summary>
        /// Created with the provider and kept for its lifetime; GetTableStructure and SetDataGrid
        /// both go through this one instance.
        /// </summary>
        private WitnessStatementTableStructure _table = new WitnessStatementTableStructure();
        #endregion

        /// <summary>
        /// Does only wiring: no command and no table structure is built in the constructor.
        /// </summary>
        public WitnessStatementFormDataProvider()
        {
                        
            // The handler is subscribed here, not called, so the key names are set only when the
            // base class raises SpecialInitialization; anything that reads PrimaryKeyFieldName
            // before then does not see these values.
            SpecialInitialization += new EventHandler(WitnessStatementFormDataProvider_SpecialInitialization);

            // Only insert, update and delete are built in this class; the select side comes from
            // this separate provider object.
            selectCommandProvider = new WitnessStatementSelectCommand();
        }

        private void WitnessStatementFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {

            // Code and key both name WitnessStatementID, so the numeric ID serves as both the code
            // and the key of a row.
            PrimaryCodeFieldName = "WitnessStatementID";
            PrimaryKeyFieldName = "WitnessStatementID";
            
        }

        /// <summary>
        /// Every parameter reads the Original version of its column, the values the row held when
        /// loaded or last accepted, not any edits; a row marked deleted has only an Original
        /// version, so Current could not be used here. WitnessStatement has no delete parameter, so
        /// the statement text is not among the values sent.
        /// </summary>
        protected override void CreateDeleteCommand()
        {

            // StoredProcedure makes CommandText a procedure name, and the values travel as named
            // parameters rather than being written into SQL text.
            this.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "[dbo].[WitnessStatementTable_Delete]";
            // Uses the 13-argument SqlParameter constructor: size 0 lets the size come from the
            // value, the two zeros after the direction are precision and scale, the column name
            // and row version drive binding, false turns off source-column null mapping, the value
            // starts null, and the three empty strings are XML schema collection names, unused for
            // these types.
            this.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_WitnessStatementID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "WitnessStatementID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_StatementDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "StatementDateTime", DataRowVersion.Original, false, null, "", "", ""));
            // EmployeeStatement is sent as Bit, so its column holds a boolean; true and false go
            // to the database as 1 and 0.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeStatement", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EmployeeStatement", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Address", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_City", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_State", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostalCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_HomePhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "HomePhone", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Original, false, null, "", "", ""));

        }

        protected override void CreateInsertCommand()
        {
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "[dbo].[WitnessStatementTable_Insert]";
            // IncidentMasterID links the statement to its incident; it is read from Current, so an
            // edit made to it before saving is what gets stored.
            this.InsertCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@StatementDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "StatementDateTime", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EmployeeStatement", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EmployeeStatement", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Address", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@HomePhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "HomePhone", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
            // WitnessStatement appears only in insert and in the first half of update; neither
            // delete nor the Original half of update passes it.
            this.InsertCommand.Parameters.Add(new SqlParameter("@WitnessStatement", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WitnessStatement", DataRowVersion.Current, false, null, "", "", ""));

        }

        protected override void CreateUpdateCommand()
        {
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "[dbo].[WitnessStatementTable_Update]";
            // Size 4 here while every other parameter uses 0; for Int the size is fixed at four
            // bytes, so both settings behave the same.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@WitnessStatementID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "WitnessStatementID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@StatementDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "StatementDateTime", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeStatement", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EmployeeStatement", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Address", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@HomePhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "HomePhone", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@WitnessStatement", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WitnessStatement", DataRowVersion.Current, false, null, "", "", ""));
            // From here on each parameter reads DataRowVersion.Original; for a column that was not
            // edited the Original and Current values are equal, so only edited columns differ
            // between the two halves.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_WitnessStatementID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "WitnessStatementID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_IncidentMasterID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "IncidentMasterID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_StatementDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "StatementDateTime", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeStatement", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "EmployeeStatement", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "JobTitleID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "LastName", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Address", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_City", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_State", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostalCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_WorkPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "WorkPhone", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_CellPhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "CellPhone", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_HomePhone", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "HomePhone", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Email", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Email", DataRowVersion.Original, false, null, "", "", ""));
            // Last Original value; no @Original_WitnessStatement follows, so the loaded statement
            // text is never sent.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleCode", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "JobTitleCode", DataRowVersion.Original, false, null, "", "", ""));

        }

        #region getTable
        /// <summary>
        /// Initialization with PririRixConnection and FormNumber runs first on the shared _table;
        /// the schema and the three lists are read only after it and stored in the base properties
        /// SqlDataTable, FilterList, SortOrderList and TypeSearchList.
        /// </summary>
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, this.FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Hands the grid to the same _table that GetTableStructure initialized, so any grid
        /// columns come from the witness statement structure, not from this class.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
        #endregion
    }

}
