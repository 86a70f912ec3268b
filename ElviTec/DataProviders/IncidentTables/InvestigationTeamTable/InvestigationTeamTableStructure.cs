using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.InvestigationTeamTable {
   
    /// <summary>
    /// Manages structures for the InvestigationTeamTable.  Used by the FormDataProvider and ChildTableProvider.
    /// </summary>
    public class InvestigationTeamTableStructure :
        BaseTableStructure {
        /// <summary>
        /// Creates a SQLDataTable for the table, which is used to populate the DataSet.
        /// </summary>
        /// <returns>SQLDataTable</returns>
        public override DataTable SQLDataTable() {
            // Every column gets a default, so a new row starts with zeros and empty strings, not
            // DBNull.
            DataTable _t = new DataTable();
            DataColumn _c;
            
            _c = new DataColumn();
            _c.ColumnName = "InvestigationTeamID";
            _c.DataType = typeof(Int32);
            // A new row's key starts at 0 until the database assigns the real value.
            _c.DefaultValue = 0;
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "IncidentMasterID";
            _c.DataType = typeof(Int32);
            _c.DefaultValue = 0;
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "EmployeeID";
            _c.DataType = typeof(Int32);
            _c.DefaultValue = 0;
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            // JobTitleID is kept in the table but not shown in the grid.
            _c.ColumnName = "JobTitleID";
            _c.DataType = typeof(Int32);
            _c.DefaultValue = 0;
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "FirstName";
            _c.DataType = typeof(string);
            _c.DefaultValue = "";
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "LastName";
            _c.DataType = typeof(string);
            _c.DefaultValue = "";
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "WorkPhone";
            _c.DataType = typeof(string);
            _c.DefaultValue = "";
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "CellPhone";
            _c.DataType = typeof(string);
            _c.DefaultValue = "";
            _t.Columns.Add(_c);
            
            // This column is named Email, while the training table's parameters use EMail.
            _c = new DataColumn();
            _c.ColumnName = "Email";
            _c.DataType = typeof(string);
            _c.DefaultValue = "";
            _t.Columns.Add(_c);
            
            _c = new DataColumn();
            _c.ColumnName = "InvestigatorStatement";
            _c.DataType = typeof(string);
            _c.DefaultValue = "";
            _t.Columns.Add(_c);

            // The table name must be set before the table is returned, because the DataSet uses it
            // to name the table.
            _t.TableName = "InvestigationTeamTable";
            return _t;
        }

        /// <summary>
        /// Returns a list of criterias used in the "Search" menu filtering.
        /// </summary>
        /// <returns>List of criterias.</returns>
        public override List<string> FilterList() {
            // An empty list leaves the Search menu with no filter choices for this table.
            List<string> _list = new List<string>();
            return _list;
        }

        /// <summary>
        /// Returns a list of sort orders used in the form ordering.
        /// </summary>
        /// <returns>List of sort orders.</returns>
        public override List<string> SortOrderList() {
            // An empty list offers no sort orders for this table.
            List<string> _list = new List<string>();
            return _list;
        }

        /// <summary>
        /// Returns a list of search types used in the form ordering.
        /// </summary>
        /// <returns>List of search types.</returns>
        public override List<string> TypeSearchList() {
            // An empty list offers no search types for this table.
            List<string> _list = new List<string>();
            return _list;
        }
        
        /// <summary>
        /// Sets the DataGridView columns object using the table structure.
        /// </summary>
        /// <param name="_dg">The DataGridView</param>
        public override void SetDataGrid(DataGridView _dg) {
            DataColumnProvider _cp = new DataColumnProvider();
			// Grid columns appear in the order they are added, with LastName first; the ID,
			// EmployeeID, JobTitleID and Email columns get no grid column.
			_dg.Columns.Add(_cp.LastName(false));
			_dg.Columns.Add(_cp.FirstName(false));
			_dg.Columns.Add(_cp.WorkPhone(false));
			_dg.Columns.Add(_cp.CellPhone(false));
			_dg.Columns.Add(_cp.InvestigatorStatement(false));
            _cp = null;

        }
    }
}
