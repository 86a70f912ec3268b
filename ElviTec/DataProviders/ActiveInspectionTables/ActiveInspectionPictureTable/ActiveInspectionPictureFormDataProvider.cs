/*
 * Maps the active inspection picture table to stored procedures for delete, insert and update, and
 * hands table layout and grid setup to a shared table structure object. The constructor installs a
 * select command provider and a handler for the base class's SpecialInitialization event, which
 * names the key and code fields. Each Create...Command override fills a command already held by
 * the base class with a procedure name and with parameters bound to DataRow columns.
 * GetTableStructure and SetDataGrid both work through the same _table instance, so the data table,
 * its lists and the grid columns all come from one structure object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Windows.Forms;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPictureTable
{
    /// <summary>
    /// Form data provider for the active inspection picture table
    /// </summary>
    public class ActiveInspectionPictureFormDataProvider : FormDataProvider
    {
        #region "Class Level Variables"

        /// <summary>
        /// One structure instance per provider, read by both GetTableStructure and SetDataGrid; it
        /// is created with the provider, so it exists before either override runs.
        /// </summary>
        private ActiveInspectionPictureTableStructure _table = new ActiveInspectionPictureTableStructure();

        #endregion

        #region "Constructors"


        /// <summary>
        /// initializes the data provider
        /// </summary>
        public ActiveInspectionPictureFormDataProvider()
        {
            // The key and code field names are not set here but in the handler, so they are
            // assigned when the base class raises SpecialInitialization.
            this.SpecialInitialization += new EventHandler(ActiveInspectionPictureFormDataProvider_SpecialInitialization);
            this.selectCommandProvider = new ActiveInspectionPictureSelectCommand();
        }

        /// <summary>
        /// Initializes the input codes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void ActiveInspectionPictureFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Both names point to the same ID column, so this table has no separate code field and
            // a row's code is its numeric key.
            this.PrimaryCodeFieldName = "ActiveInspectionPictureID";
            this.PrimaryKeyFieldName = "ActiveInspectionPictureID";
        }

        #endregion

        #region "Command Creation"

        /// <summary>
        /// Creates the delete command
        /// </summary>
        /// <remarks></remarks>
        protected override void CreateDeleteCommand()
        {
            this.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "[dbo].[ActiveInspectionPictureTable_Delete]";

            // Every column is bound with DataRowVersion.Original, so when a data adapter runs this
            // command for a deleted row it sends the values the row had when loaded or last
            // accepted, not any later edits.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionPictureID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionPictureID", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Creates the insert command
        /// </summary>
        /// <remarks></remarks>
        protected override void CreateInsertCommand()
        {
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "[dbo].[ActiveInspectionPictureTable_Insert]";

            // No parameter is bound to ActiveInspectionPictureID, so a new row's key value in the
            // DataTable is not sent to the insert procedure; the four data columns use
            // DataRowVersion.Current, the values as edited.
            this.InsertCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Current, false, null, "", "", ""));
        }


        /// <summary>
        /// Create the update command
        /// </summary>
        /// <remarks></remarks>
        protected override void CreateUpdateCommand()
        {
            // 
            // UpdateCommand
            // 
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "[dbo].[ActiveInspectionPictureTable_Update]";

            // Each column is sent twice: these five parameters carry the current, edited values,
            // and the @Original_ parameters below carry the values from before the edit. For
            // example, if PictureDescription changed from "Crack" to "Crack near weld",
            // @PictureDescription gets the new text and @Original_PictureDescription the old.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionPictureID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "ActiveInspectionPictureID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionPictureID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionPictureID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        #endregion

        /// <summary>
        /// Creates the table structure
        /// </summary>
        /// <remarks></remarks>
        protected override void GetTableStructure()
        {
            // The structure is initialized with this provider's connection and form number before
            // the empty table and the filter, sort order and type search lists are copied onto the
            // provider.
            _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);
            this.SqlDataTable = _table.SQLDataTable();
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Required SetDataGrid for all form data providers
        /// Place your datagridview column creation steps here
        /// </summary>
        /// <param name="_dg"></param>
        /// <remarks></remarks>
        public override void SetDataGrid(DataGridView _dg)
        {
            // Grid columns are added by the same structure object that supplied SqlDataTable, so
            // grid layout and table layout are defined in one class.
            _table.SetDataGrid(_dg);
        }
    }
}
