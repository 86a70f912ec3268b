/*
 * Describes the table of PDF documents attached to an incident: SQLDataTable builds an empty
 * DataTable named IncidentPDFTable with six typed, defaulted columns, the three list methods
 * return empty filter, sort and search lists, and SetDataGrid adds the visible grid columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.IncidentPDFTable
{
	public class IncidentPDFTableStructure : BaseTableStructure
	{
		public override DataTable SQLDataTable()
		{
			DataTable table = new DataTable();
			DataColumn column;

			column = new DataColumn();
			column.ColumnName = "IncidentPDFID";
			column.DataType = typeof(int);
			column.DefaultValue = 0;
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "IncidentMasterID";
			column.DataType = typeof(int);
			column.DefaultValue = 0;
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PDFDateTime";
			column.DataType = typeof(DateTime);
			// DateTime.Now is read once here, so all rows later added to this table default to
			// that one timestamp rather than their own.
			column.DefaultValue = DateTime.Now;
			table.Columns.Add(column);

			column = new DataColumn();
			// PDFType is a free string column; nothing here limits its values, and it defaults to
			// an empty string.
			column.ColumnName = "PDFType";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PDFDescription";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "PDFFileName";
			column.DataType = typeof(string);
			column.DefaultValue = "";
			table.Columns.Add(column);

			table.TableName = "IncidentPDFTable";
			return table;
		}

		#region "ForDatatables.DGV Methods"
		/// <summary>
		/// A fresh empty list on each call; the sort and search lists below behave the same.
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
		/// Shows date, type, description and file name; the two ID columns are left out of the
		/// grid.
		/// </summary>
		public override void SetDataGrid(DataGridView _dg)
		{
			DataColumnProvider columns = new DataColumnProvider();
			_dg.Columns.Add(columns.PDFDateTime(false));
			_dg.Columns.Add(columns.PDFType(false));
			_dg.Columns.Add(columns.PDFDescription(false));
			_dg.Columns.Add(columns.PDFFileName(false));
			columns = null;
		}
	}
}
