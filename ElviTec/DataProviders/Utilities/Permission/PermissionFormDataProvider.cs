using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.Permission
{
    /// <summary>
    /// Form data provider for the permission rows of one security group. Rows are made by
    /// PermissionCommands when a group first meets a form; here they are only read and updated.
    /// </summary>
    public class PermissionFormDataProvider : FormDataProvider
    {
        private PermissionTableStructure _table = new PermissionTableStructure();
        private PermissionSelectCommand _select = new PermissionSelectCommand();

        public PermissionFormDataProvider()
        {
            selectCommandProvider = _select;
        }

        /// <summary>
        /// The group and the permission number range the next FillTable reads.
        /// </summary>
        public int GroupID
        {
            get { return _select.GroupID; }
            set { _select.GroupID = value; }
        }

        public int MinNumber
        {
            get { return _select.MinNumber; }
            set { _select.MinNumber = value; }
        }

        public int MaxNumber
        {
            get { return _select.MaxNumber; }
            set { _select.MaxNumber = value; }
        }

        /// <summary>
        /// There is no delete procedure; SecurityGroupTableDelete removes a group's rows.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
        }

        /// <summary>
        /// Rows are not added here, see the class summary.
        /// </summary>
        protected override void CreateInsertCommand()
        {
        }

        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "dbo.SecurityPermissionTableUpdate";
            foreach (string name in new string[] { "PermissionID", "GroupID", "PermissionCategory", "PermissionNumber", "PermissionName", "Allowed", "ReadOnly" })
            {
                UpdateCommand.Parameters.Add(new SqlParameter("@" + name, ParameterType(name), 0, ParameterDirection.Input, 0, 0, name, DataRowVersion.Current, false, null, "", "", ""));
                UpdateCommand.Parameters.Add(new SqlParameter("@Original_" + name, ParameterType(name), 0, ParameterDirection.Input, 0, 0, name, DataRowVersion.Original, false, null, "", "", ""));
            }
        }

        private static SqlDbType ParameterType(string _name)
        {
            switch (_name)
            {
                case "PermissionCategory":
                case "PermissionName":
                    return SqlDbType.VarChar;
                case "Allowed":
                case "ReadOnly":
                    return SqlDbType.Bit;
                default:
                    return SqlDbType.Int;
            }
        }

        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            PrimaryKeyFieldName = "PermissionID";
            PrimaryCodeFieldName = "PermissionName";
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }
}
