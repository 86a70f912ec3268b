/*
 * Supplies the posted inspection picture form with stored-procedure commands that delete, insert
 * and update picture rows, a separate select command object that reads them, and the table
 * structure that defines columns, filters, sort orders and grid layout. The constructor wires up
 * the select provider and an initialization handler that names the key column, and the
 * Create*Command overrides and GetTableStructure are left for the base class to call. Parameters
 * bind to DataTable columns by name, so they must match the columns the structure defines.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPictureTable
{
    public class PostedInspectionPictureFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Kept for the provider's lifetime, so the table, the lists and the grid layout all come
        /// from one initialized structure.
        /// </summary>
        private PostedInspectionPictureTableStructure _table = new PostedInspectionPictureTableStructure();

        public PostedInspectionPictureFormDataProvider()
        {
            // The key names are set only once the base class raises SpecialInitialization.
            SpecialInitialization += new EventHandler(PostedInspectionPictureFormDataProvider_SpecialInitialization);
            selectCommandProvider = new PostedInspectionPictureSelectCommand();
        }

        void PostedInspectionPictureFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Code and key both name the numeric picture ID, so a code lookup uses the key value
            // itself.
            PrimaryCodeFieldName = "PostedInspectionPictureID";
            PrimaryKeyFieldName = "PostedInspectionPictureID";
        }

        protected override void CreateDeleteCommand()
        {
            // Every column is passed from the Original row version, so the delete procedure
            // receives the row as it was loaded, not as edited.
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[PostedInspectionPictureTable_Delete]";
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionPictureID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionPictureID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Original, false, null, "", "", ""));
            // PictureDateTime is sent as DateTime, so the column must hold date values rather than
            // text.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void CreateInsertCommand()
        {
            // Only the four non-key columns are sent, and the insert does not supply the picture
            // ID.
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[PostedInspectionPictureTable_Insert]";
            InsertCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            // Each of the five columns is sent twice, first the Current values to write and then
            // the Original values as loaded.
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[PostedInspectionPictureTable_Update]";
            // Size 4 has no effect on a fixed-length Int, so it behaves like the 0 used on the
            // other Int parameters.
            UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionPictureID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "PostedInspectionPictureID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionPictureID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionPictureID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PictureDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PictureDateTime", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PictureDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureDescription", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PictureFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PictureFileName", DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void GetTableStructure()
        {
            // The structure is initialized with the connection and form number before any list is
            // read from it.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            // These assignments fill the base class's table and its filter, sort order and search
            // type lists.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // The grid is configured by the same structure that defined the table, so the columns
            // stay consistent.
            _table.SetDataGrid(_dg);
        }
    }
}
