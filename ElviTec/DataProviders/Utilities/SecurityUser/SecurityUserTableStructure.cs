/*
 * Describes the security user table: SQLDataTable builds an empty DataTable named
 * SecurityUserTable with six typed, defaulted columns, the list methods supply one filter, one
 * sort order and two search types, and SetDataGrid adds three visible grid columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.Utilities.SecurityUser
{
	public class SecurityUserTableStructure : BaseTableStructure
	{
		public override DataTable SQLDataTable()
		{
			DataTable _table = new DataTable();
			DataColumn column;

			column = new DataColumn();
			column.ColumnName = "UserID";
			column.DataType = typeof(int);
			// ID columns default to 0 and text columns to an empty string, so a new row starts
			// with no nulls in these columns.
			column.DefaultValue = 0;
			_table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "UserCode";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			_table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "UserName";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			_table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "Password";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			_table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "GroupID";
			column.DataType = typeof(int);
			column.DefaultValue = 0;
			_table.Columns.Add(column);

			// The group's code, which the select joins in for the list grid.
			column = new DataColumn();
			column.ColumnName = "GroupCode";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			_table.Columns.Add(column);

			_table.TableName = "SecurityUserTable";
			return _table;
		}

		#region "ForDatatables.DGV Methods"
		/// <summary>
		/// The single entry is Filters.NoFilter, so the list offers just that one choice.
		/// </summary>
		public override List<string> FilterList()
		{
			List<string> filterList = new List<string>();
			filterList.Add(Filters.NoFilter);
			return filterList;
		}

		/// <summary>
		/// UserCode is the only sort order offered.
		/// </summary>
		public override List<string> SortOrderList()
		{
			List<string> sortOrderList = new List<string>();
			sortOrderList.Add(SortOrders.UserCode);
			return sortOrderList;
		}

		/// <summary>
		/// Two search types, FindFirst then Contains; the list keeps that order.
		/// </summary>
		public override List<string> TypeSearchList()
		{
			List<string> typeSearchList = new List<string>();
			typeSearchList.Add(TypeSearches.FindFirst);
			typeSearchList.Add(TypeSearches.Contains);
			return typeSearchList;
		}
		#endregion

		/// <summary>
		/// UserID and Password are not added either, so the grid shows only code, name and group
		/// code.
		/// </summary>
		public override void SetDataGrid(DataGridView _dg)
		{
			DataColumnProvider columns = new DataColumnProvider();
			// Shows GroupCode, which the select joins in, while GroupID stays hidden.
			_dg.Columns.Add(columns.UserCode(true));
			_dg.Columns.Add(columns.UserName(true));
			_dg.Columns.Add(columns.GroupCode(true));
			columns = null;
		}
	}
}
