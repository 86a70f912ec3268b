/*
 * Configures data access for PDF rows of a posted inspection. The constructor hooks
 * SpecialInitialization, which names PostedInspectionPDFID as both code and key field, and
 * supplies the select-command object. The Create*Command overrides bind the base class's delete,
 * insert and update commands to stored procedures, mapping each parameter to a DataTable column
 * and a row version so an adapter can fill them from each changed row. GetTableStructure and
 * SetDataGrid forward to one PostedInspectionPDFTableStructure instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPDFTable
{
	public class PostedInspectionPDFFormDataProvider : Core.DataProvider.FormDataProvider
	{
		/// <summary>
		/// The one structure instance read by both GetTableStructure and SetDataGrid.
		/// </summary>
		private PostedInspectionPDFTableStructure _table = new PostedInspectionPDFTableStructure();

		#region "FormDataProvider Methods"
		/// <summary>
		/// Runs when the base raises SpecialInitialization; key and code are the same ID column.
		/// </summary>
		private void PostedInspectionPDFFormDataProvider_SpecialInitialization(object sender, EventArgs e)
		{
			PrimaryCodeFieldName = "PostedInspectionPDFID";
			PrimaryKeyFieldName = "PostedInspectionPDFID";
		}

		public PostedInspectionPDFFormDataProvider()
		{
			SpecialInitialization += PostedInspectionPDFFormDataProvider_SpecialInitialization;
			selectCommandProvider = new PostedInspectionPDFSelectCommand();
		}

		/// <summary>
		/// Sends the Original version of all six columns, the values as loaded or last accepted, so
		/// the procedure sees the row as it was before edits, even one whose ID was changed in
		/// memory.
		/// </summary>
		protected override void CreateDeleteCommand()
		{
			DeleteCommand.CommandType = CommandType.StoredProcedure;
			DeleteCommand.CommandText = "[dbo].[PostedInspectionPDFTable_Delete]";

			DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionPDFID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionPDFID", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Original, false, null, "", "", ""));
		}

		/// <summary>
		/// Sends current values for the five data columns and no PostedInspectionPDFID, so the
		/// insert procedure gets no key from the row.
		/// </summary>
		protected override void CreateInsertCommand()
		{
			InsertCommand.CommandType = CommandType.StoredProcedure;
			InsertCommand.CommandText = "[dbo].[PostedInspectionPDFTable_Insert]";

			InsertCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Current, false, null, "", "", ""));
			// VarChar with size 0: the length is inferred from each value when it is assigned.
			InsertCommand.Parameters.Add(new SqlParameter("@PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Current, false, null, "", "", ""));
		}

		/// <summary>
		/// Twelve parameters in two halves: the six columns' current values first, then the same
		/// six as Original values, so the procedure receives the edited row and the row as it was
		/// read.
		/// </summary>
		protected override void CreateUpdateCommand()
		{
			UpdateCommand.CommandType = CommandType.StoredProcedure;
			UpdateCommand.CommandText = "[dbo].[PostedInspectionPDFTable_Update]";

			UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionPDFID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "PostedInspectionPDFID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Current, false, null, "", "", ""));
			// Carries the key as it was read, which can differ from the current key above if it
			// was edited in memory.
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionPDFID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionPDFID", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostedInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "PostedInspectionID", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PDFDateTime", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFType", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFType", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFDescription", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_PDFFileName", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "PDFFileName", DataRowVersion.Original, false, null, "", "", ""));
		}

		/// <summary>
		/// Initializes the structure with the connection and form number, then copies its DataTable
		/// layout and its filter, sort and search lists into the base properties.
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
		/// Grid columns come entirely from the structure class.
		/// </summary>
		public override void SetDataGrid(DataGridView _dg)
		{
			_table.SetDataGrid(_dg);
		}
		#endregion
	}
}
