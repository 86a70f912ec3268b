/*
 * Wires a form data provider to the incident picture table. The constructor subscribes a handler
 * to SpecialInitialization and sets the select command provider; the handler names
 * IncidentPictureID as both code and key. GetTableStructure initializes the one table structure
 * object and copies its DataTable and lists into the base class, and SetDataGrid reuses the same
 * object. The three Create methods map every parameter of the delete, insert and update stored
 * procedures to a DataTable column and row version, so values come from the row being saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.IncidentTables.IncidentPictureTable
{
    public class IncidentPictureFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Shared by GetTableStructure and SetDataGrid; it is given the connection only inside
        /// GetTableStructure.
        /// </summary>
        private IncidentPictureTableStructure _table = new IncidentPictureTableStructure();

        public IncidentPictureFormDataProvider() : base()
        {
            // The key field names are set in this event handler rather than in GetTableStructure,
            // so they are only in place after the base class raises SpecialInitialization.
            SpecialInitialization += new EventHandler(IncidentPictureFormDataProvider_SpecialInitialization);
            selectCommandProvider = new IncidentPictureSelectCommand();
        }

        void IncidentPictureFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // one of only 3 elements necessary to create a FormData object
            PrimaryCodeFieldName = "IncidentPictureID";
            PrimaryKeyFieldName = "IncidentPictureID";
        }

        protected override void CreateDeleteCommand()
        {
            // Each parameter uses the 13-argument SqlParameter constructor: size 0, input
            // direction, precision and scale 0, a source column, a row version,
            // SourceColumnNullMapping false and a null Value, so the value is read from the row
            // when an adapter update runs the command.
            DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[IncidentPictureTable_Delete]";
            // Delete sends all five columns from DataRowVersion.Original, so a row that was edited
            // and then deleted still passes the values it had when loaded, not the edited ones.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentPictureID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentPictureID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PictureDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PictureDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PictureFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureFileName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[IncidentPictureTable_Insert]";            
            // Insert has no IncidentPictureID parameter; only the four data columns are sent, each
            // from the Current row version.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PictureDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PictureDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PictureFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureFileName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Builds the update command with ten parameters, five from the Current row version and
        /// then the same five from Original.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[IncidentPictureTable_Update]";             
            // @IncidentPictureID is the only parameter given a size, 4, the byte width of an int;
            // the others pass 0.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentPictureID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "IncidentPictureID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PictureDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PictureDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PictureFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureFileName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The Original_ parameters carry the values as loaded: a description loaded as "Front
            // door" and edited to "Rear door" sends @PictureDescription = "Rear door" and
            // @Original_PictureDescription = "Front door".
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentPictureID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentPictureID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PictureDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PictureDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PictureFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PictureFileName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void GetTableStructure()
        {
            #region TableStructure: GetTableStructure - used by sub initialize functions 
            // this is a standard function that must be provided to create the FormData object properly
            // retrieves the table from the IncidentPictureTableStructure.SQLDataTable function
            // and assigns it to SqlDataTable. Also assigns the overridden filterlist,  
            // sortorderlist and typesearchlist procedures to the FormDataProvider
            // objects...IOW makes the forms specific overrides available to the base FormDataProvider
            #endregion

            // initializes the table structure with the PririRix Database connection
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            // InitializeTableStructure runs first so that the table and the three lists below come
            // from a structure set up with this provider's connection and FormNumber.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            // Unlike the list box provider, no key names are assigned here; they come from the
            // SpecialInitialization handler.
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            #region SetDataGrid - uses the IncidentPictureTableStructure to set the datagrid in the forms
            #endregion

            // Grid columns come entirely from IncidentPictureTableStructure; this provider adds
            // none of its own.
            _table.SetDataGrid(_dg);
        }
    }
}
