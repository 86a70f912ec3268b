/*
 * Gives the insurance company lookup its table layout and the stored procedures for the first,
 * last, next, previous, typing, validate, ID lookup, insert-from-lookup and unknown-record
 * actions. The constructor installs InsuranceCompanySelectCommand and the browse title.
 * GetTableStructure loads the layout from a single InsuranceCompanyTableStructure after
 * initializing it. Each Create...Command override fills in a command object owned by the base
 * class, setting only the procedure name and parameter declarations; no parameter values are set
 * here.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using FormNames = ElviTec.Core.ResourceFiles.FormNames;

namespace ElviTec.DataProviders.MasterTables.InsuranceCompanyTable
{
    public class InsuranceCompanyListBoxDataProvider : ListBoxDataProvider
    {
        /// <summary>
        /// SetDataGrid and GetTableStructure share this instance, so both describe the same
        /// columns.
        /// </summary>
        private InsuranceCompanyTableStructure _table = new InsuranceCompanyTableStructure();

        public InsuranceCompanyListBoxDataProvider()
        {
            // Replaces the base class's select-command provider with the insurance company one.
            selectCommandProvider = new InsuranceCompanySelectCommand();
            BrowseFormTitle = FormNames.InsuranceCompanyForm;
        }


        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        protected override void GetTableStructure()
        {
            // The structure is initialized with the base class's connection and form number before
            // its lists are taken.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();

            // Set after the lists, these tell the base class which columns hold the code and the
            // key.
            PrimaryCodeFieldName = "InsuranceCode";
            PrimaryKeyFieldName = "InsuranceID";
        }

        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "dbo.InsuranceCompany_FirstRecord";
        }

        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.InsuranceCompany_IDLookup";
            IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        /// <summary>
        /// Insert-from-lookup receives only the typed code as VarChar and no other column.
        /// </summary>
        protected override void CreateInsertFromLookupCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.InsuranceCompany_InsertFromLookup";

            InsertCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.InsuranceCompany_LastRecord";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.InsuranceCompany_NextRecord";
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.InsuranceCompany_PreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.InsuranceCompany_TypingRecord";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        /// <summary>
        /// No parameters are declared for the unknown-record procedure, and none for first or last.
        /// </summary>
        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            UnknownCommand.CommandText = "dbo.InsuranceCompany_UnknownRecord";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.InsuranceCompany_ValidateRecord";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }
    }
}
