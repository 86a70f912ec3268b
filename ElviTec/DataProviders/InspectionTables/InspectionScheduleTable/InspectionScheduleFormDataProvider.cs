/*
 * Binds the inspection-schedule table to its delete, insert and update stored procedures and
 * delegates layout and grid setup to an InspectionScheduleTableStructure. The constructor attaches
 * the select-command provider and a SpecialInitialization handler that names InspectionScheduleID
 * as code and key field. Write parameters take their values from row columns by SourceColumn,
 * using Current versions for new values and Original versions for values as loaded.
 * GetTableStructure fills the base's data table and lists from _table, and SetDataGrid passes the
 * grid to that same instance.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.InspectionTables.InspectionScheduleTable
{
    public class InspectionScheduleFormDataProvider : FormDataProvider
    {
        
        /// <summary>
        /// One structure instance per provider, shared by GetTableStructure and SetDataGrid.
        /// </summary>
        InspectionScheduleTableStructure _table = new InspectionScheduleTableStructure();

        /// <summary>
        /// Field names are not set here but in the SpecialInitialization handler, so they are only
        /// in place once that event has been raised.
        /// </summary>
        public InspectionScheduleFormDataProvider()
        {
            SpecialInitialization += new EventHandler(InspectionScheduleFormDataProvider_SpecialInitialization);
            selectCommandProvider = new InspectionScheduleSelectCommand();
        }

        void InspectionScheduleFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            PrimaryCodeFieldName = "InspectionScheduleID";
            PrimaryKeyFieldName = "InspectionScheduleID";
        }

        #region FormDataProvider Overrides

        /// <summary>
        /// Deleted rows keep only their Original version, which is why every parameter here uses
        /// DataRowVersion.Original. All columns except Notes are passed.
        /// </summary>
        override protected void CreateDeleteCommand()
        {
            DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[InspectionScheduleTable_Delete]";
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_InspectionScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LastDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_ScheduleDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduleDays", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// No InspectionScheduleID is sent, so the new row's key is not taken from the client row.
        /// Each parameter reads the Current version, the only version an added DataRow has.
        /// </summary>
        override protected void CreateInsertCommand()
        {
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[InspectionScheduleTable_Insert]";
            InsertCommand.Parameters.Add(new SqlParameter("@LastDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@ScheduleDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduleDays", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        override protected void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[InspectionScheduleTable_Update]";
            // Size 4 is given only for the key's Int. SqlClient ignores size for fixed-width
            // types, and the 0 on VarChar parameters lets it infer the length from each value.
            UpdateCommand.Parameters.Add(new SqlParameter("@InspectionScheduleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@ScheduleDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduleDays", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // From here on, the parameters carry the row as it was loaded.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_InspectionScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "InspectionScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_ScheduleDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "ScheduleDays", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));            
        }

        /// <summary>
        /// InitializeTableStructure runs before the four reads, so the data table and the filter,
        /// sort order and type search lists copied into base properties reflect this connection and
        /// form number.
        /// </summary>
        override protected void GetTableStructure()
        {
            _table.InitializeTableStructure(PririRixConnection, FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Grid setup is handed to _table, the same structure that GetTableStructure initialized.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
        #endregion
        

       


    }
}
