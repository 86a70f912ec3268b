/*
 * Moves security user rows between an in-memory DataTable and SQL Server stored procedures for a
 * form. The constructor hooks a SpecialInitialization handler that names UserID as primary key and
 * UserCode as primary code, and it installs the select command provider. The delete, insert and
 * update builders bind each procedure parameter to a column and a row version. GetTableStructure
 * and SetDataGrid hand schema, lists and grid columns to one SecurityUserTableStructure instance
 * held for the provider's life.
 */
using System;
using System.Data;
using ElviTec.Core.DataProvider;

using ElviTec;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SecurityUser
{
    public class SecurityUserFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Shared by GetTableStructure and SetDataGrid, so both see the same structure.
        /// </summary>
        private SecurityUserTableStructure _table = new SecurityUserTableStructure();

        public SecurityUserFormDataProvider()
        {

            //  add table structure information to the base class
            SpecialInitialization += SecurityUserFormData_SpecialInitialization;
            this.selectCommandProvider = new SecurityUserSelectCommand();
        }

        /// <summary>
        /// The key and the code are different columns here: the numeric UserID is the key, and the
        /// UserCode text is the code.
        /// </summary>
        void SecurityUserFormData_SpecialInitialization(object sender, EventArgs e)
        {
            base.PrimaryKeyFieldName = "UserID";
            base.PrimaryCodeFieldName = "UserCode";
        }


        /// <summary>
        /// Every parameter reads DataRowVersion.Original, Password included, so the delete passes
        /// the values as loaded even if the row was edited before it was deleted.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "dbo.SecurityUserTableDelete";
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_UserID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "UserID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_UserCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserCode", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_UserName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserName", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Password", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Password", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_GroupID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Only the current UserCode, UserName, Password and GroupID are sent. No UserID parameter
        /// is added, so the new row's key is not supplied from the DataTable.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.SecurityUserTableInsert";
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserCode", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserName", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Password", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Password", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GroupID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Current, false, null, "", "", ""));
        }
        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "dbo.SecurityUserTableUpdate";
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "UserID", DataRowVersion.Current, false, null, "", "", ""));
            // Size 4 on the Int parameters has no effect for a fixed-length type; the @Original_
            // Int parameters use 0 and behave the same.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@GroupID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UserName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Password", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Password", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_UserID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "UserID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_UserCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_UserName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "UserName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Password", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Password", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_GroupID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Original, false, null, "", "", ""));
        }



        /// <summary>
        /// The structure is initialized with the base connection and form number before any list is
        /// read, and the four results then replace the base class's schema and list properties.
        /// </summary>
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(base.PririRixConnection, base.FormNumber);
            base.SqlDataTable = _table.SQLDataTable();
            base.FilterList = _table.FilterList();
            base.SortOrderList = _table.SortOrderList();
            base.TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Passes the grid to the table structure, which alone decides which columns are added.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }


}
