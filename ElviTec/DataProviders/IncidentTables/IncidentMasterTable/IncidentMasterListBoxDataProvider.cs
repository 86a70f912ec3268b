/*
 * Configures a list box lookup over incident master records. The constructor picks the select
 * command provider and sets the lookup's title, width and flags. GetTableStructure initializes the
 * shared table structure object and copies its DataTable and lists into the base class. The Create
 * methods point each navigation, typing and validation command at its stored procedure. The
 * integer IncidentMasterID serves as both code and key, matching IsNumericField and the
 * SqlDbType.Int type of each @Code parameter.
 */
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.DataProviders.IncidentTables.IncidentMasterTable
{
    public class IncidentMasterListBoxDataProvider : ListBoxDataProvider
    {
        /// <summary>
        /// One structure instance is created with the provider and used by both SetDataGrid and
        /// GetTableStructure.
        /// </summary>
        private IncidentMasterTableStructure _table = new IncidentMasterTableStructure();

        public IncidentMasterListBoxDataProvider()
            : base()
        {
            #region Constructor: IncidentMasterListBoxDataProvider:New
            // Sets LookupBox defaults on the parent class
            #endregion

            selectCommandProvider = new IncidentMasterSelectCommand();
            BrowseFormTitle = FormNames.IncidentMasterForm;
            StandardWidth = Constants.ListBoxWidth._180;
            // Set to true; the code field named in GetTableStructure is the integer
            // IncidentMasterID.
            IsNumericField = true;
            hasActiveField = false;
            hasUnknownCode = false;
        }
        public override void SetDataGrid(DataGridView _dg)
        {
            #region SetDataGrid - uses the IncidentMasterTableStructure to set the datagrid for a lookup box
            #endregion

            _table.SetDataGrid(_dg);
        }
        protected override void GetTableStructure()
        {
            #region TableStructure: GetTableStructure - used by sub initialize functions 
            // this is a standard function that must be provided to create the ListBox object properly
            // retrieves the table from the IncidentMasterTableStructure.SQLDataTable function
            // and assigns it to SqlDataTable. Also assigns the overridden filterlist,  
            // sortorderlist and typesearchlist procedures to the ListBoxDataProvider
            // objects...IOW makes the table specific overrides available to the base ListBoxDataProvider
            #endregion

            // initializes the table structure with the PririRix Database connection
            _table.InitializeTableStructure(PririRixConnection, FormNumber);            

            // The structure is initialized with the connection and FormNumber before any of these
            // four values is read from it.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            // one of three elements needed for proper creation of a ListBoxDataProvider object
            PrimaryCodeFieldName = "IncidentMasterID";
            // Code and key share one column, so the value shown in the list box is the same
            // integer used to identify the row.
            PrimaryKeyFieldName = "IncidentMasterID";
        }

        #region initialize commands
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // First and Last take no parameters, unlike Next, Previous, Typing and Validate, which
            // each get an integer @Code.
            FirstCommand.CommandText = "[dbo].[IncidentMasterTable_FirstRecord]";
        }

        protected override void CreateIDLookupCommand()
        {
        }

        protected override void CreateInsertFromLookupCommand()
        {
        }

        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = System.Data.CommandType.StoredProcedure;
            LastCommand.CommandText = "[dbo].[IncidentMasterTable_LastRecord]";
        }

        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = System.Data.CommandType.StoredProcedure;
            NextCommand.CommandText = "[dbo].[IncidentMasterTable_NextRecord]";
            // Only the parameter is declared; its Value is left unset here and has to be assigned
            // before the command runs.
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int ));
        }

        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = System.Data.CommandType.StoredProcedure;
            PreviousCommand.CommandText = "[dbo].[IncidentMasterTable_PreviousRecord]";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = System.Data.CommandType.StoredProcedure;
            TypingCommand.CommandText = "[dbo].[IncidentMasterTable_TypingRecord]";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));

        }

        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UnknownCommand.CommandText = "[dbo].[IncidentMasterTable_UnknownRecord]";
        }

        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ValidateCommand.CommandText = "[dbo].[IncidentMasterTable_ValidateRecord]";
            // Validate takes the same integer @Code; as with Next, its value is supplied outside
            // this method.
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        #endregion
    }
}
