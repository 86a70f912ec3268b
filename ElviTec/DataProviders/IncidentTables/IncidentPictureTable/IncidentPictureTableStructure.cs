/*
 * Defines the incident picture table: a five-column DataTable schema with typed defaults, three
 * lists for filtering, sorting and type search that are all returned empty, and the grid columns
 * shown to the user. Callers take the schema from SQLDataTable and the grid setup from
 * SetDataGrid, and the grid shows only three of the five schema columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.IncidentPictureTable
{
    public class IncidentPictureTableStructure : BaseTableStructure
    {
        public override DataTable SQLDataTable()
        {
            DataTable _dt = new DataTable();
            DataColumn _dc;
            _dc = new DataColumn();

            _dc.ColumnName = "IncidentPictureID";
            _dc.DataType = typeof(int);
            _dc.DefaultValue = 0;
            _dt.Columns.Add(_dc);
            _dc = new DataColumn();
            _dc.ColumnName = "IncidentMasterID";
            _dc.DataType = typeof(int);
            _dc.DefaultValue = 0;
            _dt.Columns.Add(_dc);
            _dc = new DataColumn();
            _dc.ColumnName = "PictureDateTime";
            _dc.DataType = typeof(DateTime);
            // DateTime.Now is read once, when SQLDataTable runs, and kept as a fixed default, so
            // every row later added without a date gets that same moment, not the time it was
            // added.
            _dc.DefaultValue = DateTime.Now;
            _dt.Columns.Add(_dc);
            _dc = new DataColumn();
            _dc.ColumnName = "PictureDescription";
            _dc.DataType = typeof(String);
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);
            _dc = new DataColumn();
            _dc.ColumnName = "PictureFileName";
            _dc.DataType = typeof(String);
            _dc.DefaultValue = "";
            _dt.Columns.Add(_dc);
            _dt.TableName = "IncidentPictureTable";
            return _dt;
        }


        public override List<string> FilterList()
        {
            List<string> _li = new List<string>();
            return _li;
        }

        public override List<string> SortOrderList()
        {
            List<string> _li = new List<string>();
            return _li;
        }

        public override List<string> TypeSearchList()
        {
            List<string> _li = new List<string>();
            return _li;
        }

        /// <summary>
        /// Appends columns without clearing the grid, so calling this twice shows each column
        /// twice; the two ID columns are left out of the grid.
        /// </summary>
        public override void SetDataGrid(DataGridView _dg)
        {

            DataColumnProvider _ts = new DataColumnProvider();
            {
                _dg.Columns.Add((DataGridViewColumn)_ts.PictureDateTime(false));
                _dg.Columns.Add((DataGridViewColumn)_ts.PictureDescription(false));
                _dg.Columns.Add((DataGridViewColumn)_ts.PictureFileName(false));
            }
            _ts = null;
        }
    } 
}
