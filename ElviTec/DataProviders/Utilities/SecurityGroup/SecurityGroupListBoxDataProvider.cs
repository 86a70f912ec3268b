/*
 * Backs a list box for security groups. The code users see is GroupCode, while the key is GroupID.
 * Schema, lists and grid columns come from a SecurityGroupTableStructure. Each navigation, typing,
 * validation and ID-lookup action maps to a stored procedure. Navigation, typing and validation
 * pass @Code as VarChar; the ID lookup passes it as Int.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Windows.Forms;

namespace ElviTec.DataProviders.Utilities.SecurityGroup
{
    public class SecurityGroupListBoxDataProvider : ListBoxDataProvider
    {

        SecurityGroupTableStructure _table = new SecurityGroupTableStructure();
        public SecurityGroupListBoxDataProvider()
        {
            this.selectCommandProvider = new SecurityGroupSelectCommand();
            // There is no unknown group, so no unknown command is run.
            this.hasUnknownCode = false;
        }
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            // The displayed code and the stored key are different columns. Text typed by the user
            // is matched on GroupCode, while records are identified by GroupID.
            this.PrimaryCodeFieldName = "GroupCode";
            this.PrimaryKeyFieldName = "GroupID";
        }
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "dbo.SecurityGroupTableFirstRecord";
        }

        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.SecurityGroupTableIDLookup";
            IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        /// <summary>
        /// No insert-from-lookup command is configured for security groups.
        /// </summary>
        protected override void CreateInsertFromLookupCommand()
        {
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.SecurityGroupTableLastRecord";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.SecurityGroupTableNextRecord";
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.SecurityGroupTablePreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.SecurityGroupTableTypingRecord";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        /// <summary>
        /// Left empty, matching hasUnknownCode being false in the constructor.
        /// </summary>
        protected override void CreateUnknownCommand()
        {

        }

        /// <summary>
        /// Validation checks a typed group code, passed as VarChar like the navigation commands.
        /// </summary>
        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.SecurityGroupTableValidateRecord";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }
    }
}
