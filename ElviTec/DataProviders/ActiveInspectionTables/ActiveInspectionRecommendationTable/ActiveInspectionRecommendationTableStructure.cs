/*
 * Describes the in-memory shape of active inspection recommendation rows and how they show in a
 * grid. SQLDataTable builds a fresh twelve-column DataTable on each call. The three list methods
 * each return a new empty list. SetDataGrid adds five display columns to a caller's DataGridView.
 * Nothing is kept between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionRecommendationTable
{
    public class ActiveInspectionRecommendationTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            #region SQLDataTable: Check that proper number of "table.column.add" statements are used
            // number of "table.column.add" statements must match number of fields in the
            // table being structured
            #endregion

            DataTable _table = new DataTable();
            // One DataColumn variable is reused: each block assigns a new instance before setting
            // it up, so no column object is added twice.
            DataColumn _column;

            _column = new DataColumn();
            _column.ColumnName = "ActiveInspectionRecommendationID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "ActiveInspectionID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "RecommendationDateTime";
            _column.DataType = typeof(DateTime);
            // DateTime.Now is read once, when SQLDataTable runs, so every row later added to this
            // table defaults to that same moment; a table built at 9:00 gives a row added at 9:30
            // a RecommendationDateTime of 9:00.
            _column.DefaultValue = DateTime.Now;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "Completed";
            _column.DataType = typeof(bool);
            _column.DefaultValue = false;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "CompletedDateTime";
            _column.DataType = typeof(DateTime);
            _column.DefaultValue = null;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "EmployeeID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            // FirstName through Email are text columns defaulting to an empty string, so a new row
            // holds "" rather than DBNull in them.
            _column.ColumnName = "FirstName";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "LastName";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "WorkPhone";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "CellPhone";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "Email";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "ActiveInspectionRecommendation";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _table.TableName = "ActiveInspectionRecommendationTable";

            return _table;
        }

        public override List<string> FilterList()
        {
            // No filters, sort orders or type searches are offered; each of these three methods
            // returns an empty list rather than null.
            List<string> _filters = new List<string>();
            return _filters;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sortOrders = new List<string>();
            return _sortOrders;
        }

        public override List<string> TypeSearchList()
        {
            List<string> _typeSearch = new List<string>();
            return _typeSearch;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // Only five of the twelve table columns get a grid column, all created with false; the
            // ID, date, Completed and Email columns stay in the DataTable but are not shown.
            DataColumnProvider _col = new DataColumnProvider();

            _dg.Columns.Add(_col.LastName(false));
            _dg.Columns.Add(_col.FirstName(false));
            _dg.Columns.Add(_col.WorkPhone(false));
            _dg.Columns.Add(_col.CellPhone(false));
            _dg.Columns.Add(_col.ActiveInspectionRecommendation(false));
            _col = null;

        }
    }
}
