/*
 * Maps rows of an inspection PDF table between a form's data table and SQL Server stored
 * procedures by specializing the FormDataProvider base class. The constructor hooks a key-naming
 * handler onto the base SpecialInitialization event and supplies the select command object. The
 * three Create...Command overrides fill the base DeleteCommand, InsertCommand and UpdateCommand
 * with a procedure name and with parameters bound to row columns. GetTableStructure and
 * SetDataGrid both hand their work to one private table-structure instance, which supplies the
 * data table, the filter, sort and search lists, and the grid layout.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable
{
    public class ActiveInspectionPDFFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One table-structure instance per provider, shared by GetTableStructure and SetDataGrid,
        /// so the grid is laid out by the same object that built the data table.
        /// </summary>
        ActiveInspectionPDFTableStructure _table = new ActiveInspectionPDFTableStructure();


        public ActiveInspectionPDFFormDataProvider()
        {
            // Key names are set in a handler rather than here, so they are applied whenever the
            // base class raises SpecialInitialization.
            SpecialInitialization += ActiveInspectionPDFFormDataProvider_SpecialInitialization;
            // Reading is handled by this select command object; this class configures only the
            // delete, insert and update commands.
            selectCommandProvider = new ActiveInspectionPDFSelectCommand();
        }


        void ActiveInspectionPDFFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // The code field and the key field both point at the same ID column, so lookups by
            // code and by key use one value.
            PrimaryCodeFieldName = "ActiveInspectionPDFID";
            PrimaryKeyFieldName = "ActiveInspectionPDFID";

        }

      protected override void CreateDeleteCommand()
		{
			//Code for Delete command.
            DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // With CommandType.StoredProcedure, SqlClient binds parameters by name, so each name
            // below must match a parameter the procedure declares; the order they are added in
            // does not matter.
            DeleteCommand.CommandText = "[dbo].[ActiveInspectionPDFTable_Delete]";
            // Delete parameters read DataRowVersion.Original because a row marked deleted keeps
            // only its original values, and asking it for Current throws. The constructor
            // arguments are name, type, size, direction, precision, scale, source column, source
            // version, null mapping, value and three XML schema names; size 0 lets the size come
            // from the value.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ActiveInspectionPDFID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionPDFID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // VarChar parameters with size 0 take their length from the string supplied at run
            // time.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFType", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFType", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFFileName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        	}
		protected override void CreateInsertCommand()
		{
			//Code for Insert command.
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // No ActiveInspectionPDFID parameter is sent, so the procedure receives only the four
            // data columns.
            InsertCommand.CommandText = "[dbo].[ActiveInspectionPDFTable_Insert]";
            // Current version means the values as entered in the new row; a column holding DBNull
            // is sent as SQL NULL.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFType", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFType", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFFileName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        	}
		protected override void CreateUpdateCommand()
		{
			//Code for Update command.
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[ActiveInspectionPDFTable_Update]";
            // Size 4 has no effect on an Int parameter, which has a fixed length.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ActiveInspectionPDFID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionPDFID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Current-version parameters carry the edited values that the procedure writes.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFType", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFType", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PDFFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFFileName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Original-version parameters carry the values as loaded. For example, a PDFType read
            // as "A" and edited to "B" is sent as @PDFType = "B" and @Original_PDFType = "A",
            // which lets the procedure match the row as it was read.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ActiveInspectionPDFID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionPDFID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFType", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFType", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_PDFFileName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PDFFileName", System.Data.DataRowVersion.Original, false, null, "", "", ""));			}

        #region special initialization
        protected override void GetTableStructure()
        {
            // This runs first, using the base connection and form number, and the four getters
            // below then read from the same _table.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // Grid setup is delegated entirely to the table structure held in _table.
            _table.SetDataGrid(_dg);
        }
        #endregion

    }

   
}
