/*
 * Defines the in-memory shape of witness statement rows for an incident and how they display in a
 * grid. SQLDataTable returns a new typed DataTable of eighteen columns, each with a default. The
 * columns cover who gave the statement, their contact and address details, and the statement text.
 * SetDataGrid shows five of them through DataColumnProvider, and the filter, sort-order and
 * search-type lists are all empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.WitnessStatementTable
{
    public class WitnessStatementTableStructure : BaseTableStructure
    {
        /// <summary>
        /// A new table is built on each call. The reused dc variable always points to a newly
        /// created column before each Add, so no column is added twice.
        /// </summary>
        public override DataTable SQLDataTable() {
            DataTable table = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "WitnessStatementID";
            dc.DataType = typeof(int);
            // ID columns default to 0, so a new row reads 0 until real keys are written.
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "IncidentMasterID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "StatementDateTime";
            dc.DataType = typeof(System.DateTime);
            // DateTime.Now is captured once, when the table is built. All rows added later share
            // that timestamp as their default, rather than their own creation time.
            dc.DefaultValue = System.DateTime.Now;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "EmployeeStatement";
            dc.DataType = typeof(bool);
            // A new row counts as an employee statement unless this flag is set to false.
            dc.DefaultValue = true;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "EmployeeID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "JobTitleID";
            dc.DataType = typeof(int);
            dc.DefaultValue = 0;
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "FirstName";
            dc.DataType = typeof(string);
            // String columns default to an empty string rather than DBNull, so unfilled text
            // fields read as blank.
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "LastName";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "Address";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "City";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "State";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "PostalCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "WorkPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "CellPhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "HomePhone";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "Email";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "JobTitleCode";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            dc = new DataColumn();
            dc.ColumnName = "WitnessStatement";
            dc.DataType = typeof(string);
            dc.DefaultValue = "";
            table.Columns.Add(dc);
            table.TableName = "WitnessStatementTable";
            return table;
        }

        /// <summary>
        /// The empty list means no filter choices; the sort-order and search-type lists below are
        /// also empty.
        /// </summary>
        public override List<string> FilterList() {
            List<string> l = new List<string>();
            return l;
        }

        public override List<string> SortOrderList() {
            List<string> l = new List<string>();
            return l;
        }

        public override List<string> TypeSearchList() {
            List<string> l = new List<string>();
            return l;
        }

        /// <summary>
        /// The grid leaves out the address fields, home phone, email and job title code. Only last
        /// name, first name, work and cell phone, and the statement text appear, each requested
        /// with false.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg) {
            DataColumnProvider p = new DataColumnProvider();
            _dg.Columns.Add(p.LastName(false));
            _dg.Columns.Add(p.FirstName(false));
            _dg.Columns.Add(p.WorkPhone(false));
            _dg.Columns.Add(p.CellPhone(false));
            _dg.Columns.Add(p.WitnessStatement(false));
            // Setting p to null affects only this local variable; the added columns remain in the
            // grid.
            p = null;
        }
    }
}
