/*
 * Connects the TrainingEmployeeTable to form editing by giving the FormDataProvider base its
 * stored-procedure delete, insert and update commands and the table's structure. Each Create
 * method only configures a command object the base already holds. It maps every stored-procedure
 * parameter to a DataTable source column so a data adapter can fill the parameter from each
 * changed row. Original-version parameters carry the values the row had when loaded, and
 * current-version ones carry the edited values. One private TrainingEmployeeTableStructure
 * instance feeds both GetTableStructure and SetDataGrid, so the DataSet schema, search lists and
 * grid columns share one source.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingEmployeeTable {
   
    /// <summary>
    /// The concrete TrainingEmployeeFormDataProvider, which handles form access for the TrainingEmployeeTable table.
    /// </summary>
    public class TrainingEmployeeFormDataProvider : FormDataProvider {
        
        /// <summary>
        /// Table structure used for creating the DataSet and DataGridView.
        /// </summary>
        private TrainingEmployeeTableStructure _table = new TrainingEmployeeTableStructure();

        /// <summary>
        /// Constructor for TrainingEmployeeFormDataProvider.
        /// </summary>
        public TrainingEmployeeFormDataProvider() :
            base() {
            // The handler is attached only after base() has finished, so it cannot run during base
            // construction; the key field names are assigned whenever the base raises
            // SpecialInitialization afterwards.
            this.SpecialInitialization += new System.EventHandler(this.TrainingEmployeeFormDataProvider_SpecialInitialization);
            // Loading rows is delegated to this select provider, while the write commands below
            // are built by this class itself.
            selectCommandProvider = new TrainingEmployeeSelectCommand();
        }

        /// <summary>
        /// Handles special setup for the specific FormDataProvider.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrainingEmployeeFormDataProvider_SpecialInitialization(object sender,
                                                          System.EventArgs e) {
            // The code field and the key field name the same column, so the record's code as used
            // by the base is the integer TrainingEmployeeID itself.
            this.PrimaryCodeFieldName = "TrainingEmployeeID";
            this.PrimaryKeyFieldName = "TrainingEmployeeID";
        }

        /// <summary>
        /// Create the delete command for the TrainingEmployeeTable table.
        /// </summary>
        protected override void CreateDeleteCommand() {
            // DeleteCommand is not created here, only filled in, so it must already exist when the
            // base calls this override or the first access throws NullReferenceException.
            // Stored-procedure parameters are matched by name, so each name below must match the
            // procedure's declared parameter.
            DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[TrainingEmployeeTable_Delete]";
            // Every delete parameter reads its source column at DataRowVersion.Original, because a
            // row marked deleted in a DataTable has no Current version and only its original
            // values can still be read.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingEmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingEmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The remaining arguments repeat one pattern: size, precision and scale 0, input
            // direction, no null mapping and a null initial value, so the adapter supplies each
            // value from the row at execution time.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // Passed is sent as Bit, so the column's boolean maps to 0 or 1 in the procedure call.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The text columns are sent as VarChar with size 0, so the length comes from the value
            // itself rather than from a fixed limit set here.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmployeeNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_JobTitleCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_WorkPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WorkPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CellPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CellPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // EMail is the only NVarChar among the text parameters, so it alone is passed as
            // Unicode. The delete list ends here with no Notes parameter, so Notes takes no part
            // in the values sent for a delete.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EMail", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EMail", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Create the insert command for the TrainingEmployeeTable table.
        /// </summary>
        protected override void CreateInsertCommand() {
            // Like the delete command, InsertCommand must already exist before this runs. There is
            // no TrainingEmployeeID parameter, so the new row's ID is left to the database, and
            // because every parameter is Input no generated ID is read back into the row through
            // this command.
            InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[TrainingEmployeeTable_Insert]";
            // Insert parameters read DataRowVersion.Current, the values as entered in the new row,
            // since an added row has no original version.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TrainingScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Passed, the employee columns and the contact columns are all sent as part of the
            // training row, so the inserted record holds its own copy of the employee's number,
            // name, job title and phones as they were when the row was filled.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmployeeNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JobTitleCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WorkPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WorkPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CellPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CellPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EMail", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EMail", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Notes is sent as Text. It appears in the insert list and in the current-value half
            // of the update list, but not among the original values of the update or delete
            // commands.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Create the update command for the TrainingEmployeeTable table.
        /// </summary>
        protected override void CreateUpdateCommand() {
            // UpdateCommand must already exist as well; this method only sets its procedure name
            // and parameters.
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[TrainingEmployeeTable_Update]";
            // The current TrainingEmployeeID identifies the row being updated. Its size is 4 while
            // the other parameters pass 0; for a fixed-length type such as Int the size is not
            // used, so both forms behave the same.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TrainingEmployeeID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "TrainingEmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // From here to @Notes each column is sent at its current, edited value, in the same
            // order and with the same types as the insert list.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TrainingScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EmployeeNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@JobTitleCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@WorkPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WorkPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CellPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CellPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@EMail", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EMail", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Notes", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "Notes", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // From here each column is sent a second time at DataRowVersion.Original, so the
            // procedure receives both the edited and the loaded values. For example, if Passed
            // changed from false to true, @Passed is 1 and @Original_Passed is 0, while unchanged
            // columns send the same value twice.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingEmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingEmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_TrainingScheduleID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "TrainingScheduleID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_Passed", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "Passed", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmployeeID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EmployeeNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EmployeeNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_FirstName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FirstName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_MiddleInitial", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "MiddleInitial", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LastName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "LastName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_JobTitleCode", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "JobTitleCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_WorkPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "WorkPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CellPhone", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CellPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The original-value list ends without Notes, as the delete list does, so a change to
            // Notes reaches the procedure only through @Notes.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_EMail", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "EMail", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Gets the system needed information about the table structure.
        /// </summary>
        protected override void GetTableStructure() {
            // The structure is initialized with this provider's connection and form number before
            // any of its schema or lists are read in the lines below.
            _table.InitializeTableStructure(this.PririRixConnection,
                                              this.FormNumber);
            // The returned DataTable sets the shape of the DataSet that the commands above work
            // against. Each SourceColumn named in their parameters has to exist in it for the
            // adapter to fill that parameter.
            this.SqlDataTable = _table.SQLDataTable();
            // The filter, sort order and search-type lists are taken straight from the structure.
            // Changing which criteria the form offers is therefore done in
            // TrainingEmployeeTableStructure, not here.
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Sets the DataGridView columns object using the table structure.
        /// </summary>
        /// <param name="_dg">The DataGridView</param>
        public override void SetDataGrid(DataGridView _dg) {
            // Grid columns come from the same structure instance used in GetTableStructure, so the
            // grid layout and the DataSet schema are defined in one place.
            _table.SetDataGrid(_dg);
        }
    }
}
