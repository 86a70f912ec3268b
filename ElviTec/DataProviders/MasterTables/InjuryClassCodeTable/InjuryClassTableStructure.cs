/*
 * Defines the in-memory table for injury class codes and how it appears in a lookup grid.
 * SQLDataTable builds a new three-column DataTable on each call. The list methods offer one
 * filter, one sort order on InjuryClassCode, and the FindFirst and Contains searches. SetDataGrid
 * shows the code and its OSHA300Class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.InjuryClassCodeTable
{
    public class InjuryClassTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            #region SQLDataTable: Check that proper number of "table.column.add" statements are used
            // number of "table.column.add" statements must match number of fields in the
            // table being structured
            #endregion

            DataTable _table = new DataTable();
            DataColumn _column;

            // InjuryClassID integer
            _column = new DataColumn();
            _column.ColumnName = "InjuryClassID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            // InjuryClassCode
            _column = new DataColumn();
            _column.ColumnName = "InjuryClassCode";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            // OSHA300Class
            _column = new DataColumn();
            _column.ColumnName = "OSHA300Class";
            _column.DataType = typeof(string);
            // Unlike the other text column, this one has a non-empty default, so a new row starts
            // with "OTHER RECORDABLE CASES" until set.
            _column.DefaultValue = "OTHER RECORDABLE CASES";
            _table.Columns.Add(_column);

            // DataTable TableName Assignment
            _table.TableName = "InjuryClassCodeTable";

            return _table;
        }

        public override List<string> FilterList()
        {
            List<string> _filters = new List<string>();
            _filters.Add(Filters.NoFilter);
            return _filters;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sortOrders = new List<string>();
            // The one sort order names the code column, not the integer InjuryClassID.
            _sortOrders.Add(SortOrders.InjuryClassCode);
            return _sortOrders;
        }

        public override List<string> TypeSearchList()
        {
            #region TypeSearchList - Standard set found in all ListBoxes not filtered by type
            // Type Search List is a standard element in all listboxes not filtered by Type.
            List<string> _typeSearch = new List<string>();
            // Returns exactly two entries, FindFirst then Contains, in that order.
            _typeSearch.Add(TypeSearches.FindFirst);
            _typeSearch.Add(TypeSearches.Contains);
            return _typeSearch;
            #endregion
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider _col = new DataColumnProvider();

            // InjuryClassCode is the only grid column created with true, and it is the field of
            // the single sort order; InjuryClassID is kept in the table but not shown.
            _dg.Columns.Add(_col.InjuryClassCode(true));
            _dg.Columns.Add(_col.OSHA300Class(false));
            _col = null;
        }
    }
}
