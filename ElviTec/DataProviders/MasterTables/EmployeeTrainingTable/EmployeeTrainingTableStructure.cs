/*
 * Defines the employee training table layout for the data-provider framework. SQLDataTable builds
 * an empty DataTable of training-history rows. Each row is tied to a training schedule by an int
 * ID and holds class, location and leader text, a pass flag and notes. FilterList, SortOrderList
 * and TypeSearchList each return a new empty list, so no filter, sort or search-type choices are
 * offered. SetDataGrid adds four display columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.MasterTables.EmployeeTrainingTable
{
    public class EmployeeTrainingTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Columns are added in block order, from TrainingHistoryID to EmployeeNotes.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            var table = new DataTable();
            DataColumn dataColumn;

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "TrainingHistoryID";
            dataColumn.DataType = typeof(int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "TrainingScheduleID";
            dataColumn.DataType = typeof(int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "StartDateTime";
            dataColumn.DataType = typeof(System.DateTime);
            // The default is built as text: today's short date, formatted by the current culture,
            // followed by " 09:00 AM". This gives nine in the morning on the day this method runs,
            // even though the column itself is typed DateTime.
            dataColumn.DefaultValue = System.DateTime.Now.ToShortDateString() + " 09:00 AM";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "TrainingClassCode";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LocationCode";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LeaderLastName";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LeaderFirstName";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LeaderTitle";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "Passed";
            dataColumn.DataType = typeof(bool);
            // New rows start as not passed.
            dataColumn.DefaultValue = false;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "EmployeeNotes";
            dataColumn.DataType = typeof(string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            table.TableName = "EmployeeTrainingTable";

            return table;
        }

        /// <summary>
        /// Returns a new empty list, as SortOrderList and TypeSearchList below also do, so this
        /// table offers no choices.
        /// </summary>
        public override List<string> FilterList()
        {
            var filterList = new List<string>();

            return filterList;
        }

        public override List<string> SortOrderList()
        {
            var sortList = new List<string>();

            return sortList;
        }

        public override List<string> TypeSearchList()
        {
            var typeSearches = new List<string>();

            return typeSearches;
        }

        /// <summary>
        /// The grid leads with TrainingScheduleID, the only column created with true, rather than
        /// TrainingHistoryID. The leader, pass and note fields are not shown.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            var _ = new DataColumnProvider();
            _dg.Columns.Add(_.TrainingScheduleID(true));
            _dg.Columns.Add(_.StartDateTime(false));
            _dg.Columns.Add(_.TrainingClassCode(false));
            _dg.Columns.Add(_.LocationCode(false));
        }
    }
}
