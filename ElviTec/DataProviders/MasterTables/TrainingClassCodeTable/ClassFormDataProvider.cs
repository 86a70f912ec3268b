/*
 * Provides the training class edit form with its table layout and its insert, update and delete
 * stored procedures. The constructor subscribes two handlers. One sets the code and key field
 * names during the base class's special initialization. The other copies the current key, the
 * replacement ID and the code into the delete command. Insert and update parameters map to table
 * columns through SourceColumn and DataRowVersion, and GetTableStructure and SetDataGrid forward
 * to one ClassTableStructure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.TrainingClassCodeTable
{
    public class ClassFormDataProvider : FormDataProvider
    {
        private ClassTableStructure _table = new ClassTableStructure();

        public ClassFormDataProvider()
        {
            // The handlers are attached in the constructor, so they are in place for any event
            // raised after construction.
            SpecialInitialization += ClassFormDataProvider_SpecialInitialization;
            GetDeleteParameters += ClassFormDataProvider_GetDeleteParameters;
            selectCommandProvider = new ClassSelectCommand();
        }

        private void ClassFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Unlike the list providers, this class sets the field names in this event handler
            // rather than in GetTableStructure.
            PrimaryCodeFieldName = "TrainingClassCode";
            PrimaryKeyFieldName = "TrainingClassID";
        }

        private void ClassFormDataProvider_GetDeleteParameters(object sender, EventArgs e)
        {
            // Parameters are looked up by name, so CreateDeleteCommand must already have declared
            // them, or the indexer throws; @Original_Notes is not set here.
            DeleteCommand.Parameters["@Original_TrainingClassID"].Value = PrimaryKey;
            DeleteCommand.Parameters["@Replace_ID"].Value = ReplacementID;
            DeleteCommand.Parameters["@Original_TrainingClassCode"].Value = PrimaryCodeField;
        }

        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "dbo.TrainingClassDelete";

            // When a data adapter runs this command for a row, each Original parameter takes that
            // row's value as first loaded, before any edit.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_TrainingClassID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingClassID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_TrainingClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "TrainingClassCode", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_Notes", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Notes", DataRowVersion.Original, false, null, "", "", ""));
            // @Replace_ID has no source column, so a data adapter leaves it unset; the delete
            // handler fills it from ReplacementID.
            DeleteCommand.Parameters.Add(new SqlParameter("@Replace_ID", SqlDbType.Int));
        }

        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.TrainingClassInsert";

            // Insert sends no TrainingClassID, only the code and the notes from the row's current
            // values.
            InsertCommand.Parameters.Add(new SqlParameter("@TrainingClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "TrainingClassCode", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Notes", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Notes", DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "dbo.TrainingClassUpdate";

            // Update passes each column twice, once with the current value and once with the
            // original value. For a row whose code changed from A1 to B2, @TrainingClassCode gets
            // B2 and @Original_TrainingClassCode gets A1.
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingClassID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "TrainingClassID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@TrainingClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "TrainingClassCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Notes", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Notes", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingClassID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TrainingClassID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_TrainingClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "TrainingClassCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Notes", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Notes", DataRowVersion.Original, false, null, "", "", ""));
        }

        protected override void GetTableStructure()
        {
            // The structure is initialized before its lists are read; the primary field names are
            // left to the special-initialization handler.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }
}
