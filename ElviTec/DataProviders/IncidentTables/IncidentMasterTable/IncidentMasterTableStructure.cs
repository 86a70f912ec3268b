/*
 * Describes the incident master table to the shared data-provider framework. SQLDataTable builds
 * an empty DataTable whose columns, types and defaults match an incident record: the incident
 * itself, a copy of its location's contact and address details, and who completed it and when.
 * FilterList, SortOrderList and TypeSearchList supply the choices a browse screen offers, and
 * SetDataGrid lays out the list grid. Every call creates new objects and the methods share no
 * state, so they can be called in any order, and a caller may change a returned table or list
 * without affecting later results.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.IncidentMasterTable
{
    /// <summary>
    /// Column names here are plain strings, so any code that reads a row by name must use exactly
    /// the same spelling, for example "IncidentMasterID".
    /// </summary>
    public class IncidentMasterTableStructure : BaseTableStructure
    {
        /// <summary>
        /// One DataColumn variable is reused, but each block creates a new column, sets its name,
        /// type and default, then adds it. The table's column order is therefore the order of these
        /// blocks, from IncidentMasterID first to CompletedDate last.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            var sqlDataTable = new DataTable();
            DataColumn dataColumn;

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "IncidentMasterID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "IncidentDateTime";
            dataColumn.DataType = typeof (System.DateTime);
            // DateTime.Now is read once, when this method runs. Every row added to this table
            // later gets that same moment as its default, not the time the row itself is created.
            dataColumn.DefaultValue = System.DateTime.Now;
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "IncidentStatus";
            dataColumn.DataType = typeof (string);
            // New incidents default to the Filters.Open text, the same constant FilterList offers,
            // so a fresh row matches the Open filter choice.
            dataColumn.DefaultValue = Filters.Open;
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            sqlDataTable.Columns.Add(dataColumn);

            // Every column from LocationCode through CompletedByPhone is a string that defaults to
            // empty text, so these fields in a new row read as "" rather than holding no value.
            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationCode";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationCompanyName";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationAddress";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationCity";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationState";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationPostalCode";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationCountry";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationPhoneNumber";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationFaxNumber";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationEmail";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationContact";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationDescription";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "IncidentDescription";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CompletedBy";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CompletedByTitle";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CompletedByPhone";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            sqlDataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CompletedDate";
            dataColumn.DataType = typeof (System.DateTime);
            // Unlike IncidentDateTime, this date gets no current-time default, so a new row starts
            // without a completion date.
            dataColumn.DefaultValue = null;
            sqlDataTable.Columns.Add(dataColumn);

            sqlDataTable.TableName = "IncidentMasterTable";

            return sqlDataTable;
        }

        /// <summary>
        /// Offers three filter choices in this order: no filter, open, closed.
        /// </summary>
        public override List<string> FilterList()
        {
            var filterList = new List<string> {Filters.NoFilter, Filters.Open, Filters.Closed};

            return filterList;
        }

        /// <summary>
        /// Offers three sort choices in this order: incident ID, incident date, location code.
        /// </summary>
        public override List<string> SortOrderList()
        {
            var sortList = new List<string>
            {SortOrders.IncidentID, SortOrders.IncidentDate, SortOrders.LocationCode};

            return sortList;
        }

        /// <summary>
        /// Offers only the FindFirst and Contains search styles.
        /// </summary>
        public override List<string> TypeSearchList()
        {
            var typeSearches = new List<string> {TypeSearches.FindFirst, TypeSearches.Contains};

            return typeSearches;
        }

        /// <summary>
        /// Adds five columns to the given grid, and the order of the Add calls is their
        /// left-to-right order. Only IncidentMasterID is created with true; the others pass false.
        /// The grid's existing columns are not cleared first.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            var _ = new DataColumnProvider();
            _dg.Columns.Add(_.IncidentMasterID(true));
            _dg.Columns.Add(_.IncidentStatus(false));
            _dg.Columns.Add(_.IncidentDateTime(false));
            _dg.Columns.Add(_.LocationCode(false));
            _dg.Columns.Add(_.LocationDescription(false));
        }
    }
}
