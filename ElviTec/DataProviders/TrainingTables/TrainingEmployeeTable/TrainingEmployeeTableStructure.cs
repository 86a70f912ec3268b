/*
 * Describes the in-memory shape of training employee rows and the grid that shows them.
 * SQLDataTable builds an empty DataTable of thirteen typed columns, each with a default, so new
 * rows start with zeros, empty strings or true rather than missing values. The filter, sort order
 * and type search lists are always empty, and SetDataGrid puts seven name and contact columns on a
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using System.Windows.Forms;

namespace ElviTec.DataProviders.TrainingTables.TrainingEmployeeTable
{
    public class TrainingEmployeeTableStructure : BaseTableStructure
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

            // Create new DataColumn, set DataType, 
            // ColumnName and add to DataTable. 
            DataColumn aColumn;

            //primary key column
            aColumn = new DataColumn();
            // A fresh DataColumn is made for each column, since one instance can belong to only
            // one table and adding it again throws. The table's PrimaryKey property is never set,
            // so this column is a key only by the data put in it.
            aColumn.ColumnName = "TrainingEmployeeID";
            aColumn.DataType = typeof(Int32);
            aColumn.DefaultValue = 0;
            aTable.Columns.Add(aColumn);


            //columns
            aColumn = new DataColumn();
            aColumn.ColumnName = "TrainingScheduleID";
            aColumn.DataType = typeof(Int32);
            aColumn.DefaultValue = 0;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "Passed";
            aColumn.DataType = typeof(Boolean);
            // A newly added row counts as passed until the value is changed.
            aColumn.DefaultValue = true;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "EmployeeID";
            aColumn.DataType = typeof(Int32);
            aColumn.DefaultValue = 0;
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "EmployeeNumber";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "FirstName";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "MiddleInitial";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "LastName";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "JobTitleCode";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "WorkPhone";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "CellPhone";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "Email";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aColumn = new DataColumn();
            aColumn.ColumnName = "Notes";
            aColumn.DataType = typeof(string);
            aColumn.DefaultValue = "";
            aTable.Columns.Add(aColumn);

            aTable.TableName = "TrainingEmployeeTable";

            return aTable;
        }

        /// <summary>
        /// Each call returns a new, empty list, so this table offers no filter choices and a caller
        /// may change the list without affecting later calls.
        /// </summary>
        public override List<string> FilterList()
        {
            List<string> aList = new List<string>();

            return aList;
        }

        /// <summary>
        /// Empty as well; no sort order choices are offered.
        /// </summary>
        public override List<string> SortOrderList()
        {
            List<string> aList = new List<string>();
 
            return aList;
        }

        /// <summary>
        /// Empty; no type search fields are listed.
        /// </summary>
        public override List<string> TypeSearchList()
        {
            List<string> aList = new List<string>();
  
            return aList;
        }
        /// <summary>
        /// Only seven of the thirteen columns reach the grid: the IDs, EmployeeNumber,
        /// MiddleInitial and Passed stay in the table but are not shown. Columns are added in this
        /// order, with LastName first and the only one built with true.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        { 
            DataColumnProvider aProvider = new DataColumnProvider();

            _dg.Columns.Add(aProvider.LastName(true));
            _dg.Columns.Add(aProvider.FirstName(false));
            _dg.Columns.Add(aProvider.JobTitleCode(false));
            _dg.Columns.Add(aProvider.WorkPhone(false));
            _dg.Columns.Add(aProvider.CellPhone(false));
            _dg.Columns.Add(aProvider.Email(false));
            _dg.Columns.Add(aProvider.Notes(false));

            aProvider = null;
        }


    }
}
