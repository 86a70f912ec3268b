/*
 * Describes the recommendation rows attached to a posted inspection. SQLDataTable builds an empty
 * DataTable keyed by PostedInspectionRecommendationID and linked by PostedInspectionID. Each row
 * holds a completion flag and time, the employee's name and contact details, and the
 * recommendation text. FilterList, SortOrderList and TypeSearchList each return a new empty list,
 * so no filter, sort or search-type choices are offered. SetDataGrid lays out a five-column grid
 * of contact details plus the recommendation.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionRecommendationTable
{
    public class PostedInspectionRecommendationTableStructure : BaseTableStructure
    {
        /// <summary>
        /// Columns appear in block order. The contact columns from FirstName through Email are
        /// strings that default to empty text.
        /// </summary>
        public override DataTable SQLDataTable()
        {
            var table = new DataTable();
            DataColumn dataColumn;

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PostedInspectionRecommendationID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PostedInspectionID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "RecommendationDateTime";
            dataColumn.DataType = typeof (System.DateTime);
            // DateTime.Now is read when this method runs, so every row added to this table later
            // shares that default time.
            dataColumn.DefaultValue = System.DateTime.Now;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "Completed";
            dataColumn.DataType = typeof (bool);
            dataColumn.DefaultValue = false;
            table.Columns.Add(dataColumn);

            // Completed starts false and CompletedDateTime gets no date default, so a new row
            // starts not completed and without a completion time.
            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CompletedDateTime";
            dataColumn.DataType = typeof (System.DateTime);
            dataColumn.DefaultValue = null;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "EmployeeID";
            dataColumn.DataType = typeof (int);
            dataColumn.DefaultValue = 0;
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "FirstName";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "LastName";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "WorkPhone";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "CellPhone";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "Email";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            dataColumn = new DataColumn();
            dataColumn.ColumnName = "PostedInspectionRecommendation";
            dataColumn.DataType = typeof (string);
            dataColumn.DefaultValue = "";
            table.Columns.Add(dataColumn);

            table.TableName = "PostedInspectionRecommendationTable";

            return table;
        }

        /// <summary>
        /// Returns a new empty list, as the sort and search-type lists below also do.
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
        /// No ID column is added and no column is created with true. The grid shows last name
        /// before first name, then the two phone numbers and the recommendation. Email, the dates
        /// and the Completed flag are in the table but not in the grid.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {
            var _ = new DataColumnProvider();
            _dg.Columns.Add(_.LastName(false));
            _dg.Columns.Add(_.FirstName(false));
            _dg.Columns.Add(_.WorkPhone(false));
            _dg.Columns.Add(_.CellPhone(false));
            _dg.Columns.Add(_.PostedInspectionRecommendation(false));
        }
    }
}
