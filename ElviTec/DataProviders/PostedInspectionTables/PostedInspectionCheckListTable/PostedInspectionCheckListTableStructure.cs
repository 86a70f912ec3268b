/*
 * Describes the posted inspection checklist table for its form: the six typed columns of an empty
 * DataTable, three search lists, and the grid columns shown to the user. Each method builds and
 * returns fresh objects or fills the grid passed in, and none of them reads the form number or
 * connection stored by InitializeTableStructure, so they can be called in any order and more than
 * once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;


namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionCheckListTable
{
    public class PostedInspectionCheckListTableStructure : BaseTableStructure
    {
        #region Abstract Virtual Methods

        /// <summary>
        /// Builds an empty table with defaults so a new checklist row starts at zero ids, empty
        /// text and Passed set to true.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            DataTable local_Table = new DataTable();
            // One variable is reused, but a new DataColumn is created before each column because a
            // column can belong to only one table, and adding the same instance twice throws.
            DataColumn local_Column = new DataColumn();

            local_Column.ColumnName = "PostedInspectionCheckListID";
            // Type.GetType with a core type's full name gives the same type as typeof(int), so
            // this column holds Int32 values.
            local_Column.DataType = Type.GetType("System.Int32");
            local_Column.DefaultValue = 0;
            local_Table.Columns.Add(local_Column);

            local_Column = new DataColumn();
            local_Column.ColumnName = "PostedInspectionID";
            local_Column.DataType = Type.GetType("System.Int32");
            local_Column.DefaultValue = 0;
            local_Table.Columns.Add(local_Column);

            local_Column = new DataColumn();
            local_Column.ColumnName = "ItemNumber";
            local_Column.DataType = Type.GetType("System.Int32");
            local_Column.DefaultValue = 0;
            local_Table.Columns.Add(local_Column);

            local_Column = new DataColumn();
            local_Column.ColumnName = "ItemDescription";
            local_Column.DataType = Type.GetType("System.String");
            local_Column.DefaultValue = "";
            local_Table.Columns.Add(local_Column);

            local_Column = new DataColumn();
            local_Column.ColumnName = "Passed";
            local_Column.DataType = Type.GetType("System.Boolean");
            local_Column.DefaultValue = true;
            local_Table.Columns.Add(local_Column);

            local_Column = new DataColumn();
            local_Column.ColumnName = "Notes";
            local_Column.DataType = Type.GetType("System.String");
            local_Column.DefaultValue = "";
            local_Table.Columns.Add(local_Column);

            // Setting the name after the columns are added does not change the schema; it only
            // labels the table.
            local_Table.TableName = "PostedInspectionCheckListTable";

            return (local_Table);
        }

        /// <summary>
        /// This table offers no filter, sort or type-search choices, so each list comes back empty.
        /// </summary>
        public override List<string> FilterList()
        {
            // A new list is returned on each call, so a caller that adds entries does not change
            // what later calls return.
            List<string> localList = new List<string>();

            return localList;
        }

        public override List<string> SortOrderList()
        {
            List<string> localList = new List<string>();

            return localList;
        }

        public override List<string> TypeSearchList()
        {
            List<string> localList = new List<string>();

            return localList;
        }

        /// <summary>
        /// Only the item number, description, pass flag and notes are shown; the two id columns
        /// stay hidden from the grid.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            // Columns are added in this order, so they appear left to right as item number,
            // description, pass flag and notes.
            DataColumnProvider local_dc = new DataColumnProvider();

            _dg.Columns.Add(local_dc.ItemNumber(false));
            _dg.Columns.Add(local_dc.ItemDescription(false));
            _dg.Columns.Add(local_dc.Passed(false));
            _dg.Columns.Add(local_dc.Notes(false));

        }

        #endregion
    }
}
