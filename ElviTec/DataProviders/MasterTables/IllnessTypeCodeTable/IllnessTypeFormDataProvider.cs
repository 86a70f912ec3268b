/*
 * Supplies the illness-type code table's insert, update and delete stored-procedure commands,
 * along with its table structure and grid setup, to the shared form data provider base. The
 * constructor hooks two base events and installs the select command provider. The
 * special-initialization handler names the code and key fields for the base. The delete-parameters
 * handler copies the current key, the replacement ID and the code into the delete command.
 * Parameters are mapped to columns by source column and row version: current values carry the new
 * data, and original values describe the row as it was read.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;

namespace ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable
{
    /// <summary>
    /// Class for handling the database table.
    /// </summary>
    public class IllnessTypeFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Holds the table definition; GetTableStructure initializes it and SetDataGrid hands the
        /// grid to it.
        /// </summary>
        private IllnessTypeTableStructure _table = new IllnessTypeTableStructure();

        public IllnessTypeFormDataProvider()
        {
            // The handlers are attached here so the base can call back into this class when it
            // fires these events.
            this.SpecialInitialization += new EventHandler(IllnessTypeFormDataProvider_SpecialInitialization);
            this.GetDeleteParameters += new EventHandler(IllnessTypeFormDataProvider_GetDeleteParameters);
            selectCommandProvider = new IllnessTypeSelectCommand();
        }

        /// <summary>
        /// The special initialization event is fired from base and handled here.
        /// </summary>
        void IllnessTypeFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // These code and key field names are the same column names that the commands below map
            // their parameters to.
            PrimaryCodeFieldName = "IllnessTypeCode";
            PrimaryKeyFieldName = "IllnessTypeID";
        }

        private void IllnessTypeFormDataProvider_GetDeleteParameters(object sender, System.EventArgs e)
        {
            // Each name looked up here must already be in DeleteCommand's collection from
            // CreateDeleteCommand, because the collection's name indexer throws on an unknown
            // name. @Original_OSHA300Type is not assigned here.
            DeleteCommand.Parameters["@Original_IllnessTypeID"].Value = PrimaryKey;
            DeleteCommand.Parameters["@Replace_ID"].Value = ReplacementID;
            DeleteCommand.Parameters["@Original_IllnessTypeCode"].Value = PrimaryCodeField;
        }

        /// <summary>
        /// Create the delete command with parameters for Delete method.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            this.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "dbo.IllnessTypeDelete";
            // The Original row version means these parameters read the value the row held when it
            // was loaded, not any edit made since.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_IllnessTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_IllnessTypeCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_OSHA300Type", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "OSHA300Type", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // @Replace_ID has no source column, so its value comes only from the delete-parameters
            // handler.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Replace_ID", System.Data.SqlDbType.Int));
        }

        /// <summary>
        /// Create the insert command with parameters for Insert method.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "dbo.IllnessTypeInsert";
            // Insert sends only the code and the type; no ID parameter is passed.
            this.InsertCommand.Parameters.Add(new SqlParameter("@IllnessTypeCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@OSHA300Type", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "OSHA300Type", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Create the update command with parameters for Update method.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "dbo.IllnessTypeUpdate";
            // The current-version parameters carry the edited values and the Original_ set carries
            // the values as read, so the procedure receives both for each of the three columns.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@IllnessTypeID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@IllnessTypeCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@OSHA300Type", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "OSHA300Type", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_IllnessTypeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_IllnessTypeCode", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IllnessTypeCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_OSHA300Type", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "OSHA300Type", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Get information from the underlying database table
        /// </summary>
        protected override void GetTableStructure()
        {
            // The structure is initialized first, and the four results are then copied from it
            // onto the base properties.
            this._table.InitializeTableStructure(PririRixConnection, FormNumber);
            this.SqlDataTable = this._table.SQLDataTable();
            this.FilterList = this._table.FilterList();
            this.SortOrderList = this._table.SortOrderList();
            this.TypeSearchList = this._table.TypeSearchList();
        }

        /// <summary>
        /// Stub this method to add column styles later when using this class as a base.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            // Grid layout is left entirely to the table structure.
            _table.SetDataGrid(_dg);
        }
    }
}
