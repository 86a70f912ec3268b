/*
 * Describes an inspection checklist table in memory. SQLDataTable builds a five-column DataTable
 * named InspectionCheckListTable with non-null defaults, and SetDataGrid adds grid columns for
 * three of those fields. The filter, sort-order and type-search lists are all returned empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.InspectionTables.InspectionCheckListTable {
    public class InspectionCheckListTableStructure : BaseTableStructure {
        
		public override DataTable SQLDataTable() {
			DataTable _t = new DataTable();
            DataColumn dc;

            dc = new DataColumn();
            dc.ColumnName = "InspectionCheckListID";
            dc.DataType = typeof(int);
            // Every column gets a DefaultValue, so a row created with NewRow starts with 0 or an
            // empty string instead of DBNull.
            dc.DefaultValue = 0;
            _t.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "IncidentScheduleID";
            dc.DataType = typeof(System.Int32);
            dc.DefaultValue = 0;
            _t.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ItemNumber";
            dc.DataType = typeof(System.Int32);
            dc.DefaultValue = (int)0;
            _t.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ItemDescription";
            dc.DataType = typeof(string);
            dc.DefaultValue = (string)String.Empty;
            _t.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Notes";
            dc.DataType = typeof(string);
            dc.DefaultValue = (string)String.Empty;
            _t.Columns.Add(dc);

            // Each call builds a new DataTable, so callers never share one instance.
            _t.TableName = "InspectionCheckListTable";
			return _t;
		}

		/// <summary>
		/// Returns a new empty list on every call, as do the sort-order and type-search methods
		/// below, so this table offers no entries for any of the three.
		/// </summary>
		public override List<string> FilterList() {
			List<string> _t = new List<string>();
	
			return _t;
		}
		
		public override List<string> SortOrderList() {
			List<string> _t = new List<string>();

			return _t;
		}
		
		public override List<string> TypeSearchList() {
			List<string> _t = new List<string>();

			return _t;
		}
		
		/// <summary>
		/// Adds grid columns for ItemNumber, ItemDescription and Notes only. The two ID columns
		/// stay in the DataTable but get no grid column here.
		/// </summary>
		public override void SetDataGrid(DataGridView _dg) {
			DataColumnProvider _dataColumnProvider = new DataColumnProvider();

            _dg.Columns.Add(_dataColumnProvider.ItemNumber(false));
            _dg.Columns.Add(_dataColumnProvider.ItemDescription(false));
            _dg.Columns.Add(_dataColumnProvider.Notes(false)); 

			_dataColumnProvider = null;
		}
	}	
}
