/*
 * Describes the posted-inspection table to the data-provider framework. SQLDataTable builds an
 * empty DataTable with the record's columns, types and defaults, and FilterList, SortOrderList and
 * TypeSearchList supply the browse-screen choices. SetDataGrid lays out the list grid. A record
 * links to an inspection schedule, a location and an employee by int IDs, and also holds the
 * location and employee codes as text for display. Each call builds new objects, and the methods
 * share no state.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.InspectionTables.PostedInspectionTable
{
    public class PostedInspectionTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Columns follow the order of the blocks: the eight stored fields first, then LocationCode
        /// and EmployeeCode at the end.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            var patientTable = new DataTable();
            DataColumn dataColumn;

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PostedInspectionID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "InspectionScheduleID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "ScheduledDate";
            dataColumn.DataType = typeof (System.DateTime);
            // ScheduledDate and CompletedDate both default to DateTime.Now, read once when this
            // method runs. Every row added to this table later therefore starts with the same
            // value in both dates.
            dataColumn.DefaultValue = System.DateTime.Now;
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CompletedDate";
            dataColumn.DataType = typeof (System.DateTime);
            dataColumn.DefaultValue = System.DateTime.Now;
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationDescription";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "EmployeeID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "Notes";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            patientTable.Columns.Add(dataColumn);

            // Codes the select joins in for the list grid.
            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationCode";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            patientTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "EmployeeCode";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            patientTable.Columns.Add(dataColumn);

            patientTable.TableName = "PostedInspectionTable";

            return patientTable;
        }

        /// <summary>
        /// Offers three filter choices: no filter, open and full. Unlike the incident table, there
        /// is no closed choice.
        /// </summary>
        public override List<string> FilterList()
        {
            var filterList = new List<string> {Filters.NoFilter, Filters.Open, Filters.Full};

            return filterList;
        }

        /// <summary>
        /// Offers four sort choices in this order: posted-inspection ID, scheduled date, location
        /// code, employee code.
        /// </summary>
        public override List<string> SortOrderList()
        {
            var sortList = new List<string>
            {
                SortOrders.PostedInspectionID,
                SortOrders.ScheduledDate,
                SortOrders.LocationCode,
                SortOrders.EmployeeCode
            };

            return sortList;
        }

        public override List<string> TypeSearchList()
        {
            var typeSearches = new List<string> {TypeSearches.FindFirst, TypeSearches.Contains};

            return typeSearches;
        }

        /// <summary>
        /// Adds six grid columns, and only PostedInspectionID is created with true.
        /// InspectionScheduleID, LocationID, EmployeeID and Notes are in the table but get no grid
        /// column.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            var _ = new DataColumnProvider();
            _dg.Columns.Add(_.PostedInspectionID(true));
            _dg.Columns.Add(_.ScheduledDate(false));
            _dg.Columns.Add(_.CompletedDate(false));
            _dg.Columns.Add(_.LocationCode(false));
            _dg.Columns.Add(_.EmployeeCode(false));
            _dg.Columns.Add(_.LocationDescription(false));
        }
    }
}
