/*
 * Defines security group rows and their browse options. SQLDataTable returns a new three-column
 * DataTable of ID, code and description. The lists offer one no-filter option, sorting by group
 * code only, and find-first or contains searching. SetDataGrid shows the code and description
 * through DataColumnProvider.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.Utilities.SecurityGroup
{
    public class SecurityGroupTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable() {
            DataTable table = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "GroupID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "GroupCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "GroupDescription";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            table.TableName = "SecurityGroupTable";
            return table;
        }

        public override List<string> FilterList() {
            List<string> l = new List<string>();
            // The list has a single no-filter entry, so the filter choice offers nothing to narrow
            // the list.
            l.Add(Filters.NoFilter);
            return l;
        }

        public override List<string> SortOrderList() {
            List<string> l = new List<string>();
            l.Add(SortOrders.GroupCode);
            return l;
        }

        public override List<string> TypeSearchList() {
            List<string> l = new List<string>();
            // Two search types are listed, with find-first first.
            l.Add(TypeSearches.FindFirst);
            l.Add(TypeSearches.Contains);
            return l;
        }

        public override void SetDataGrid(DataGridView _dg) {
            DataColumnProvider p = new DataColumnProvider();
            // GroupCode is the only column in this grid built with a true argument; the
            // description uses false.
            _dg.Columns.Add(p.GroupCode(true));
            _dg.Columns.Add(p.GroupDescription(false));
            p = null;
        }
    }
}
