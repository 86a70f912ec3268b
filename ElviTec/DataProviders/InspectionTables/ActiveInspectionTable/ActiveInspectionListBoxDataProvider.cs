/*
 * Backs a list box for active inspections. It is numerically coded, with no active flag and no
 * unknown-code handling. Schema, lists and grid columns come from an
 * ActiveInspectionTableStructure. First, last, next, previous, typing, unknown and validate each
 * map to a stored procedure. Next, previous, typing and validate take an integer @Code; first,
 * last and unknown take no parameters.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using System.Windows.Forms;

namespace ElviTec.DataProviders.InspectionTables.ActiveInspectionTable
{
    public class ActiveInspectionListBoxDataProvider : ListBoxDataProvider
    {

        ActiveInspectionTableStructure _table = new ActiveInspectionTableStructure();
        /// <summary>
        /// These settings tell the base list box what kind of code it works with. The code is
        /// numeric, there is no active column to filter on, and there is no unknown record.
        /// </summary>
        public ActiveInspectionListBoxDataProvider()
        {
            this.selectCommandProvider = new ActiveInspectionSelectCommand();
            this.BrowseFormTitle = FormNames.ActiveInspectionForm;
            // The browse form's title comes from a shared resource name, and the list box uses the
            // shared wide width constant.
            this.StandardWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.WIDE;
            this.IsNumericField = true;
            this.hasActiveField = false;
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
            // Code and key are the same integer ID, which is why every @Code parameter here is
            // SqlDbType.Int.
            this.PrimaryCodeFieldName = "ActiveInspectionID";
            this.PrimaryKeyFieldName = "ActiveInspectionID";
        }
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "[dbo].[ActiveInspectionTable_FirstRecord]";
        }

        /// <summary>
        /// No ID lookup command and no insert-from-lookup command are configured for active
        /// inspections.
        /// </summary>
        protected override void CreateIDLookupCommand()
        {
        }

        protected override void CreateInsertFromLookupCommand()
        {
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "[dbo].[ActiveInspectionTable_LastRecord]";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "[dbo].[ActiveInspectionTable_NextRecord]";
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "[dbo].[ActiveInspectionTable_PreviousRecord]";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        /// <summary>
        /// Typing lookups also take an integer code, consistent with IsNumericField being true.
        /// </summary>
        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "[dbo].[ActiveInspectionTable_TypingRecord]";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            UnknownCommand.CommandText = "[dbo].[ActiveInspectionTable_UnknownRecord]";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "[dbo].[ActiveInspectionTable_ValidateRecord]";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }
    }
}
