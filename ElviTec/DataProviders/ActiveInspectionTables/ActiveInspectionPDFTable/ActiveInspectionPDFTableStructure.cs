/*
 * Describes the in-memory table of PDFs attached to an active inspection: six typed columns with
 * default values, no filter, sort or type-search choices, and four of the columns placed in the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;

using System.Windows.Forms;


namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable
{
    /// <summary>
    /// In-memory layout for PDFs attached to an active inspection. Column names must match what the
    /// select procedure returns and what the grid columns bind to.
    /// </summary>
    public class ActiveInspectionPDFTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Returns a new, empty table on each call, so no two callers share one table instance.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            DataTable table = new DataTable();
            DataColumn col;

            col = new DataColumn();
            col.ColumnName = "ActiveInspectionPDFID";
            col.DataType = typeof(int);
            // Both ID columns default to 0, so a newly added row holds a number rather than DBNull
            // before it is saved.
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ActiveInspectionID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PDFDateTime";
            col.DataType = typeof(DateTime);
            // DateTime.Now is read once, when this table is built, so every row added later to the
            // same table defaults to that moment, not to the time the row itself is added.
            col.DefaultValue = DateTime.Now;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PDFType";
            col.DataType = typeof(string);
            // The three text columns default to an empty string, so new rows hold "" instead of
            // DBNull.
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PDFDescription";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PDFFileName";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            table.TableName = "ActiveInspectionPDFTable";
            return table;
        }

        public override List<string> FilterList()
        {
            // All three lists are empty, so this table offers no filter, sort order or type-search
            // choices.
            List<string> lst = new List<string>();
            return lst;
        }
        public override List<string> SortOrderList()
        {
            List<string> lst = new List<string>();
            return lst;
        }
        public override List<string> TypeSearchList()
        {
            List<string> lst = new List<string>();
            return lst;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // Grid columns appear in the order they are added; the two ID columns stay in the
            // table but get no grid column.
            DataColumnProvider columns = new DataColumnProvider();
            _dg.Columns.Add(columns.PDFDateTime(false));
            _dg.Columns.Add(columns.PDFType(false));
            _dg.Columns.Add(columns.PDFDescription(false));
            _dg.Columns.Add(columns.PDFFileName(false));

            columns = null;
        }
    }
}
