/*
 * Configures the data provider for employee training rows: the SpecialInitialization handler names
 * TrainingScheduleID as both code and key field, the constructor supplies the select-command
 * object, and table layout, list choices and grid columns all come from one
 * EmployeeTrainingTableStructure instance.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core;

namespace ElviTec.DataProviders.MasterTables.EmployeeTrainingTable
{
	public class EmployeeTrainingFormDataProvider : Core.DataProvider.FormDataProvider
	{
		private EmployeeTrainingTableStructure _table = new EmployeeTrainingTableStructure();

		#region "FormDataProvider Methods"
		private void EmployeeTrainingFormDataProvider_SpecialInitialization(object sender, EventArgs e)
		{
			PrimaryCodeFieldName = "TrainingScheduleID";
			PrimaryKeyFieldName = "TrainingScheduleID";
		}

		public EmployeeTrainingFormDataProvider()
		{
			SpecialInitialization += EmployeeTrainingFormDataProvider_SpecialInitialization;
			selectCommandProvider = new EmployeeTrainingSelectCommand();
		}

		protected override void CreateDeleteCommand()
		{
		}

		protected override void CreateInsertCommand()
		{
		}

		protected override void CreateUpdateCommand()
		{
		}

		/// <summary>
		/// Initializes the structure with the connection and form number before reading its layout
		/// and lists.
		/// </summary>
		protected override void GetTableStructure()
		{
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
		#endregion
	}
}
