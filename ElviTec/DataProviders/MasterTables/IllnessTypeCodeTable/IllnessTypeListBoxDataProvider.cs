/*
 * Gives the illness type lookup its table layout and the stored procedures used to move through
 * codes and check them. The constructor picks the select-command provider and the browse title.
 * GetTableStructure initializes the shared IllnessTypeTableStructure and copies its table, filter,
 * sort and search lists into the base class. Each Create...Command override sets the procedure
 * name and declares any @Code parameter on a command object that the base class supplies. No
 * parameter values are assigned here.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using FormNames = ElviTec.Core.ResourceFiles.FormNames;

namespace ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable
{
    public class IllnessTypeListBoxDataProvider : ListBoxDataProvider
    {
        /// <summary>
        /// The same structure instance serves both GetTableStructure and SetDataGrid, so the grid
        /// and the data table come from one definition.
        /// </summary>
        private IllnessTypeTableStructure _table = new IllnessTypeTableStructure();

        public IllnessTypeListBoxDataProvider()
        {
            selectCommandProvider = new IllnessTypeSelectCommand();
            BrowseFormTitle = FormNames.IllnessTypeForm;
        }


        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        protected override void GetTableStructure()
        {
            // The structure is initialized with the base class's connection and form number before
            // any list is read from it.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            // These names tell the base class which table column holds the code and which holds
            // the numeric key.
            PrimaryCodeFieldName = "IllnessTypeCode";
            PrimaryKeyFieldName = "IllnessTypeID";
        }

        protected override void CreateFirstCommand()
        {
            // The first-record and last-record procedures take no parameters.
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "dbo.IllnessTypeFirstRecord";
        }

        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.IllnessTypeIDLookup";
            IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreateInsertFromLookupCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.IllnessTypeInsertFromLookup";

            InsertCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.IllnessTypeLastRecord";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.IllnessTypeNextRecord";
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.IllnessTypePreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.IllnessTypeTypingRecord";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        /// <summary>
        /// The unknown-record procedure is called without parameters.
        /// </summary>
        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            UnknownCommand.CommandText = "dbo.IllnessTypeUnknownRecord";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.IllnessTypeValidateRecord";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }
    }
}
