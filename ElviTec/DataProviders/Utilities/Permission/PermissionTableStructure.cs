/*
 * Builds a seven-column DataTable named SecurityPermissionTable. It holds a group ID, a permission
 * category, number and name, and the Allowed and ReadOnly flags. The option-list methods return
 * null and the grid method adds nothing, so this class supplies only the table's shape.
 */
using System.Collections.Generic;
using System.Data;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.Utilities.Permission
{
    public class PermissionTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            DataTable table = new DataTable();
            DataColumn col;

            col = new DataColumn();
            col.ColumnName = "PermissionID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "GroupID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PermissionCategory";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PermissionNumber";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PermissionName";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "Allowed";
            col.DataType = typeof(bool);
            // A new permission row defaults to allowed and not read-only.
            col.DefaultValue = true;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ReadOnly";
            col.DataType = typeof(bool);
            col.DefaultValue = false;
            table.Columns.Add(col);

            table.TableName = "SecurityPermissionTable";
            return table;
        }

        public override List<string> FilterList()
        {
            // This returns null, unlike the empty lists that some other structures return, so any
            // caller reading these lists has to handle null.
            return null;
        }
        public override List<string> SortOrderList()
        {
            return null;
        }
        public override List<string> TypeSearchList()
        {
            return null;
        }

        /// <summary>
        /// Adds no column, so the grid's columns stay as they were.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
        }
    }
}
