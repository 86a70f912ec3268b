/*
 * Configures data access for recommendation rows of an active inspection. The constructor hooks
 * the base class's SpecialInitialization event, which names ActiveInspectionRecommendationID as
 * both code and key field, and supplies the select-command object. The three Create*Command
 * overrides point the base class's delete, insert and update commands at stored procedures and map
 * each parameter to a DataTable column and row version, so an adapter update can fill them from
 * each changed row. GetTableStructure and SetDataGrid forward to a single
 * ActiveInspectionRecommendationTableStructure instance for the column layout, list choices and
 * grid columns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionRecommendationTable
{
	public class ActiveInspectionRecommendationFormDataProvider : Core.DataProvider.FormDataProvider
	{
		/// <summary>
		/// Holds the one structure object that both GetTableStructure and SetDataGrid read from,
		/// created along with the provider.
		/// </summary>
		private ActiveInspectionRecommendationTableStructure _table = new ActiveInspectionRecommendationTableStructure();

		#region "FormDataProvider Methods"
		/// <summary>
		/// Runs when the base raises SpecialInitialization; both names point at the same ID column.
		/// </summary>
		private void ActiveInspectionRecommendationFormDataProvider_SpecialInitialization(object sender, EventArgs e)
		{
			PrimaryCodeFieldName = "ActiveInspectionRecommendationID";
			PrimaryKeyFieldName = "ActiveInspectionRecommendationID";
		}

		public ActiveInspectionRecommendationFormDataProvider()
		{
			SpecialInitialization += ActiveInspectionRecommendationFormDataProvider_SpecialInitialization;
			// Assigns the provider of the select side; delete, insert and update are built by the
			// overrides below.
			selectCommandProvider = new ActiveInspectionRecommendationSelectCommand();
		}

		/// <summary>
		/// Each parameter reads its column's Original row version, the value as loaded or last
		/// accepted, so the stored procedure receives the row as it was before any edits; the
		/// recommendation text column is not among them.
		/// </summary>
		protected override void CreateDeleteCommand()
		{
			DeleteCommand.CommandType = CommandType.StoredProcedure;
			DeleteCommand.CommandText = "[dbo].[ActiveInspectionRecommendationTable_Delete]";

			// The ID is passed by its original value, so a key edited in memory still addresses
			// the row as it was read.
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionRecommendationID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionRecommendationID", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
		}

		/// <summary>
		/// Passes the current value of every column except ActiveInspectionRecommendationID, so the
		/// insert procedure gets no key value from the row.
		/// </summary>
		protected override void CreateInsertCommand()
		{
			InsertCommand.CommandType = CommandType.StoredProcedure;
			InsertCommand.CommandText = "[dbo].[ActiveInspectionRecommendationTable_Insert]";

			InsertCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
			// Size 0 leaves the length to be inferred from the value when the parameter is filled.
			InsertCommand.Parameters.Add(new SqlParameter("@ActiveInspectionRecommendation", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionRecommendation", DataRowVersion.Current, false, null, "", "", ""));
		}

		/// <summary>
		/// Sends seven current values, key included, then six Original values covering every column
		/// except the recommendation text, so the procedure can see both the edited row and the row
		/// as it was read.
		/// </summary>
		protected override void CreateUpdateCommand()
		{
			UpdateCommand.CommandType = CommandType.StoredProcedure;
			UpdateCommand.CommandText = "[dbo].[ActiveInspectionRecommendationTable_Update]";

			UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionRecommendationID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "ActiveInspectionRecommendationID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionRecommendation", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionRecommendation", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionRecommendationID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionRecommendationID", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ActiveInspectionID", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_RecommendationDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "RecommendationDateTime", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_Completed", SqlDbType.Bit, 0, ParameterDirection.Input, 0, 0, "Completed", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompletedDateTime", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "CompletedDateTime", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
		}

		/// <summary>
		/// Passes the connection and form number to the structure first, then copies its DataTable
		/// layout and three list choices into the base class's properties.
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
		/// Leaves the grid columns entirely to the structure class.
		/// </summary>
		public override void SetDataGrid(DataGridView _dg)
		{
			_table.SetDataGrid(_dg);
		}
		#endregion
	}
}
