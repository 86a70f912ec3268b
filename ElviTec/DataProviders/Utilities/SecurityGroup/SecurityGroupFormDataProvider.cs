/*
 * Maps the security group table to three stored procedures for delete, insert and update, with
 * group rows identified by GroupID and carrying GroupCode and GroupDescription. The constructor
 * subscribes to the base class's SpecialInitialization event and installs a select command
 * provider; the handler then names GroupID as key and GroupCode as code. Table layout, lists and
 * grid columns all come from one SecurityGroupTableStructure instance held in _table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Windows.Forms;

namespace ElviTec.DataProviders.Utilities.SecurityGroup
{
    public class SecurityGroupFormDataProvider : FormDataProvider
    {
        #region "Constructors"

        /// <summary>
        /// Created with the provider and shared by GetTableStructure and SetDataGrid.
        /// </summary>
        private SecurityGroupTableStructure _table = new SecurityGroupTableStructure();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks></remarks>
        public SecurityGroupFormDataProvider()
        {
            SpecialInitialization += SecurityGroupFormDataProvider_SpecialInitialization;

            selectCommandProvider = new SecurityGroupSelectCommand();
        }

        /// <summary>
        /// Initialize the codes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void SecurityGroupFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Key and code are different columns here: rows are identified by the integer GroupID,
            // while GroupCode is a separate text field.
            this.PrimaryKeyFieldName = "GroupID";
            this.PrimaryCodeFieldName = "GroupCode";
        }
        #endregion

        #region "Initializing the commands"

        /// <summary>
        /// Define the delete command
        /// </summary>
        /// <remarks></remarks>
        protected override void CreateDeleteCommand()
        {

            // 
            // DeleteCommand
            // 
            this.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "dbo.SecurityGroupTableDelete";

            // Only the original GroupID is sent, so the delete procedure gets just the key and no
            // code or description values. The parameter name @Original_ID does not repeat the
            // column name; it is tied to GroupID only through the source column argument.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Original, false, null, "", "", ""));

        }

        /// <summary>
        /// Define the insert command
        /// </summary>
        /// <remarks></remarks>
        protected override void CreateInsertCommand()
        {

            // 
            // InsertCommand
            // 
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "dbo.SecurityGroupTableInsert";

            // GroupID is not sent, so only the code and description of a new row reach the insert
            // procedure, as NVarChar Unicode strings taken from the row's current values.
            this.InsertCommand.Parameters.Add(new SqlParameter("@GroupCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "GroupCode", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@GroupDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "GroupDescription", DataRowVersion.Current, false, null, "", "", ""));

        }

        /// <summary>
        /// Define the update command
        /// </summary>
        /// <remarks></remarks>
        protected override void CreateUpdateCommand()
        {

            // 
            // UpdateCommand
            // 
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "dbo.SecurityGroupTableUpdate";

            // Three columns each go twice: current values as the new data and @Original_ values
            // from before the edit. For a row whose GroupCode changed from ADMIN to ADMINS,
            // @GroupCode gets ADMINS and @Original_GroupCode gets ADMIN.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@GroupID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@GroupCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "GroupCode", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@GroupDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "GroupDescription", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_GroupID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "GroupID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_GroupCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "GroupCode", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_GroupDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "GroupDescription", DataRowVersion.Original, false, null, "", "", ""));

        }
        #endregion


        /// <summary>
        /// Creates the table structure
        /// </summary>
        /// <remarks></remarks>
        protected override void GetTableStructure()
        {
            // Initialization with this provider's connection and form number comes before the
            // empty table and the lists are copied onto the provider.
            _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);
            this.SqlDataTable = _table.SQLDataTable();
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
        }


        /// <summary>
        /// Required SetDataGrid for all form data providers
        /// Place your datagridview column creation steps here
        /// </summary>
        /// <param name="_dg"></param>
        /// <remarks></remarks>
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }
}
