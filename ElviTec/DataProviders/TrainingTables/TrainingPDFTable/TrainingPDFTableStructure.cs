/*
 * Describes the table of PDF entries linked to a training schedule. SQLDataTable builds an empty
 * DataTable with an int key, the TrainingScheduleID link, a date, and three text fields for type,
 * description and file name. FilterList, SortOrderList and TypeSearchList each return a new empty
 * list, so no filter, sort or search choices are offered. SetDataGrid shows the four descriptive
 * columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.TrainingTables.TrainingPDFTable
{
    public class TrainingPDFTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            var table = new DataTable();
            DataColumn dataColumn;

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "TrainingPDFID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "TrainingScheduleID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PDFDateTime";
            dataColumn.DataType = typeof (System.DateTime);
            // DateTime.Now is read when the table is built, so rows added later all default to
            // that same moment.
            dataColumn.DefaultValue = System.DateTime.Now;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PDFType";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PDFDescription";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PDFFileName";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            table.TableName = "TrainingPDFTable";

            return table;
        }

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
        /// Neither ID column is shown, and every column is created with false. Date, type,
        /// description and file name appear from left to right.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            var _ = new DataColumnProvider();
            _dg.Columns.Add(_.PDFDateTime(false));
            _dg.Columns.Add(_.PDFType(false));
            _dg.Columns.Add(_.PDFDescription(false));
            _dg.Columns.Add(_.PDFFileName(false));
        }
    }
}
