/*
 * Defines the in-memory table for location records and the columns a grid shows for them.
 * SQLDataTable builds a new eighteen-column DataTable on each call, holding company, address,
 * contact and workforce fields. The list methods offer only NoFilter, one sort order on
 * LocationCode, and the FindFirst and Contains searches. SetDataGrid adds six columns to a
 * caller's DataGridView, rebinding one of them. Nothing is stored between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.LocationCodeTable
{
    public class LocationTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            #region SQLDataTable: Check that proper number of "table.column.add" statements are used
            // number of "table.column.add" statements must match number of fields in the
            // table being structured
            #endregion

            DataTable _table = new DataTable();
            // The variable is reassigned to a new DataColumn before each column is set up, so each
            // Columns.Add gets its own instance.
            DataColumn _column;

            _column = new DataColumn();
            _column.ColumnName = "LocationID";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "LocationCode";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "CompanyName";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "ContactID";
            // ContactID is an integer with default 0; it is not shown in the grid.
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            // Address through Email are strings defaulting to an empty string, so a new row holds
            // "" rather than DBNull.
            _column = new DataColumn();
            _column.ColumnName = "Address";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "City";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "State";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "PostalCode";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "Country";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "PhoneNumber";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "FaxNumber";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "Email";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "IndustryDescription";
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "SicCode";
            // SicCode and NaicsCode are int columns defaulting to 0, so they hold numbers rather
            // than text.
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "NaicsCode";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "NumberOfEmployees";
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "TotalEmployeeHours";
            // Int columns cap at 2,147,483,647, which bounds NumberOfEmployees and
            // TotalEmployeeHours.
            _column.DataType = typeof(int);
            _column.DefaultValue = 0;
            _table.Columns.Add(_column);

            _column = new DataColumn();
            _column.ColumnName = "EmployeeCode";
            // EmployeeCode is the only column that SetDataGrid references by name; renaming it
            // here would leave the Contact grid column bound to a name the table lacks.
            _column.DataType = typeof(string);
            _column.DefaultValue = "";
            _table.Columns.Add(_column);

            // Every call assigns the same fixed TableName, "LocationCodeTable", to the new table.
            _table.TableName = "LocationCodeTable";

            return _table;
        }

        public override List<string> FilterList()
        {
            List<string> _filters = new List<string>();
            // Only NoFilter is offered, so the list box has a single filter entry.
            _filters.Add(Filters.NoFilter);
            return _filters;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sortOrders = new List<string>();
            _sortOrders.Add(SortOrders.LocationCode);
            return _sortOrders;
        }

        public override List<string> TypeSearchList()
        {
            #region TypeSearchList - Standard set found in all ListBoxes not filtered by type
            // Type Search List is a standard element in all listboxes not filtered by Type.
            List<string> _typeSearch = new List<string>();
            // The two search types are returned in this order, FindFirst before Contains.
            _typeSearch.Add(TypeSearches.FindFirst);
            _typeSearch.Add(TypeSearches.Contains);
            return _typeSearch;
            #endregion
        }

        /// <summary>
        /// LocationCode is the only column created with true. That flag looks like it marks the
        /// column the grid is searched and sorted on, and it matches the single sort order. The
        /// grid's Contact column shows the contact's EmployeeCode, which the select returns.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            // Creates the column in the following order
            //  
            // LocationCode CompanyName Contact PhoneNumber FaxNumber Email
            // 
            DataColumnProvider _col = new DataColumnProvider();

            _dg.Columns.Add(_col.LocationCode(true));
            _dg.Columns.Add(_col.CompanyName(false));
            // Contact(false) returns a DataGridViewTextBoxColumn, kept in a local so its
            // DataPropertyName can be replaced before the column is added to the grid.
            DataGridViewTextBoxColumn contact = _col.Contact(false);
            // Without this assignment the column keeps the DataPropertyName DataColumnProvider
            // gave it, not EmployeeCode.
            contact.DataPropertyName = "EmployeeCode";
            _dg.Columns.Add(contact);
            _dg.Columns.Add(_col.PhoneNumber(false));
            _dg.Columns.Add(_col.FaxNumber(false));
            // Of the eighteen table columns only these six appear; ID, address, industry and
            // workforce columns stay in the DataTable unseen.
            _dg.Columns.Add(_col.Email(false));
            _col = null;
        }
    }
}
