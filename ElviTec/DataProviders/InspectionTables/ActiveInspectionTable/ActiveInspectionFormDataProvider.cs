/*
 * Maps the active-inspection table onto stored procedures for delete, insert and update, and hands
 * table layout and grid setup to an ActiveInspectionTableStructure. The constructor attaches a
 * select-command provider and subscribes to SpecialInitialization, whose handler names
 * ActiveInspectionID as both code and key field. Each Create*Command override fills a command
 * object exposed by the base with a procedure name and parameters bound to row columns by
 * SourceColumn and DataRowVersion. GetTableStructure and SetDataGrid both work on the single
 * _table instance.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.InspectionTables.ActiveInspectionTable
{
    public class ActiveInspectionFormDataProvider : FormDataProvider
    {
        
        /// <summary>
        /// Created with the provider and kept for its lifetime; GetTableStructure initializes it
        /// and SetDataGrid reuses it, so both act on the same structure object.
        /// </summary>
        ActiveInspectionTableStructure _table = new ActiveInspectionTableStructure();

        /// <summary>
        /// Only wires things up: the field names are assigned later, when SpecialInitialization is
        /// raised, and reads are delegated to ActiveInspectionSelectCommand while the three
        /// Create*Command overrides below describe the writes.
        /// </summary>
        public ActiveInspectionFormDataProvider()
        {
            SpecialInitialization += new EventHandler(ActiveInspectionFormDataProvider_SpecialInitialization);
            selectCommandProvider = new ActiveInspectionSelectCommand();
        }

        /// <summary>
        /// Points PrimaryCodeFieldName and PrimaryKeyFieldName at the same column, so for this
        /// table the code and the key are one value.
        /// </summary>
        void ActiveInspectionFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            PrimaryCodeFieldName = "ActiveInspectionID";
            PrimaryKeyFieldName = "ActiveInspectionID";

        }

        #region FormDataProvider Overrides

        /// <summary>
        /// Every parameter uses DataRowVersion.Original, the only version a deleted DataRow still
        /// holds, so the procedure receives the values as they were loaded and not any edits made
        /// before the delete. Notes is not passed. A size of 0 leaves SqlClient to infer VarChar
        /// lengths from each value.
        /// </summary>
        override protected void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[ActiveInspectionTable_Delete]";
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_InspectionScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_InspectionStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionStatus", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// The insert sends no ActiveInspectionID, so the new row's key is not taken from the
        /// client row. Every parameter reads the Current version, which is the only version an
        /// added DataRow has. The size 4 on the Int parameter matches that type's fixed width and
        /// does not change the value sent.
        /// </summary>
        override protected void CreateInsertCommand()
        {
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[ActiveInspectionTable_Insert]";
            InsertCommand.Parameters.Add(new SqlParameter("@InspectionScheduleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@InspectionStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionStatus", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));

        }

        override protected void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[ActiveInspectionTable_Update]";
            UpdateCommand.Parameters.Add(new SqlParameter("@ActiveInspectionID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@InspectionScheduleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@InspectionStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionStatus", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The Original block starts here and follows the same column order as the Current
            // block, but without Notes.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveInspectionID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ActiveInspectionID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_InspectionScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_ScheduledDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduledDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_InspectionStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionStatus", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
 
        }

        /// <summary>
        /// Initializes _table from PririRixConnection and FormNumber, then copies its data table,
        /// filter list, sort order list and type search list into the base properties. The
        /// initialize call comes before the four reads, so what they return comes from the
        /// structure set up for this connection and form number.
        /// </summary>
        override protected void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection,FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Grid setup is delegated entirely to _table, and the grid passed in is handed on as it
        /// is.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
        #endregion

    }
}
