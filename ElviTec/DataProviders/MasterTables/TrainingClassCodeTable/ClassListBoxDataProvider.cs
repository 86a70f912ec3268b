/*
 * Supplies lookup data for training classes. It installs a select provider and a browse form
 * title, and it loads the table layout and the search lists from a ClassTableStructure. It then
 * fills the inherited navigation, lookup, validation and insert commands with stored procedure
 * names and their parameters. Except for SetDataGrid, each override only configures a command or
 * copies structure data; no command is run here.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.TrainingClassCodeTable
{
    /// <summary>
    /// This file contains the ClassListBoxDataProvider object
    /// among other things.
    /// </summary>
    public class ClassListBoxDataProvider : ListBoxDataProvider
    {

        /// <summary>
        /// The same structure object supplies both the grid columns and the table layout.
        /// </summary>
        private ClassTableStructure _table = new ClassTableStructure();
        public ClassListBoxDataProvider()
        {
            this.selectCommandProvider = new ClassSelectCommand();
            this.BrowseFormTitle = FormNames.TrainingClassCodeForm;
        }
        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            this.SqlDataTable = _table.SQLDataTable();
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
            // Here the user-facing code is TrainingClassCode and the key is TrainingClassID. The
            // form providers point both at one ID column instead. Both names are set only after
            // the structure has been loaded.
            this.PrimaryCodeFieldName = "TrainingClassCode";
            this.PrimaryKeyFieldName = "TrainingClassID";
        }

        protected override void CreateFirstCommand()
        {
            this.FirstCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The first, last and unknown commands declare no parameters, so their procedures get
            // no input from this class.
            this.FirstCommand.CommandText = "dbo.TrainingClassFirstRecord";
        }

        protected override void CreateIDLookupCommand()
        {
            this.IdCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.IdCommand.CommandText = "dbo.TrainingClassIDLookup";
            // @Code is declared as Int here, while every other @Code in this class is VarChar. No
            // value is assigned to it in this class.
            this.IdCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.Int));
        }

        protected override void CreateInsertFromLookupCommand()
        {
            this.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "dbo.TrainingClassInsertFromLookup";
            // Only the code text is declared for the insert, so the procedure receives no other
            // column for the new row.
            this.InsertCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreateLastCommand()
        {
            this.LastCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.LastCommand.CommandText = "dbo.TrainingClassLastRecord";
        }

        protected override void CreateNextCommand()
        {
            this.NextCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.NextCommand.CommandText = "dbo.TrainingClassNextRecord";
            // The next, previous, typing and validate commands each declare a single VarChar @Code
            // and leave its value unset.
            this.NextCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreatePreviousCommand()
        {
            this.PreviousCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.PreviousCommand.CommandText = "dbo.TrainingClassPreviousRecord";
            this.PreviousCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreateTypingCommand()
        {
            this.TypingCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.TypingCommand.CommandText = "dbo.TrainingClassTypingRecord";
            this.TypingCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }

        protected override void CreateUnknownCommand()
        {
            this.UnknownCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.UnknownCommand.CommandText = "dbo.TrainingClassUnknownRecord";
        }

        protected override void CreateValidateCommand()
        {
            this.ValidateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.ValidateCommand.CommandText = "dbo.TrainingClassValidateRecord";
            this.ValidateCommand.Parameters.Add(new SqlParameter("@Code", System.Data.SqlDbType.VarChar));
        }
    }
}
