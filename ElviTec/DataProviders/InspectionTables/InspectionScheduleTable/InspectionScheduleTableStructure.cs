/*
 * Defines the inspection schedule list. SQLDataTable builds an empty DataTable schema with ten
 * typed columns, and the filter, sort-order and type-search lists give the choices a browse screen
 * can offer. SetDataGrid adds five display columns to a grid, taking each column definition from
 * DataColumnProvider. Each method builds a new object on every call and keeps no state, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using Filters = ElviTec.Core.ResourceFiles.Filters;
using SortOrders = ElviTec.Core.ResourceFiles.SortOrders;
using TypeSearches = ElviTec.Core.ResourceFiles.TypeSearches;
using DataColumnProvider = ElviTec.Core.ResourceFiles.DataColumnProvider;

namespace ElviTec.DataProviders.InspectionTables.InspectionScheduleTable
{              
    //Used to Create the DataTable Structure that will be Bound to the DataGrid       
    //Should create the following Subroutines and functions
    //Sub SQLDataTable:                 Provides the Table Structure Attached to the Data Grid
    //Function FilterList:              Provides a List of Available Filters for use By BrowseChoose
    //Function SortOrderList:           Provides a List of Available SortOrders for use By BrowseChoose
    //Function TypeSearchList:          Provides a List of Available TypeSearches for use By BrowseChoose
    //Sub SetDataGrid:                  Provides a List of Datagrid Columns to be shown in the DataGrid   
    public class InspectionScheduleTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            // Each column is created, configured and added before the variable points to a new
            // DataColumn; adding the same instance twice would be rejected by DataTable.
            DataTable _dataTable = new DataTable();
            DataColumn _dataColumn = new DataColumn();

            _dataColumn.ColumnName = "InspectionScheduleID";
            _dataColumn.DataType = typeof(int);
            // Numeric IDs default to 0, so a new row has a value before any key is assigned.
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LastDate";
            _dataColumn.DataType = typeof(DateTime);
            // DateTime.Now is read once, when this method runs, so new rows get the time the table
            // was built rather than the time each row is added; for a table built at 9:00, a row
            // added at 9:30 still defaults to 9:00.
            _dataColumn.DefaultValue = DateTime.Now;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "ScheduleDays";
            _dataColumn.DataType = typeof(int);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "NextDate";
            _dataColumn.DataType = typeof(DateTime);
            _dataColumn.DefaultValue = DateTime.Now;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LocationID";
            _dataColumn.DataType = typeof(int);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LocationDescription";
            _dataColumn.DataType = typeof(string);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "EmployeeID";
            _dataColumn.DataType = typeof(int);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "Notes";
            _dataColumn.DataType = typeof(string);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            // Codes the select joins in for the list grid.
            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "LocationCode";
            _dataColumn.DataType = typeof(string);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "EmployeeCode";
            _dataColumn.DataType = typeof(string);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataTable.TableName = "InspectionScheduleTable";

            return _dataTable;
        }

        public override List<string> FilterList()
        {
            List<string> _filterList = new List<string>();

            // Three filter entries are returned, and a caller listing them sees them in this
            // order.
            _filterList.Add(Filters.NoFilter);
            _filterList.Add(Filters.Open);            
            _filterList.Add(Filters.Full);

            return _filterList;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sortOrder = new List<string>();

            // Four sort orders are offered; LocationDescription is shown in the grid but has no
            // sort entry.
            _sortOrder.Add(SortOrders.InspectionScheduleID);
            _sortOrder.Add(SortOrders.NextDate);
            _sortOrder.Add(SortOrders.LocationCode);
            _sortOrder.Add(SortOrders.EmployeeCode);

            return _sortOrder;
        }

        public override List<string> TypeSearchList()
        {
            List<string> _typeSearch = new List<string>();
           
            _typeSearch.Add(TypeSearches.FindFirst);
            _typeSearch.Add(TypeSearches.Contains);

            return _typeSearch;
        }

        /// <summary>
        /// Columns are appended after any already in the grid, so the caller decides whether the
        /// grid starts empty.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider _col = new DataColumnProvider();

            // The ID column is the only one passed true; the grid shows five of the table's ten
            // columns and leaves out LastDate, ScheduleDays, LocationID, EmployeeID and Notes.
            _dg.Columns.Add(_col.InspectionScheduleID(true));
            _dg.Columns.Add(_col.NextDate(false));
            _dg.Columns.Add(_col.LocationCode(false));
            _dg.Columns.Add(_col.EmployeeCode(false));
            _dg.Columns.Add(_col.LocationDescription(false));
                        
            // Clearing the local reference drops only this method's handle; the grid keeps the
            // columns already added.
            _col = null;            
        }
    }
}
