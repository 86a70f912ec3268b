using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;
using Cnst = ElviTec.Core.Shared.Constants;


namespace ElviTec.DataProviders.MasterTables.BasicTable
{
    /// <summary>
    /// Class for handling the database table.
    /// </summary>
    public class BasicFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One class serves several code tables; these names are worked out at initialization from
        /// the form number.
        /// </summary>
        private string _id;
        private string _code;
        private string _tableName;
        private string _rootName;
        private string _updateProcedure;
        private string _deleteProcedure;
        private string _insertProcedure;

        private BasicTableStructure _table = new BasicTableStructure();

        public BasicFormDataProvider()
        {
            // The delete values are supplied in a handler rather than mapped from row versions.
            this.SpecialInitialization += new EventHandler(BasicFormData_SpecialInitialization);
            this.GetDeleteParameters += new EventHandler(BasicFormData_GetDeleteParameters);
            selectCommandProvider = new BasicSelectCommand();
        }

        /// <summary>
        /// The special initialization event is fired from base and handled here.
        /// </summary>
        private void BasicFormData_SpecialInitialization(object sender, EventArgs e)
        {
            // determine table name, primary key and code prefix
            switch (FormNumber)
            {
                // Any other form number leaves _rootName null, and the names built below become
                // bare suffixes.
                case Cnst.FormNumbers.Departments:
                    _rootName = "Department";
                    break;
                case Cnst.FormNumbers.JobTitles:
                    _rootName = "JobTitle";
                    break;
            }

            // all codes use the root name
            _tableName = _rootName + "CodeTable";
            // For example, "Department" gives DepartmentCodeTable, DepartmentCode, DepartmentID,
            // DepartmentUpdate, DepartmentDelete and DepartmentInsert.
            _code = _rootName + "Code";
            _id = _rootName + "ID";

            // create names for stored procedures
            _updateProcedure = _rootName + "Update";
            _deleteProcedure = _rootName + "Delete";
            _insertProcedure = _rootName + "Insert";

            // tell base which fields to use for the validation check
            PrimaryCodeFieldName = _code;
            // These names must be set before the Create...Command methods run, since those methods
            // build parameter names from them.
            PrimaryKeyFieldName = _id;

            // can't get at property of base from here
            selectCommandProvider.RootName = _rootName;
        }

        /// <summary>
        /// The delete parameters event is fired from base and handled here.
        /// </summary>
        private void BasicFormData_GetDeleteParameters(object sender, EventArgs e)
        {
            // Values come straight from the base properties, so they overwrite any row-version
            // mapping on these parameters.
            DeleteCommand.Parameters["@Original_ID"].Value = PrimaryKey;
            // @Replace_ID has no source column and gets its value only here.
            DeleteCommand.Parameters["@Replace_ID"].Value = ReplacementID;
            DeleteCommand.Parameters["@Original_Code"].Value = PrimaryCodeField;
        }

        /// <summary>
        /// Create the delete command with parameters for Delete method.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            this.DeleteCommand.CommandType = CommandType.StoredProcedure;
            // The fixed parameter names @Original_ID and @Original_Code do not vary with the
            // table, unlike the update parameters.
            this.DeleteCommand.CommandText = "dbo." + _deleteProcedure;
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, _id, System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Code", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, _code, System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Replace_ID", System.Data.SqlDbType.Int));
        }

        /// <summary>
        /// Create the insert command with parameters for Insert method.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "dbo." + _insertProcedure;
            // The parameter name repeats the column name, for example @DepartmentCode.
            this.InsertCommand.Parameters.Add(new SqlParameter("@" + _code, System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, _code, System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Create the update command with parameters for Update method.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "dbo." + _updateProcedure;
            this.UpdateCommand.Parameters.Add(new SqlParameter("@" + _code, System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, _code, System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Original values let the procedure find the row as it stood when loaded.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_" + _id, System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, _id, System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_" + _code, System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, _code, System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Only this parameter declares size 4, the byte width of a SQL int.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@" + _id, System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, _id, System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Get information from the underlying database table
        /// </summary>
        protected override void GetTableStructure()
        {
            // Initialization must run first, since the calls after it read the loaded structure.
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
            // Column layout is handled by the shared structure object.
            _table.SetDataGrid(_dg);
        }
    }
}
