/*
 * Defines the IllnessTypeCodeTable shape and its list-box settings: a three-column data table, a
 * filter list holding only no-filter, one sort order, find-first and contains searches, and two
 * grid columns. Nothing here depends on FormNumber, so every form gets the same result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;


namespace ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable
{
    //Illness Type Table Structure Object
    //
    //Description: This object contains the SQL table structure for the
    //             IllnessTypeTable.
    public class IllnessTypeTableStructure : BaseTableStructure
    {
        //SQLDataTable
        public override DataTable SQLDataTable()
        {
            // IllnessTypeID is an integer defaulting to 0 and IllnessTypeCode a string defaulting
            // to empty. OSHA300Type is a string defaulting to INJURY, so a new row starts as that
            // type.
            DataTable _dataTable = new DataTable();
            DataColumn _dataColumn = new DataColumn();

            _dataColumn.ColumnName = "IllnessTypeID";
            _dataColumn.DataType = typeof(System.Int32);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "IllnessTypeCode";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = "OSHA300Type";
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "INJURY";
            _dataTable.Columns.Add(_dataColumn);
           

            _dataTable.TableName = "IllnessTypeCodeTable";

            return _dataTable;
        }

        //FilterList
        public override List<string> FilterList()
        {
            List<string> _filterList = new List<string>();

            // Filters.NoFilter is the only entry, so the list offers no narrowing.
            _filterList.Add(Filters.NoFilter);

            return _filterList;
        }

        //SortOrderList
        public override List<string> SortOrderList()
        {
            List<string> _sortOrderList = new List<string>();

            // The only sort order is by illness type code.
            _sortOrderList.Add(SortOrders.IllnessTypeCode);

            return _sortOrderList;
        }

        //TypeSearchList
        public override List<string> TypeSearchList()
        {
            List<string> _typeSearchList = new List<string>();

            _typeSearchList.Add(TypeSearches.FindFirst);
            _typeSearchList.Add(TypeSearches.Contains);

            return _typeSearchList;
        }

        //SetDataGrid
        public override void SetDataGrid(DataGridView _dg)
        {
            DataColumnProvider _columnProvider = new DataColumnProvider();

            // The code column is added with true and the OSHA300Type column with false;
            // IllnessTypeID gets no grid column.
            _dg.Columns.Add(_columnProvider.IllnessTypeCode(true));
            _dg.Columns.Add(_columnProvider.OSHA300Type(false));

            _columnProvider = null;
        }
    }
}
