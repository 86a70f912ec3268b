/*
 * Supplies list-box lookups over posted inspections, whose code is the integer PostedInspectionID.
 * The constructor fixes the select provider, browse title, width and three flags.
 * GetTableStructure loads the column, filter, sort and type-search lists from one
 * PostedInspectionTableStructure and names the code and key field. The Create overrides give the
 * first, last, next, previous, typing, validate and unknown commands their stored procedure names.
 * Where a command addresses one record, they also add an Int @Code parameter.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.DataProviders.InspectionTables.PostedInspectionTable
{
    public class PostedInspectionListBoxDataProvider : ListBoxDataProvider
    {
        private PostedInspectionTableStructure _table = new PostedInspectionTableStructure();

        public PostedInspectionListBoxDataProvider()
        {
            selectCommandProvider = new PostedInspectionSelectCommand();
            this.BrowseFormTitle = FormNames.PostedInspectionForm;
            this.StandardWidth = Constants.ListBoxWidth.PostedInspectionBrowse;
            // A numeric code field matches the Int type of every @Code parameter below, since the
            // code is PostedInspectionID.
            this.IsNumericField = true;
            // Both flags are off: no active-field column and no unknown code are declared for this
            // list.
            this.hasActiveField = false;
            this.hasUnknownCode = false;
        }

        // Used by Table Maintenance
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
            // Code and key are set here, right after the structure loads, so both name
            // PostedInspectionID whenever this method has run.
            PrimaryCodeFieldName = "PostedInspectionID";
            PrimaryKeyFieldName = "PostedInspectionID";
        }

        #region CreateCodeLookupCommand

        protected override void CreateFirstCommand()
        {
            // The first and last commands take no parameters; which record counts as first or last
            // is decided inside the procedures.
            FirstCommand.CommandType = CommandType.StoredProcedure;
            FirstCommand.CommandText = "[dbo].[PostedInspectionTable_FirstRecord]";
        }

        protected override void CreateIDLookupCommand()
        {
        }

        protected override void CreateInsertFromLookupCommand()
        {
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "[dbo].[PostedInspectionTable_LastRecord]";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "[dbo].[PostedInspectionTable_NextRecord]";
            // @Code is declared by type only; no value is assigned in this class. The previous,
            // typing and validate commands below share this shape.
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "[dbo].[PostedInspectionTable_PreviousRecord]";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "[dbo].[PostedInspectionTable_TypingRecord]";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            UnknownCommand.CommandText = "[dbo].[PostedInspectionTable_UnknownRecord]";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "[dbo].[PostedInspectionTable_ValidateRecord]";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }
        #endregion
    }
}
