/*
 * Specializes the form data provider for injury class rows with InjuryClassID, InjuryClassCode and
 * OSHA300Class columns. During InitializeFormDataProvider, the SpecialInitialization handler names
 * the code and key columns. GetTableStructure then copies the table and its lists from an
 * InjuryClassTableStructure, and the Create methods build stored-procedure commands bound to those
 * columns. When a row is deleted, the GetDeleteParameters handler fills the key, code and
 * replacement ID before the adapter runs the delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.InjuryClassCodeTable
{
    public class InjuryClassFormDataProvider : FormDataProvider
    {
        #region Class Variables

        private InjuryClassTableStructure _table = new InjuryClassTableStructure();

        #endregion

		#region Public Methods

		/// <summary>
		/// The handlers are subscribed here so they are attached before InitializeFormDataProvider
		/// raises them; FillTable uses selectCommandProvider to build the select.
		/// </summary>
		public InjuryClassFormDataProvider()
        {
            SpecialInitialization += InjuryClassFormDataProvider_SpecialInitialization;
            GetDeleteParameters += InjuryClassFormDataProvider_GetDeleteParameters;

            selectCommandProvider = new InjuryClassSelectCommand();
        }

        void InjuryClassFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            PrimaryCodeFieldName = "InjuryClassCode";
            PrimaryKeyFieldName = "InjuryClassID";
        }

        void InjuryClassFormDataProvider_GetDeleteParameters(object sender, EventArgs e)
        {
            // Filled while the row being deleted is still current; ReplacementID is 0 unless a
            // caller set it.
            DeleteCommand.Parameters["@Original_InjuryClassID"].Value = PrimaryKey;
            DeleteCommand.Parameters["@Replace_ID"].Value = ReplacementID;
            DeleteCommand.Parameters["@Original_InjuryClassCode"].Value = PrimaryCodeField;
        }

        #endregion

        #region Protected Methods

        protected override void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "dbo.InjuryClassDelete";
            // Original version means the adapter reads each column's value as loaded, so the
            // delete still matches a row that was edited before removal.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_InjuryClassID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InjuryClassID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_InjuryClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InjuryClassCode", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_OSHA300Class", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "OSHA300Class", DataRowVersion.Original, false, null, "", "", ""));
            // Has no source column, so the adapter never fills it; only the GetDeleteParameters
            // handler sets it.
            DeleteCommand.Parameters.Add(new SqlParameter("@Replace_ID", SqlDbType.Int));
        }

        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.InjuryClassInsert";
            // Only the code and OSHA300Class are sent on insert; no ID parameter is passed.
            InsertCommand.Parameters.Add(new SqlParameter("@InjuryClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InjuryClassCode", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@OSHA300Class", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "OSHA300Class", DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "dbo.InjuryClassUpdate";
            // Current-version parameters carry the edited values and the Original_ ones carry the
            // values the row was loaded with, so the procedure receives both.
            UpdateCommand.Parameters.Add(new SqlParameter("@InjuryClassID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "InjuryClassID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@InjuryClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InjuryClassCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@OSHA300Class", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "OSHA300Class", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_InjuryClassID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InjuryClassID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_InjuryClassCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InjuryClassCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_OSHA300Class", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "OSHA300Class", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Runs after SpecialInitialization. The structure gets the same connection and form
        /// number, and its DataTable becomes SqlDataTable, which BindSource binds to next.
        /// </summary>
        protected override void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Grid layout comes entirely from the table structure.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }

        #endregion
    }
}
