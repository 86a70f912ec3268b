/*
 * Defines the DataTable for posted-inspection pictures and the grid columns that display it.
 * SQLDataTable builds five columns under the name PostedInspectionPictureTable: two integer IDs, a
 * timestamp and two strings. The filter, sort and search lists are all empty. SetDataGrid adds
 * three display columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;

using System.Windows.Forms;


namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPictureTable
{
    public class PostedInspectionPictureTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            DataTable table = new DataTable();
            DataColumn col;

            col = new DataColumn();
            col.ColumnName = "PostedInspectionPictureID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PostedInspectionID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PictureDateTime";
            col.DataType = typeof(DateTime);
            // Evaluated once per call to SQLDataTable, so rows added later still default to the
            // time the table was created, not the time each row was added.
            col.DefaultValue = DateTime.Now;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PictureDescription";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "PictureFileName";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            table.TableName = "PostedInspectionPictureTable";
            return table;
        }

        /// <summary>
        /// These are empty, non-null lists, so the picture table offers no filter, sort-order or
        /// type-search choices.
        /// </summary>
        public override List<string> FilterList()
        {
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
            DataColumnProvider columns = new DataColumnProvider();

            // The two ID columns are not added, so the grid shows only the picture date,
            // description and file name.
            _dg.Columns.Add(columns.PictureDateTime(false));
            _dg.Columns.Add(columns.PictureDescription(false));
            _dg.Columns.Add(columns.PictureFileName(false));

            columns = null;
        }
    }
}
