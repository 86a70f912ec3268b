/*
 * Defines the in-memory shape of the system control table: company name and contact lines, a
 * database version, backup and compact intervals with their last dates, a reminder flag, a
 * database date and a software key. SQLDataTable returns an empty DataTable of fourteen typed
 * columns; the three list methods always return new empty lists, and SetDataGrid adds no columns,
 * so this structure gives no grid layout or search choices.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SystemControlTable
{
    public class SystemControlTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Builds the sql table template without filling it with data
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>

        public override DataTable SQLDataTable()
        {
            //create table
            DataTable aTable = new DataTable();

            // One variable is reused, but a new DataColumn is created before each column is added,
            // as a column can belong to only one table.
            DataColumn aColumn;

            //primary key column
            aColumn = new DataColumn();
            // The DataTable's PrimaryKey is never set, so CompanyName is the first column but not
            // a key enforced by the table.
            aColumn.ColumnName = "CompanyName";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            //columns
            aColumn = new DataColumn();
            aColumn.ColumnName = "Address1";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "Address2";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "Address3";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "PhoneNumber";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "FaxNumber";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "DBVersion";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            // BackupDays and CompactDays default to 0 for a new row.
            aColumn.ColumnName = "BackupDays";
            aColumn.DataType = typeof(Int32);
            aColumn.DefaultValue = 0;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            // LastBackupDate and LastCompactDate get null as default rather than a date, so unlike
            // DBDate a new row has no date filled in for them.
            aColumn.ColumnName = "LastBackupDate";
            aColumn.DataType = typeof(DateTime);
            aColumn.DefaultValue = null;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "CompactDays";
            aColumn.DataType = typeof(Int32);
            aColumn.DefaultValue = 0;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "LastCompactDate";
            aColumn.DataType = typeof(DateTime);
            aColumn.DefaultValue = null;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "ShowReminders";
            aColumn.DataType = typeof(Boolean);
            // A new row starts with reminders on.
            aColumn.DefaultValue = true;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "DBDate";
            aColumn.DataType = typeof(DateTime);
            // DateTime.Now is read once, when SQLDataTable runs, so every row later added to that
            // table gets the same timestamp; a table built at 09:00 still gives new rows 09:00 an
            // hour later.
            aColumn.DefaultValue = DateTime.Now;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "SoftwareKey";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aTable.TableName = "SystemControlTable";

            return aTable;
        }

        public override List<string> FilterList()
        {
            List<string> aList = new List<string>();

            return aList;
        }

        public override List<string> SortOrderList()
        {
            List<string> aList = new List<string>();

            return aList;
        }

        public override List<string> TypeSearchList()
        {
            List<string> aList = new List<string>(); return aList;
        }
        /// <summary>
        /// The fully qualified DataGridView type is used because this file imports no
        /// System.Windows.Forms namespace; the body leaves the grid unchanged.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            
        }

    }
}
