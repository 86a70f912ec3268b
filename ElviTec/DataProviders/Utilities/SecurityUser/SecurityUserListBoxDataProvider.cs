/*
 * Supplies the security user lookup with its table layout and the stored procedures for the first,
 * last, next, previous, typing, validate and ID lookup actions. GetTableStructure initializes one
 * SecurityUserTableStructure and copies its lists and the UserCode and UserID field names into the
 * base class, and SetDataGrid forwards to the same structure. The insert-from-lookup and
 * unknown-record overrides have empty bodies, so those commands get no procedure name or
 * parameters here.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SecurityUser
{
    public class SecurityUserListBoxDataProvider : ListBoxDataProvider
    {
        /// <summary>
        /// One structure instance serves both the grid and the table layout.
        /// </summary>
        private SecurityUserTableStructure _table = new SecurityUserTableStructure();

        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        protected override void GetTableStructure()
        {
            // The structure is initialized with the connection and form number before its lists
            // are read.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            // The lookup identifies users by UserCode and uses UserID as the key.
            PrimaryCodeFieldName = "UserCode";
            PrimaryKeyFieldName = "UserID";
        }

        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "dbo.SecurityUserTableFirstRecord";
        }

        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.SecurityUserTableIDLookup";
            IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreateInsertFromLookupCommand()
        {
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.SecurityUserTableLastRecord";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.SecurityUserTableNextRecord";
            // Next, previous, typing and validate pass the user code through a VarChar @Code
            // parameter, while first and last take no parameters.
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.SecurityUserTablePreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.SecurityUserTableTypingRecord";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateUnknownCommand()
        {
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.SecurityUserTableValidateRecord";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }
    }
}
