/*
 * Describes the training class table: a three-column DataTable schema of ID, code and notes, one
 * filter, one sort order, two search modes, and a grid that shows the code and the notes. Every
 * method builds its result new on each call and keeps no state.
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

namespace ElviTec.DataProviders.MasterTables.TrainingClassCodeTable
{
    public class ClassTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            DataTable _dataTable = new DataTable();
            // The variable is reused, but each column gets its own new DataColumn before it is
            // added, because one instance cannot be added to the table twice.
            DataColumn _dataColumn = new DataColumn();

            _dataColumn.ColumnName = "TrainingClassID";
            _dataColumn.DataType = typeof(int);
            // The defaults give a new row 0 as its ID and empty strings for its text columns, so
            // no column starts as DBNull.
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "TrainingClassCode";
            _dataColumn.DataType = typeof(string);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "Notes";
            _dataColumn.DataType = typeof(string);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataTable.TableName = "TrainingClassCodeTable";

            return _dataTable;
        }

        public override List<string> FilterList()
        {
            List<string> _filterList = new List<string>();

            // Only the no-filter option exists, so a caller that offers filters has a single
            // choice.
            _filterList.Add(Filters.NoFilter);

            return _filterList;
        }

        public override List<string> SortOrderList()
        {
            List<string> _sortOrder = new List<string>();

            // Sorting is by code only; the ID column has no sort entry.
            _sortOrder.Add(SortOrders.TrainingClassCode);

            return _sortOrder;
        }

        public override List<string> TypeSearchList()
        {
            List<string> _typeSearch = new List<string>();

            _typeSearch.Add(TypeSearches.FindFirst);
            _typeSearch.Add(TypeSearches.Contains);

            return _typeSearch;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider _col = new DataColumnProvider();

            // The code column is the only one passed true, and the ID column is not shown at all.
            _dg.Columns.Add(_col.TrainingClassCode(true));
            _dg.Columns.Add(_col.Notes(false));

            _col = null;

            
        }
    }
}
