/*
 * Maps training schedule rows between a form's data table and SQL Server stored procedures by
 * specializing the FormDataProvider base class. The constructor subscribes a handler that names
 * the key column when the base raises SpecialInitialization, and it installs the select command
 * object. CreateDeleteCommand, CreateInsertCommand and CreateUpdateCommand each set a procedure
 * name on a base command and bind one parameter per row column, using the original row version for
 * matching and the current version for new values. Notes is bound only as a current value, so the
 * delete and the original-value part of the update leave it out. GetTableStructure and SetDataGrid
 * route through one private table-structure object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.DataProviders.TrainingTables.TrainingScheduleTable;

namespace ElviTec.DataProviders.TrainingTables.TrainingScheduleTable
{
    public class TrainingScheduleFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// Single table-structure instance read by GetTableStructure and used again by SetDataGrid,
        /// so both see the same columns and lists.
        /// </summary>
        TrainingScheduleTableStructure _table = new TrainingScheduleTableStructure();


        public TrainingScheduleFormDataProvider()
        {
            // The handler is attached rather than run directly, so key names are set at whatever
            // point the base class raises SpecialInitialization.
            SpecialInitialization += TrainingScheduleFormDataProvider_SpecialInitialization;
            // Supplies the reading side; this class itself configures only the delete, insert and
            // update commands.
            selectCommandProvider = new TrainingScheduleSelectCommand();
        }


        void TrainingScheduleFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Code and key both use TrainingScheduleID, so a lookup by code and a lookup by key
            // resolve to the same column.
            PrimaryCodeFieldName = "TrainingScheduleID";
            PrimaryKeyFieldName = "TrainingScheduleID";
        }

       protected override void CreateDeleteCommand()
		{
			//Code for Delete command.
            DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // Because CommandType is StoredProcedure, SqlClient matches parameters by name, so
            // each name below must exist on the procedure; the order of the Add calls is not
            // significant.
            DeleteCommand.CommandText = "[dbo].[TrainingScheduleTable_Delete]";
            // Every delete parameter uses DataRowVersion.Original, since a deleted row exposes
            // only its original values and reading Current from it throws. Constructor order:
            // name, type, size, direction, precision, scale, source column, source version, null
            // mapping, value, then three XML schema names.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The two dates are passed as they were loaded, so the procedure can compare them with
            // the stored row.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_StartDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EndDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EndDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Size 0 on a VarChar lets the length follow the actual string at run time.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ClassStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ClassStatus", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The location is sent as an ID plus its code and description, each taken from its own
            // row column.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingClassID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Bit maps to the column's boolean value; DBNull in the row is sent as SQL NULL.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderIsEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderIsEmployee", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The leader's name, title and phone fields use NVarChar, unlike the VarChar location
            // and status fields, so they are sent as Unicode strings.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderLastName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderLastName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderFirstName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderFirstName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderTitle", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderCell", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderCell", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        protected override void CreateInsertCommand()
		{
			//Code for Insert command.
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // TrainingScheduleID is not among the insert parameters, so the procedure gets only
            // the fourteen data columns.
            InsertCommand.CommandText = "[dbo].[TrainingScheduleTable_Insert]";
            // Insert reads DataRowVersion.Current, which holds the values as entered in the new
            // row; an added row has no original version to read.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EndDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClassStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ClassStatus", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TrainingClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingClassID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // LeaderIsEmployee and EmployeeID are bound as separate columns; the provider sends
            // both as they stand and applies no rule between them.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderIsEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderIsEmployee", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Unicode leader fields, matching the NVarChar types used by the delete command.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderLastName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderLastName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderFirstName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderFirstName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderTitle", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderCell", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderCell", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Notes is sent on insert even though the delete command has no Notes parameter.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        protected override void CreateUpdateCommand()
		{
			//Code for Update command.
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // Update sends each column twice, once as the current value and once as the original,
            // for a total of sixteen current and fifteen original parameters.
            UpdateCommand.CommandText = "[dbo].[TrainingScheduleTable_Update]";
            // Size 4 is not used for an Int parameter, which is fixed length; the key travels as
            // its current value here and as its original value below.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TrainingScheduleID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Current-version parameters carry the edited values that the procedure writes to the
            // row.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@StartDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EndDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EndDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ClassStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ClassStatus", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TrainingClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingClassID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderIsEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderIsEmployee", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Bound to the row's current EmployeeID, whatever LeaderIsEmployee holds.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderLastName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderLastName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderFirstName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderFirstName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderTitle", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LeaderCell", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderCell", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Notes has a current-value parameter but no @Original_Notes, so only its new value
            // reaches the procedure.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Original-version parameters describe the row as it was loaded. For example, a
            // ClassStatus read as "Open" and edited to "Closed" is sent as @ClassStatus = "Closed"
            // and @Original_ClassStatus = "Open", letting the procedure match the row as it was
            // read.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Original dates are sent alongside the new ones at the top of the list, so an edited
            // start time yields two different values.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_StartDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "StartDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EndDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "EndDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_ClassStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "ClassStatus", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationDescription", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingClassID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingClassID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Original bit value, paired with the current @LeaderIsEmployee above.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderIsEmployee", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderIsEmployee", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderLastName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderLastName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderFirstName", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderFirstName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderTitle", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Last original parameter; from @Original_TrainingScheduleID down, the list has the
            // same fifteen columns as the delete command.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LeaderCell", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LeaderCell", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        #region special initialization
        protected override void GetTableStructure()
        {
            // This call runs before the getters below, which all read from the same _table, using
            // the base connection and form number.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            // Replaces the base data table with the one built by the structure; the filter, sort
            // and type-search lists are taken from it in the same way.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // Grid columns and layout are left to the table structure that built the data table.
            _table.SetDataGrid(_dg);
        }
        #endregion

    }

   
}
