/*
 * Defines the training-schedule DataTable with defaults for a new class, the filter, sort and
 * search choices offered for it, and the grid columns for the list view. A new row starts as an
 * open class with a location ID and a class ID of 0. It is led by an employee and runs from 9:00
 * AM to 5:00 PM on the day the table was built. The filter list includes the same Open value that
 * ClassStatus uses as its default.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;


namespace ElviTec.DataProviders.TrainingTables.TrainingScheduleTable
{
    public class TrainingScheduleTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            DataTable table = new DataTable();
            DataColumn col;

            col = new DataColumn();
            col.ColumnName = "TrainingScheduleID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "StartDateTime";
            col.DataType = typeof(DateTime);
            // The string is today's short date in the current culture plus a fixed time. Because
            // DataType is set first, DataColumn converts the string to DateTime when it is
            // assigned. The date is therefore fixed when the table is built, not when a row is
            // added.
            col.DefaultValue = System.DateTime.Now.ToShortDateString() + " 09:00 AM";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "EndDateTime";
            col.DataType = typeof(DateTime);
            // Together with the start default, a new schedule spans eight hours on the same day.
            col.DefaultValue = System.DateTime.Now.ToShortDateString() + " 05:00 PM";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "ClassStatus";
            col.DataType = typeof(string);
            // Uses the same Filters.Open constant that FilterList offers, so a new class carries
            // the same status value as the Open filter entry.
            col.DefaultValue = Filters.Open;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LocationID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LocationCode";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LocationDescription";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "TrainingClassID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LeaderIsEmployee";
            col.DataType = typeof(bool);
            // New leaders default to being an employee, though EmployeeID starts at 0.
            col.DefaultValue = true;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "EmployeeID";
            col.DataType = typeof(int);
            col.DefaultValue = 0;
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LeaderLastName";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LeaderFirstName";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LeaderTitle";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LeaderPhone";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "LeaderCell";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            col = new DataColumn();
            col.ColumnName = "Notes";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            // Codes the select joins in for the list grid.
            col = new DataColumn();
            col.ColumnName = "TrainingClassCode";
            col.DataType = typeof(string);
            col.DefaultValue = "";
            table.Columns.Add(col);

            table.TableName = "TrainingScheduleTable";
            return table;
        }

        public override List<string> FilterList()
        {
            List<string> lst = new List<string>();
            lst.Add(Filters.NoFilter);
            lst.Add(Filters.Open);
            lst.Add(Filters.Full);
            return lst;
        }
        public override List<string> SortOrderList()
        {
            List<string> lst = new List<string>();
            lst.Add(SortOrders.TrainingScheduleID);
            lst.Add(SortOrders.StartDateTime);
            lst.Add(SortOrders.LocationCode);
            lst.Add(SortOrders.LeaderName);
            return lst;
        }
        public override List<string> TypeSearchList()
        {
            List<string> lst = new List<string>();
            lst.Add(TypeSearches.FindFirst);
            lst.Add(TypeSearches.Contains);
            return lst;
        }

        /// <summary>
        /// Only TrainingScheduleID is requested with true; the other five columns pass false. The
        /// end time, leader fields and notes are not added to the grid.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            DataColumnProvider columns = new DataColumnProvider();
            _dg.Columns.Add(columns.TrainingScheduleID(true));
            _dg.Columns.Add(columns.ClassStatus(false));
            _dg.Columns.Add(columns.StartDateTime(false));
            _dg.Columns.Add(columns.TrainingClassCode(false));
            _dg.Columns.Add(columns.LocationCode(false));
            _dg.Columns.Add(columns.LocationDescription(false));

            columns = null;
        }
    }
}
