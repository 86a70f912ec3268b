/*
 * Describes the in-memory shape and list choices for active inspections. SQLDataTable builds a
 * fresh ten-column DataTable named ActiveInspectionTable, and FilterList, SortOrderList and
 * TypeSearchList each return a new list of resource strings for filter, sort and search choices.
 * SetDataGrid adds six display columns, a subset of the table's columns, to a DataGridView. No
 * state is kept between calls, so the methods can be called on their own and in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.InspectionTables.ActiveInspectionTable
{
    public class ActiveInspectionTableStructure : BaseTableStructure
    {
        #region Overrides of BaseTableStructure
        public override DataTable SQLDataTable()
        {
            DataTable _dt = new DataTable();

            // A new DataColumn is made for every column because a DataColumn can belong to only
            // one table, and adding the same object twice throws; only the dc variable is reused.
            DataColumn dc = new DataColumn();

            dc.ColumnName = "ActiveInspectionID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "InspectionScheduleID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ScheduledDate";
            dc.DataType = typeof(DateTime);
            // DateTime.Now is read once, here, so every row added to this table later defaults to
            // the moment the table was built, not the moment the row was added.
            dc.DefaultValue = DateTime.Now;
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "InspectionStatus";
            dc.DataType = typeof(string);
            // New rows start with the Filters.Open text, the same string FilterList offers as a
            // filter choice.
            dc.DefaultValue = Filters.Open;
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "LocationID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "LocationDescription";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmployeeID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Notes";
            dc.DataType = typeof(System.String);
            dc.DefaultValue = "";
            _dt.Columns.Add(dc);

            // Codes the select joins in for the list grid.
            dc = new DataColumn();
            dc.ColumnName = "LocationCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            _dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmployeeCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            _dt.Columns.Add(dc);

            _dt.TableName = "ActiveInspectionTable";

            return _dt;
        }

        public override List<string> FilterList()
        {
            List<string> _filters = new List<string>();

            _filters.Add(Filters.NoFilter);
            _filters.Add(Filters.Open);
            _filters.Add(Filters.Full);

            return _filters;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sorts = new List<string>();

            _sorts.Add(SortOrders.ActiveInspectionID);
            _sorts.Add(SortOrders.ScheduledDate);
            _sorts.Add(SortOrders.LocationCode);
            _sorts.Add(SortOrders.EmployeeCode);

            return _sorts;
        }

        public override List<string> TypeSearchList()
        {
            List<string> _types = new List<string>();

            _types.Add(ElviTec.Core.ResourceFiles.TypeSearches.FindFirst);
            _types.Add(ElviTec.Core.ResourceFiles.TypeSearches.Contains);

            return _types;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider _dc = new DataColumnProvider();

            // Only the ID column is created with true; the other five pass false.
            // InspectionScheduleID, LocationID, EmployeeID and Notes stay in the table but get no
            // grid column.
            _dg.Columns.Add(_dc.ActiveInspectionID(true));

            _dg.Columns.Add(_dc.ScheduledDate(false));
            _dg.Columns.Add(_dc.InspectionStatus(false));
            _dg.Columns.Add(_dc.LocationCode(false));
            _dg.Columns.Add(_dc.EmployeeCode(false));
            _dg.Columns.Add(_dc.LocationDescription(false));

            _dc = null;
        }

        #endregion
    }
}
