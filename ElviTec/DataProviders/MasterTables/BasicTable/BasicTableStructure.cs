/*
 * Describes the two-column table, filter, sort and search lists, and browse grid for both the
 * department-code and job-title forms, choosing names by FormNumber. The constructor subscribes to
 * the base class's SpecialInitialization event. Its handler fills in the table, code-column and
 * ID-column names, which SQLDataTable later reads, so those names exist only after that event has
 * fired. SortOrderList and SetDataGrid branch on FormNumber again instead of using the stored
 * names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.DataProviders.MasterTables.BasicTable
{

    // Basic Table Structure Object
    // 
    // Description:  This object contains the SQL table structure for
    //               the following forms:
    //
    //                  Department Code
    //                  Job Title

    // BasicTableStructure Class
    public class BasicTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Table and column names are picked per form in the SpecialInitialization handler. They
        /// stay null until it runs, or if FormNumber matches none of its cases.
        /// </summary>
        private string _id;
        private string _code;
        private string _tableName;

        public BasicTableStructure() : base()
        {
            SpecialInitialization += new EventHandler(BasicTableStructure_SpecialInitialization);
        }

        void BasicTableStructure_SpecialInitialization(object sender, EventArgs e)
        {
            switch (this.FormNumber)
            {
                // Report form numbers share the data form's names, so a department code report
                // builds the same DepartmentCodeTable shape as the department code form.
                case Constants.FormNumbers.DepartmentCode:
                case Constants.FormNumbers.DepartmentCodeReport:
                    _tableName = "DepartmentCodeTable";
                    _code = "DepartmentCode";
                    _id = "DepartmentID";
                    break;
                case Constants.FormNumbers.JobTitleCode:
                case Constants.FormNumbers.JobTitleCodeReport:
                    _tableName = "JobTitleCodeTable";
                    _code = "JobTitleCode";
                    _id = "JobTitleID";
                    break;
            }
        }

        //SQLDataTable
        public override DataTable SQLDataTable()
        {
            // Builds an integer ID column defaulting to 0 and a string code column defaulting to
            // empty, named from the fields set at initialization. For JobTitleCode, for example,
            // the result is JobTitleCodeTable with JobTitleID and JobTitleCode.
            DataTable _dataTable = new DataTable();
            DataColumn _dataColumn = new DataColumn();

            _dataColumn.ColumnName = _id;
            _dataColumn.DataType = typeof(System.Int32);
            _dataColumn.DefaultValue = 0;
            _dataTable.Columns.Add(_dataColumn);

            _dataColumn = new DataColumn();
            _dataColumn.ColumnName = _code;
            _dataColumn.DataType = typeof(System.String);
            _dataColumn.DefaultValue = "";
            _dataTable.Columns.Add(_dataColumn);

            _dataTable.TableName = _tableName;

            return _dataTable;
        }

        //FilterList
        public override List<string> FilterList()
        {
            List<string> _filterList = new List<string>();

            _filterList.Add(Filters.NoFilter);

            return _filterList;
        }

        //SortOrderList
        public override List<string> SortOrderList()
        {
            List<string> _sortOrderList = new List<string>();

            // Only the data form numbers are matched here, so a report form number gets an empty
            // sort list.
            switch (this.FormNumber)
            {
                case Constants.FormNumbers.DepartmentCode:
                    _sortOrderList.Add(SortOrders.DepartmentCode);
                    break;
                case Constants.FormNumbers.JobTitleCode:
                    _sortOrderList.Add(SortOrders.JobTitle);
                    break;
            }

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

            // As in SortOrderList, report form numbers add no column to the grid.
            switch (this.FormNumber)
            {
                case Constants.FormNumbers.DepartmentCode:
                    _dg.Columns.Add(_columnProvider.DepartmentCode(true));
                    break;
                case Constants.FormNumbers.JobTitleCode:
                    _dg.Columns.Add(_columnProvider.JobTitleCode(true));
                    break;
            }

            _columnProvider = null;
        }
    }
}
