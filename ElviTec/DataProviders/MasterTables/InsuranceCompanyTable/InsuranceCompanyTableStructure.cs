/*
 * Describes the insurance company table on the client side. SQLDataTable builds an empty DataTable
 * with eighteen typed columns that have defaults. FilterList, SortOrderList and TypeSearchList
 * return the browsing choices offered for this table, and SetDataGrid appends display columns to a
 * grid. The table and list methods build a new object on every call, so two callers never share
 * one instance.
 */
using System.Collections.Generic;
using System.Data;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using System.Windows.Forms;

namespace ElviTec.DataProviders.MasterTables.InsuranceCompanyTable
{
    /// <summary>
    /// This file is created based off INSURANCECOMPANYTABLE on MS-SQL Server
    /// </summary>
    public class InsuranceCompanyTableStructure : BaseTableStructure
    {
         
        public override DataTable SQLDataTable()
        {
            DataTable _dataTable = new DataTable();
            DataColumn _dc;  //Temporary legacy code, can just add the object with the add
            //  var_InsuranceID
            _dc = new DataColumn();
            // InsuranceID defaults to 0, so a newly added row holds 0 in this column until another
            // value is written.
            _dc.ColumnName = "InsuranceID";
            _dc.DataType = typeof(int);
            _dc.DefaultValue = 0;
            _dataTable.Columns.Add(_dc);
            //  var_InsuranceCode
            _dc = new DataColumn();
            _dc.ColumnName = "InsuranceCode";
            _dc.DataType = typeof(string);
            // Every text column defaults to an empty string, so a new row holds "" in them and not
            // DBNull.
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_CompanyName
            _dc = new DataColumn();
            _dc.ColumnName = "CompanyName";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_Address
            _dc = new DataColumn();
            _dc.ColumnName = "Address";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_City
            _dc = new DataColumn();
            _dc.ColumnName = "City";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_State
            _dc = new DataColumn();
            _dc.ColumnName = "State";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_PostalCode
            _dc = new DataColumn();
            _dc.ColumnName = "PostalCode";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_Country
            _dc = new DataColumn();
            _dc.ColumnName = "Country";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_PhoneNumber
            _dc = new DataColumn();
            _dc.ColumnName = "PhoneNumber";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_FaxNumber
            _dc = new DataColumn();
            _dc.ColumnName = "FaxNumber";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_Email
            _dc = new DataColumn();
            _dc.ColumnName = "Email";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_PolicyNumber
            _dc = new DataColumn();
            _dc.ColumnName = "PolicyNumber";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_PolicyStartDate
            _dc = new DataColumn();
            _dc.ColumnName = "PolicyStartDate";
            _dc.DataType = typeof(System.DateTime);
            // DateTime.Now is evaluated once, when this method builds the table, and not when a
            // row is added. Every new row added to this table therefore gets that same timestamp,
            // so a row added hours later still carries the time the table was built.
            _dc.DefaultValue = System.DateTime.Now;
            _dataTable.Columns.Add(_dc);
            //  var_PolicyEndDate
            _dc = new DataColumn();
            _dc.ColumnName = "PolicyEndDate";
            _dc.DataType = typeof(System.DateTime);
            // Now is read a second time here. The end default therefore equals the start default
            // plus one year only up to the few ticks that pass between the two reads.
            _dc.DefaultValue = System.DateTime.Now.AddYears(1);
            _dataTable.Columns.Add(_dc);
            //  var_AgentName
            _dc = new DataColumn();
            _dc.ColumnName = "AgentName";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_AgentPhoneNumber
            _dc = new DataColumn();
            _dc.ColumnName = "AgentPhoneNumber";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_AgentFaxNumber
            _dc = new DataColumn();
            _dc.ColumnName = "AgentFaxNumber";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            //  var_AgentEmail
            _dc = new DataColumn();
            _dc.ColumnName = "AgentEmail";
            _dc.DataType = typeof(string);
            _dc.DefaultValue = "";
            _dataTable.Columns.Add(_dc);
            // The name is set after all eighteen columns are added, and any code that looks up
            // this table by name must use InsuranceCompanyTable.
            _dataTable.TableName = "InsuranceCompanyTable";
            return _dataTable;
        }

        public override List<string> FilterList()
        {
            List<string> _filterList = new List<string>();
            // NoFilter is the only entry, so no filtering choice is offered for this table.
            _filterList.Add(Filters.NoFilter);
            return _filterList;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sortOrderList = new List<string>();
            // InsuranceCode is the only sort order offered.
            _sortOrderList.Add(SortOrders.InsuranceCode);
            return _sortOrderList;
        }

        public override List<string> TypeSearchList()
        {
            List<string> _typeSearchList = new List<string>();
            // Two search modes are offered, and FindFirst comes before Contains in the returned
            // list.
            _typeSearchList.Add(TypeSearches.FindFirst);
            _typeSearchList.Add(TypeSearches.Contains);
            return _typeSearchList;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            //We could send in the SQL connection and FormNumber and this could 
            //look solely at the database for the name of the datagrid to build
            //However the hard coded approach seems better for the needs
            DataColumnProvider _myColumn = new DataColumnProvider();
            // InsuranceCode is the only column built with true, while the other five pass false.
            // Columns are appended and nothing here clears the grid first, so calling this method
            // twice leaves two sets of columns.
            _dg.Columns.Add(_myColumn.InsuranceCode(true));
            _dg.Columns.Add(_myColumn.CompanyName(false));
            _dg.Columns.Add(_myColumn.Contact(false));
            _dg.Columns.Add(_myColumn.PhoneNumber(false));
            _dg.Columns.Add(_myColumn.FaxNumber(false));
            _dg.Columns.Add(_myColumn.Email(false));
            _myColumn = null;
        }
    }
}
