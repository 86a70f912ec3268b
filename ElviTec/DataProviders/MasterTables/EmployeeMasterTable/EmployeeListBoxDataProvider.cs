/*
 * Configures the employee list box. The constructor installs the employee select-command provider,
 * the browse title and an active default filter. GetTableStructure copies the data table and the
 * filter, sort and search lists from an EmployeeMasterTableStructure. Each Create...Command
 * override fills one of the base class's commands with a stored procedure name and its parameters.
 * The first, last, next, previous and typing commands fix @ActiveOnly at 1, while the ID lookup
 * and validation commands fix it at 0.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.EmployeeMasterTable
{
    // EmployeeListBoxDataProvider Class
    //----------------------------------
    public class EmployeeListBoxDataProvider : ListBoxDataProvider
    {
        //Variables
        private EmployeeMasterTableStructure _table = new EmployeeMasterTableStructure();

        //Constructor
        public EmployeeListBoxDataProvider()
            : base()
        {
            selectCommandProvider = new EmployeeMasterSelectCommand();


            BrowseFormTitle = FormNames.EmployeeCodeForm;
            // The list starts on Filters.Active, in line with the active-only flag fixed on the
            // navigation and typing commands.
            DefaultFilter = Filters.Active;
        }

        //SetDataGrid
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        //GetTableStructure
        protected override void GetTableStructure()
        {
            // Initialization comes first so the structure has the connection and form number
            // before its table and lists are requested.
            _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();

            // The employee code and key column names are set explicitly here instead of being
            // taken from the structure.
            PrimaryCodeFieldName = "EmployeeCode";
            PrimaryKeyFieldName = "EmployeeID";
        }

        //CreateFirstCommand
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "dbo.EmployeeFirstRecord";
            FirstCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            // The bit parameter takes 1 for true; only @ActiveOnly is given a value in these
            // command builders.
            FirstCommand.Parameters["@ActiveOnly"].Value = 1; //true
        }

        //CreateIDLookupCommand
        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.EmployeeIDLookup";

            // This lookup declares @Code as Int, unlike the VarChar @Code of the navigation
            // commands, and leaves its value unset.
            IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
            IdCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            IdCommand.Parameters["@ActiveOnly"].Value = 0; //false
        }

        //CreateInsertFromLookupCommand
        protected override void CreateInsertFromLookupCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.EmployeeInsertFromLookup";
            // Only @Code is declared, and no @ActiveOnly flag is sent when inserting from a
            // lookup.
            InsertCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        //CreateLastCommand
        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.EmployeeLastRecord";
            LastCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            LastCommand.Parameters["@ActiveOnly"].Value = 1; //true
        }

        //CreateNextCommand
        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.EmployeeNextRecord";
            // Next and Previous declare @Code with no value assigned here and fix @ActiveOnly at
            // 1.
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
            NextCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            NextCommand.Parameters["@ActiveOnly"].Value = 1; //true

        }

        //CreatePreviousCommand
        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.EmployeePreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
            PreviousCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            PreviousCommand.Parameters["@ActiveOnly"].Value = 1; //true
        }

        //CreateTypingCommand
        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.EmployeeTypingRecord";
            TypingCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            // With a stored procedure, SqlClient binds parameters by name, so adding @ActiveOnly
            // before @Code here does not change the call.
            TypingCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            TypingCommand.Parameters["@ActiveOnly"].Value = 1; //true
        }

        //CreateUnknownCommand
        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            // The unknown-record procedure is called with no parameters.
            UnknownCommand.CommandText = "dbo.EmployeeUnknownRecord";
        }

        //CreateValidateCommand
        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.EmployeeValidateRecord";
            ValidateCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            ValidateCommand.Parameters.Add("@ActiveOnly", SqlDbType.Bit);
            // Validation sends 0 for @ActiveOnly, unlike the first, last, next, previous and
            // typing commands.
            ValidateCommand.Parameters["@ActiveOnly"].Value = 0; //false
        }
    }
}
