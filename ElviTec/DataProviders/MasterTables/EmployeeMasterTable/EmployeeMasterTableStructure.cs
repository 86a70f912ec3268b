/*
 * Describes the employee master table for the form and list layers. It gives an in-memory
 * DataTable schema with typed columns and default values, the filter, sort order and type-search
 * choices for the table, and the columns shown in the list grid. Each method builds a new object
 * on every call, and the class keeps no fields of its own, so callers can read the results in any
 * order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

using ElviTec;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.DataProvider;


namespace ElviTec.DataProviders.MasterTables.EmployeeMasterTable
{
    public class EmployeeMasterTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Returns a new, empty DataTable of 38 columns on each call. The one dc variable is
        /// pointed at a new DataColumn before each Add, so every column is a separate object. New
        /// rows take the defaults set here: ints 0, strings empty, booleans true and the float 0.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            var dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "EmployeeID";
            dc.DataType = typeof(int);
            // A new row starts with EmployeeID 0 rather than null.
            dc.DefaultValue = 0;
            // DataColumnCollection.Add throws if the name is already in the table, so each
            // ColumnName below must differ from all the others.
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmployeeCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ActiveEmployee";
            dc.DataType = typeof(bool);
            // New employees default to active.
            dc.DefaultValue = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "MaleEmployee";
            dc.DataType = typeof(bool);
            // MaleEmployee defaults to true as well.
            dc.DefaultValue = true;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmployeeNumber";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "FirstName";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "LastName";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "MiddleInitial";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "JobTitleID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Address";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "City";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "State";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PostalCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Country";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "HomePhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "WorkPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "FaxPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "NightPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "PhoneExtension";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "CellPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Email";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmergencyContact";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmergencyPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "EmergencyCell";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DriversLicenseNumber";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DriversLicenseState";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DriversLicenseExpirationDate";
            dc.DataType = typeof(DateTime);
            // The date columns set DefaultValue to null instead of a date, so a new row gets no
            // date filled in rather than a placeholder such as DateTime.MinValue.
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "SocialSecurityNumber";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "BirthDate";
            dc.DataType = typeof(DateTime);
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DateHired";
            dc.DataType = typeof(DateTime);
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DateTerminated";
            dc.DataType = typeof(DateTime);
            dc.DefaultValue = null;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DepartmentID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "LocationID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "Notes";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "ROBillingRate";
            dc.DataType = typeof(float);
            // The default is given as the int 0; DataColumn converts a default value to the
            // column's type, here float.
            dc.DefaultValue = 0;
            dt.Columns.Add(dc);

            // Codes the select joins in for the list grid.
            dc = new DataColumn();
            // Each code column pairs with an ID column above (JobTitleCode with JobTitleID,
            // DepartmentCode with DepartmentID, LocationCode with LocationID), and only the codes
            // are put in the grid by SetDataGrid.
            dc.ColumnName = "JobTitleCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "DepartmentCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.ColumnName = "LocationCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            dt.Columns.Add(dc);

            // The table is named EmployeeMasterTable once every column has been added; the name
            // does not change the columns.
            dt.TableName = "EmployeeMasterTable";
            return dt;
        }


        /// <summary>
        /// Offers two filters, Active before NoFilter. The strings come from the Filters class, so
        /// their text is changed there and not here.
        /// </summary>
        public override List<string> FilterList()
        {
            var l = new List<string>();
            l.Add(Filters.Active);
            l.Add(Filters.NoFilter);
            return l;
        }


        /// <summary>
        /// Four sort choices, with EmployeeCode first and LocationCode last.
        /// </summary>
        public override List<string> SortOrderList()
        {
            var l = new List<string>();
            l.Add(SortOrders.EmployeeCode);
            l.Add(SortOrders.DepartmentCode);
            l.Add(SortOrders.JobTitle);
            l.Add(SortOrders.LocationCode);

            return l;
        }


        /// <summary>
        /// Two type-search modes, FindFirst then Contains.
        /// </summary>
        public override List<string> TypeSearchList()
        {
            var l = new List<string>();
            l.Add(TypeSearches.FindFirst);
            l.Add(TypeSearches.Contains);
            return l;
        }



        /// <summary>
        /// Appends seven columns to whatever the grid already holds, so calling it twice on one
        /// grid adds them twice. EmployeeCode and ActiveEmployee are built with a true argument and
        /// the other five with none; the grid shows codes and names, not the ID columns.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider col = new DataColumnProvider();

            _dg.Columns.Add(col.EmployeeCode(true));
            _dg.Columns.Add(col.ActiveEmployee(true));
            _dg.Columns.Add(col.LastName());
            _dg.Columns.Add(col.FirstName());
            _dg.Columns.Add(col.JobTitleCode());
            _dg.Columns.Add(col.DepartmentCode());
            _dg.Columns.Add(col.LocationCode());

            col = null;
        }
    }
}
