/*
 * Lookup provider shared by the department and job title code tables, which chooses its names by
 * form number. The constructor subscribes to SpecialInitialization and sets a BasicSelectCommand
 * as selectCommandProvider. When the base initializes, the handler picks a root name, and the
 * Create overrides build each stored-procedure name from it as "dbo." plus the root plus the
 * action. Table layout, grid setup and the filter, sort and search lists come from a
 * BasicTableStructure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;
using ListBoxDataProvider = ElviTec.Core.DataProvider.ListBoxDataProvider;

namespace ElviTec.DataProviders.MasterTables.BasicTable
{
	/// <summary>
	/// Summary description for BasicListBoxClass.
	/// </summary>
	public class BasicListBoxDataProvider : ListBoxDataProvider
	{
		private string _id;
		private string _code;
		private string _tableName;
		private string _rootName;
		
		private BasicTableStructure _table = new BasicTableStructure();

		public BasicListBoxDataProvider()
		{
			SpecialInitialization += new EventHandler(BasicListBoxClass_SpecialInitialization);

			selectCommandProvider = new BasicSelectCommand();
		}

		/// <summary>
		/// Runs inside InitializeLookupDataProvider before any command is built. For
		/// DepartmentCodeMaintenance the root is "Department", which gives DepartmentCodeTable,
		/// DepartmentCode and DepartmentID. Any other form number leaves _rootName unchanged; on a
		/// first call that value is null and yields "CodeTable", "Code" and "ID".
		/// </summary>
		private void BasicListBoxClass_SpecialInitialization(object sender, EventArgs e)
		{
			switch (FormNumber)
			{
                case FormNumbers.DepartmentCodeMaintenance:
					_rootName = "Department";
					BrowseFormTitle = FormNames.DepartmentCodeForm;
					break;
                case FormNumbers.JobTitleCodeMaintenance:
					_rootName = "JobTitle";
					BrowseFormTitle = FormNames.JobTitleCodeForm;
					break;
			}

			_tableName = _rootName + "CodeTable";
			_code = _rootName + "Code";
			_id = _rootName + "ID";

			selectCommandProvider.RootName = _rootName;
			PrimaryCodeFieldName = _code;
			PrimaryKeyFieldName = _id;
		}

		public override void SetDataGrid(DataGridView _dg)
		{
			_table.SetDataGrid(_dg);
		}

		/// <summary>
		/// Assigns SqlDataTable, which the base then binds to BindSource, so this must run before
		/// that binding. The structure is initialized with the same connection and form number.
		/// </summary>
		protected override void GetTableStructure()
		{
			_table.InitializeTableStructure(PririRixConnection, FormNumber);
			SqlDataTable = _table.SQLDataTable();
			FilterList = _table.FilterList();
			SortOrderList = _table.SortOrderList();
			TypeSearchList = _table.TypeSearchList();
		}

		protected override void CreateFirstCommand()
		{
			FirstCommand.CommandType = CommandType.StoredProcedure;
			FirstCommand.CommandText = "dbo." + _rootName + "FirstRecord";
		}
		protected override void CreateIDLookupCommand()
		{
			IdCommand.CommandType = CommandType.StoredProcedure;
			IdCommand.CommandText = "dbo." + _rootName + "IDLookup";
			IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
		}
		protected override void CreateInsertFromLookupCommand()
		{
			InsertCommand.CommandType = CommandType.StoredProcedure;
			InsertCommand.CommandText = "dbo." + _rootName + "InsertFromLookup";
			InsertCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
		}
		protected override void CreateLastCommand()
		{
			LastCommand.CommandType = CommandType.StoredProcedure;
			LastCommand.CommandText = "dbo." + _rootName + "LastRecord";
		}
		protected override void CreateNextCommand()
		{
			NextCommand.CommandType = CommandType.StoredProcedure;
			NextCommand.CommandText = "dbo." + _rootName + "NextRecord";
			NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
		}
		protected override void CreatePreviousCommand()
		{
			PreviousCommand.CommandType = CommandType.StoredProcedure;
			PreviousCommand.CommandText = "dbo." + _rootName + "PreviousRecord";
			PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
		}
		protected override void CreateTypingCommand()
		{
			TypingCommand.CommandType = CommandType.StoredProcedure;
			TypingCommand.CommandText = "dbo." + _rootName + "TypingRecord";
			TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
		}
		protected override void CreateUnknownCommand()
		{
			UnknownCommand.CommandType = CommandType.StoredProcedure;
			UnknownCommand.CommandText = "dbo." + _rootName + "UnknownRecord";
		}
		protected override void CreateValidateCommand()
		{
			ValidateCommand.CommandType = CommandType.StoredProcedure;
			ValidateCommand.CommandText = "dbo." + _rootName + "ValidateRecord";
			ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
		}
	}
}
