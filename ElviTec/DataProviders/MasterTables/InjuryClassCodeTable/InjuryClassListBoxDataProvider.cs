/*
 * Supplies the injury class lookup list. It ties the injury class table structure and select
 * command to the ListBoxDataProvider base, and it names one stored procedure for each navigation,
 * lookup, insert and validation command. GetTableStructure copies the schema, list options and key
 * field names from a single InjuryClassTableStructure, and that same structure also configures the
 * grid. None of the commands get parameter values here; only their names and types are set.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.MasterTables.InjuryClassCodeTable
{
    public class InjuryClassListBoxDataProvider : ListBoxDataProvider
    {
        /// <summary>
        /// One structure instance serves both SetDataGrid and GetTableStructure for the life of
        /// this provider.
        /// </summary>
        private InjuryClassTableStructure _table = new InjuryClassTableStructure();

        public InjuryClassListBoxDataProvider()
        {
            // The select command and form title are set in the constructor, before any other
            // member runs.
            selectCommandProvider = new InjuryClassSelectCommand();
            BrowseFormTitle = FormNames.InjuryClassForm;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        protected override void GetTableStructure()
        {
            // The structure is initialized with the connection and form number before its table
            // and lists are read.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            // The code and ID column names are literals here, kept apart from the structure's own
            // column definitions.
            PrimaryCodeFieldName = "InjuryClassCode";
            PrimaryKeyFieldName = "InjuryClassID";

        }


        protected override void CreateFirstCommand()
        {
            // The First, Last and Unknown commands take no parameters; each of the other commands
            // below adds a single @Code.
            FirstCommand.CommandType = System.Data.CommandType.StoredProcedure;
            FirstCommand.CommandText = "dbo.InjuryClassFirstRecord";
        }

        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = System.Data.CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.InjuryClassIDLookup";
            // The ID lookup types @Code as Int, while every other command here declares @Code as
            // VarChar, so a caller must pass a number to this one.
            IdCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.Int));
        }

        protected override void CreateInsertFromLookupCommand()
        {
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.InjuryClassInsertFromLookup";
            InsertCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }


        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = System.Data.CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.InjuryClassLastRecord";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = System.Data.CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.InjuryClassNextRecord";
            NextCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = System.Data.CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.InjuryClassPreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = System.Data.CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.InjuryClassTypingRecord";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UnknownCommand.CommandText = "dbo.InjuryClassUnknownRecord";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.InjuryClassValidateRecord";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

    }
}
