/*
 * Defines the in-memory shape of an active inspection's checklist rows: a six-column DataTable
 * whose columns are typed and given defaults, so a newly added row starts as a passed item with
 * number 0 and empty text. The filter, sort and type-search lists are all empty, so callers get no
 * choices from this structure. The grid shows four of the six columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable
{
    public class ActiveInspectionCheckListTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            var t = new DataTable();

            var c1 = new DataColumn();
            c1.ColumnName = "ActiveInspectionCheckListID";
            c1.DataType = typeof(int);
            c1.DefaultValue = 0;
            t.Columns.Add(c1);

            var c2 = new DataColumn();
            c2.ColumnName = "ActiveInspectionID";
            c2.DataType = typeof(int);
            c2.DefaultValue = 0;
            t.Columns.Add(c2);

            var c3 = new DataColumn();
            c3.ColumnName = "ItemNumber";
            c3.DataType = typeof(int);
            c3.DefaultValue = 0;
            t.Columns.Add(c3);

            var c4 = new DataColumn();
            c4.ColumnName = "ItemDescription";
            c4.DataType = typeof(string);
            c4.DefaultValue = "";
            t.Columns.Add(c4);

            // Each new checklist row counts as passed until someone clears this flag.
            var c5 = new DataColumn();
            c5.ColumnName = "Passed";
            c5.DataType = typeof(bool);
            c5.DefaultValue = true;
            t.Columns.Add(c5);

            var c6 = new DataColumn();
            c6.ColumnName = "Notes";
            c6.DataType = typeof(string);
            c6.DefaultValue = "";
            t.Columns.Add(c6);

            // This name is the one callers see on the returned table, so anything that looks the
            // table up by name depends on it.
            t.TableName = "ActiveInspectionCheckListTable";
            return t;
        }

        public override List<string> FilterList()
        {
            var filterList = new List<string>();
            return filterList;
        }

        public override List<string> SortOrderList()
        {
            var sortOrderList = new List<string>();
            return sortOrderList;
        }

        public override List<string> TypeSearchList()
        {
            var typeSearchList = new List<string>();
            return typeSearchList;
        }

        /// <summary>
        /// The two ID columns stay in the DataTable but get no grid column, so users see and edit
        /// only the item number, description, pass flag and notes.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            var c = new DataColumnProvider();

            _dg.Columns.Add(c.ItemNumber(false));
            _dg.Columns.Add(c.ItemDescription(false));
            _dg.Columns.Add(c.Passed(false));
            _dg.Columns.Add(c.Notes(false));
        }
    }
}
