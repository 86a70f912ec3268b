/*
 * Supplies a form data provider for checklist rows: the constructor registers a handler that names
 * InspectionCheckListID as both code and key column, and hands row selection to a separate
 * select-command object. The delete, insert and update overrides map stored-procedure parameters
 * onto DataRow columns, and one table-structure object serves both the column setup and the grid
 * layout.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace ElviTec.DataProviders.InspectionTables.InspectionCheckListTable
{
	public class InspectionCheckListFormDataProvider : Core.DataProvider.FormDataProvider
	{
		/// <summary>
		/// One structure object per provider; GetTableStructure initializes it and SetDataGrid
		/// reuses the same instance, so the grid matches the loaded structure.
		/// </summary>
		InspectionCheckListTableStructure _table = new InspectionCheckListTableStructure();
		
		#region * Constructor

		public InspectionCheckListFormDataProvider()
		{	SpecialInitialization += new EventHandler(InspectionCheckListFormDataProvider_SpecialInitialization);
						
            // Selecting rows goes through this provider object rather than a command built here.
            selectCommandProvider = new InspectionCheckListSelectCommand();
        }	
		#endregion
			
		#region * Special Initialization for creating code/key variables

		/// <summary>
		/// Runs when the base raises SpecialInitialization; one column serves as both the code
		/// field and the key field.
		/// </summary>
		void InspectionCheckListFormDataProvider_SpecialInitialization(object sender, EventArgs e)
		{
			PrimaryCodeFieldName = "InspectionCheckListID";
			PrimaryKeyFieldName = "InspectionCheckListID";
		}
		#endregion		
			
		#region * Delete, Insert and Update commands

		/// <summary>
		/// Every parameter takes the row's Original version, the values as loaded or last accepted,
		/// so a row edited before deletion is still identified by its pre-edit values.
		/// </summary>
		protected override void CreateDeleteCommand()
		{
			DeleteCommand.CommandType = CommandType.StoredProcedure;
			DeleteCommand.CommandText = "[dbo].[InspectionCheckListTable_Delete]";
			DeleteCommand.Parameters.Add(
				new SqlParameter("@Original_InspectionCheckListID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InspectionCheckListID", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(
				new SqlParameter("@Original_InspectionScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InspectionScheduleID", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(
				new SqlParameter("@Original_ItemNumber", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ItemNumber", DataRowVersion.Original, false, null, "", "", ""));
			DeleteCommand.Parameters.Add(
				new SqlParameter("@Original_ItemDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ItemDescription", DataRowVersion.Original, false, null, "", "", ""));
		}
		/// <summary>
		/// Insert sends only Current values and no InspectionCheckListID, so the new row's ID does
		/// not come from this command; Notes is included here.
		/// </summary>
		protected override void CreateInsertCommand()
		{
			InsertCommand.CommandType = CommandType.StoredProcedure;
			InsertCommand.CommandText = "[dbo].[InspectionCheckListTable_Insert]";
			InsertCommand.Parameters.Add(new SqlParameter("@InspectionScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InspectionScheduleID", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@ItemNumber", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ItemNumber", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@ItemDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ItemDescription", DataRowVersion.Current, false, null, "", "", ""));
			InsertCommand.Parameters.Add(new SqlParameter("@Notes", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Notes", DataRowVersion.Current, false, null, "", "", ""));
		}
		protected override void CreateUpdateCommand()
		{
			UpdateCommand.CommandType = CommandType.StoredProcedure;
			UpdateCommand.CommandText = "[dbo].[InspectionCheckListTable_Update]";
			UpdateCommand.Parameters.Add(
				new SqlParameter("@InspectionCheckListID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "InspectionCheckListID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@InspectionScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InspectionScheduleID", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@ItemNumber", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ItemNumber", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@ItemDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ItemDescription", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@Notes", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "Notes", DataRowVersion.Current, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@Original_InspectionCheckListID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InspectionCheckListID", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@Original_InspectionScheduleID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InspectionScheduleID", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@Original_ItemNumber", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ItemNumber", DataRowVersion.Original, false, null, "", "", ""));
			UpdateCommand.Parameters.Add(
				new SqlParameter("@Original_ItemDescription", SqlDbType.VarChar, 0, ParameterDirection.Input, 0, 0, "ItemDescription", DataRowVersion.Original, false, null, "", "", ""));
		}
		
		#endregion
		
		#region * GetTableStructure

		/// <summary>
		/// Initialization with the connection and form number comes first; the table, filter, sort
		/// and type-search lists are then read from the same structure object.
		/// </summary>
		protected override void GetTableStructure()
		{	_table.InitializeTableStructure(PririRixConnection, FormNumber);
			SqlDataTable = _table.SQLDataTable();
			FilterList = _table.FilterList();
			SortOrderList = _table.SortOrderList();
			TypeSearchList = _table.TypeSearchList();
		}
		#endregion
	
		#region * SetDataGrid

		/// <summary>
		/// Grid layout is delegated to the shared structure object.
		/// </summary>
		public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
		{	_table.SetDataGrid(_dg);
			
		}
		#endregion

	}
}
