/*
 * Defines the in-memory shape of incident recommendation rows and how they appear in a grid.
 * SQLDataTable returns a new typed DataTable of fourteen columns, and every column except the
 * completion time has a non-null default. SetDataGrid adds five DataColumnProvider columns
 * covering name, phones and recommendation text. The filter, sort-order and search-type lists are
 * all empty, so this structure offers no browse choices.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable
{
    public class IncidentRecommendationTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Each call builds a new table, so callers never share columns. The dc variable is reused,
        /// but it always points at a newly created column before each Add.
        /// </summary>
        public override DataTable SQLDataTable() {
            DataTable table = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "IncidentRecommendationID";
            dc.DataType = typeof(int);
            // Integer columns default to 0, so a row made with NewRow reads 0 until a real key or
            // ID is written.
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "IncidentMasterID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "RecommendationDateTime";
            dc.DataType = typeof(System.DateTime);
            // DateTime.Now is read once, when this method runs, and stored as a fixed default.
            // Every row added to this table later gets that same time, not the moment the row
            // itself was created.
            dc.DefaultValue = System.DateTime.Now;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "Completed";
            dc.DataType = typeof(bool);
            dc.DefaultValue = false;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "CompletedDateTime";
            dc.DataType = typeof(System.DateTime);
            // Unlike RecommendationDateTime, the completion time gets no current-time default.
            dc.DefaultValue = null;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "EmployeeID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "JobTitleID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "FirstName";
            dc.DataType = typeof(string);
            // Text columns default to an empty string rather than DBNull, so unfilled fields read
            // as blank text.
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "LastName";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "WorkPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "CellPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "Email";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "JobTitleCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "IncidentRecommendation";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            table.TableName = "IncidentRecommendationTable";
            return table;
        }

        /// <summary>
        /// The empty list gives no filter options; the sort-order and search-type lists below are
        /// empty in the same way.
        /// </summary>
        public override List<string> FilterList() {
            List<string> l = new List<string>();
            return l;
        }

        public override List<string> SortOrderList() {
            List<string> l = new List<string>();
            return l;
        }

        public override List<string> TypeSearchList() {
            List<string> l = new List<string>();
            return l;
        }

        /// <summary>
        /// Shows only five of the table's fourteen columns, in this order, and every column is
        /// requested with false.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg) {
            DataColumnProvider p = new DataColumnProvider();
            _dg.Columns.Add(p.LastName(false));
            _dg.Columns.Add(p.FirstName(false));
            _dg.Columns.Add(p.WorkPhone(false));
            _dg.Columns.Add(p.CellPhone(false));
            _dg.Columns.Add(p.IncidentRecommendation(false));
            // Clearing p only drops the local reference; the columns already added stay in the
            // grid.
            p = null;
        }
    }
}
