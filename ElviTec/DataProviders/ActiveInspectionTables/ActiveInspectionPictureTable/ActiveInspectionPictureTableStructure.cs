/*
 * Describes the table that holds pictures attached to an active inspection: SQLDataTable builds an
 * empty in-memory DataTable with five typed, defaulted columns, the three list methods give empty
 * filter, sort and search choices, and SetDataGrid adds the visible grid columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPictureTable
{
	public class ActiveInspectionPictureTableStructure : BaseTableStructure
	{
		public override DataTable SQLDataTable()
		{
			DataTable table = new DataTable();
			DataColumn column;

			column = new DataColumn();
			column.ColumnName = "ActiveInspectionPictureID";
			column.DataType = typeof(int);
			column.DefaultValue = 0;
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "ActiveInspectionID";
			column.DataType = typeof(int);
			column.DefaultValue = 0;
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PictureDateTime";
			column.DataType = typeof(DateTime);
			// DefaultValue is the single DateTime captured when SQLDataTable runs, so every row
			// added to this table later gets that same moment, not its own creation time.
			column.DefaultValue = DateTime.Now;
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PictureDescription";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PictureFileName";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			table.Columns.Add(column);

			table.TableName = "ActiveInspectionPictureTable";
			return table;
		}

		#region "ForDatatables.DGV Methods"
		/// <summary>
		/// Returns a new empty list on each call, as do the sort and search lists below.
		/// </summary>
		public override List<string> FilterList()
		{
			List<string> filterList = new List<string>();
			return filterList;
		}

		public override List<string> SortOrderList()
		{
			List<string> sortOrderList = new List<string>();
			return sortOrderList;
		}

		public override List<string> TypeSearchList()
		{
			List<string> typeSearchList = new List<string>();
			return typeSearchList;
		}
		#endregion

		/// <summary>
		/// Adds only the date, description and file name columns; the two ID columns stay out of
		/// the grid.
		/// </summary>
		public override void SetDataGrid(DataGridView _dg)
		{
			DataColumnProvider columns = new DataColumnProvider();
			_dg.Columns.Add(columns.PictureDateTime(false));
			_dg.Columns.Add(columns.PictureDescription(false));
			_dg.Columns.Add(columns.PictureFileName(false));
			columns = null;
		}
	}
}
