/*
 * Sets up how a form reads and writes employee master records through three stored procedures: one
 * each for delete, insert and update. The parameters of each procedure map by source column to the
 * columns of a loaded data row. The constructor subscribes two base-class event handlers and
 * installs a separate select-command provider. The overridden Create methods fill the command
 * objects that the FormDataProvider base exposes. The delete handler looks up parameters by name,
 * so it depends on CreateDeleteCommand having added them first. Table layout, filter and sort
 * lists and grid setup all come from one shared EmployeeMasterTableStructure instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.MasterTables.EmployeeMasterTable
{
    /// <summary>
    /// Every override here fills a command, list or grid that the base class owns. Each
    /// SourceColumn string below has to match a column name in the row being saved, because a
    /// data-adapter update resolves each parameter value by that name.
    /// </summary>
    public class EmployeeMasterFormDataProvider
        : FormDataProvider
    {
        /// <summary>
        /// Created once per provider and kept for its lifetime. GetTableStructure initializes this
        /// instance and SetDataGrid later calls into it, so both work on the same structure object.
        /// </summary>
        private readonly EmployeeMasterTableStructure _table =
            new EmployeeMasterTableStructure();

        /// <summary>
        /// Only attaches handlers and assigns the select provider. None of the command parameters
        /// are built here; the Create overrides do that.
        /// </summary>
        public EmployeeMasterFormDataProvider()
        {
            // The key and code column names are supplied through this base-class event rather than
            // set directly, so they are applied whenever the base raises it.
            SpecialInitialization += EmployeeFormDataProvider_SpecialInitialization;
            // The delete values that do not come from row columns, such as the replacement id,
            // reach the command through this event.
            GetDeleteParameters += EmployeeMasterFormDataProvider_GetDeleteParameters;

            // Reads go through this separate provider object, while this class builds only the
            // write commands.
            selectCommandProvider = new EmployeeMasterSelectCommand();
        }

        /// <summary>
        /// Tells the base class which row columns hold the code and the key. These are the same
        /// names bound as EmployeeCode and EmployeeID source columns in the delete and update
        /// commands below.
        /// </summary>
        private void EmployeeFormDataProvider_SpecialInitialization(object sender, EventArgs e)
        {
            // Must stay in step with the EmployeeCode source column used by @Original_EmployeeCode
            // and @EmployeeCode.
            PrimaryCodeFieldName = "EmployeeCode";
            // EmployeeID is the int key that is sent as @Original_EmployeeID in delete and update
            // and as @EmployeeID in update.
            PrimaryKeyFieldName = "EmployeeID";
        }

        /// <summary>
        /// Copies the form's current key, code and replacement id into the delete command. Each
        /// parameter is fetched through the SqlParameterCollection string indexer, which throws
        /// IndexOutOfRangeException when the name is not in the collection. This handler therefore
        /// has to run after CreateDeleteCommand has added these three names, and renaming one in
        /// either place means renaming it in both.
        /// </summary>
        private void EmployeeMasterFormDataProvider_GetDeleteParameters(object sender, EventArgs e)
        {
            // This parameter also has a source column with DataRowVersion.Original. In a
            // data-adapter update, the adapter would take its value from the row's original
            // version, so the value assigned here counts when the command is executed on its own.
            DeleteCommand.Parameters["@Original_EmployeeID"].Value = PrimaryKey;
            // @Replace_ID has no source column, so this assignment is the only place in this class
            // that gives it a value.
            DeleteCommand.Parameters["@Replace_ID"].Value = ReplacementID;
            // PrimaryCodeField is paired with PrimaryCodeFieldName, which the initialization
            // handler sets to EmployeeCode.
            DeleteCommand.Parameters["@Original_EmployeeCode"].Value = PrimaryCodeField;
        }

        /// <summary>
        /// Fills the base DeleteCommand with a call to dbo.EmployeeDelete. It adds one value-only
        /// replacement parameter, then an original-version parameter for every employee column
        /// except Notes. Binding each one to DataRowVersion.Original means the procedure receives
        /// the row as it was loaded, not as the user left it after editing.
        /// </summary>
        protected override void CreateDeleteCommand()
        {
            // In StoredProcedure mode CommandText is a procedure name and SqlClient passes
            // parameters by name. The order of the Add calls below therefore does not decide which
            // procedure parameter each value reaches.
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            // The name is schema-qualified, so SQL Server resolves the procedure in dbo rather
            // than in the caller's default schema.
            DeleteCommand.CommandText = "dbo.EmployeeDelete";
            // The short constructor leaves SourceColumn empty, so no row value is ever bound here;
            // GetDeleteParameters supplies the value.
            DeleteCommand.Parameters.Add(new SqlParameter("@Replace_ID", SqlDbType.Int));
            // The long SqlParameter constructor takes, in order: name, type, size, direction,
            // precision, scale, source column, row version, source-column null mapping, value, and
            // three XML schema strings. Size 0 lets SqlClient size each input from its actual
            // value. Precision and scale only apply to decimal types. The empty trailing strings
            // only matter for Xml parameters.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
            // Both the code and the key are sent as original values, the same pair that
            // GetDeleteParameters also writes.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeCode", DataRowVersion.Original, false, null, "", "", ""));
            // sourceColumnNullMapping set to false marks this as a plain value parameter, not an
            // IsNull companion flag. Bit carries a true or false column value as 1 or 0.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_ActiveEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "ActiveEmployee", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_MaleEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "MaleEmployee", DataRowVersion.Original, false, null, "", "", ""));
            // The string columns are VarChar with size 0. A value of "E102" is therefore sent with
            // length 4, taken from the value itself.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmployeeNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeNumber", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_MiddleInitial", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "MiddleInitial", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "LastName", DataRowVersion.Original, false, null, "", "", ""));
            // Id columns such as JobTitleID go as Int. A DBNull original value reaches the
            // procedure as SQL NULL, not as zero.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "JobTitleID", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_Address", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Address", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_City", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "City", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_State", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "State", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostalCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PostalCode", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_Country", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Country", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_FaxPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FaxPhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_HomePhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "HomePhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_WorkPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "WorkPhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_NightPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "NightPhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_PhoneExtension", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PhoneExtension", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_CellPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "CellPhone", DataRowVersion.Original, false, null, "", "", ""));
            // EMail is sent as NVarChar, so Unicode text passes through unchanged. The other
            // character columns are VarChar, except Notes, which is Text.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EMail", SqlDbType.NVarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EMail", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmergencyContact", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyContact", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmergencyPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyPhone", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_EmergencyCell", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyCell", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_DriversLicenseNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseNumber", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_DriversLicenseState", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseState", DataRowVersion.Original, false, null, "", "", ""));
            // Date columns go as DateTime. A row holding DBNull in a date column sends SQL NULL
            // rather than a default date.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_DriversLicenseExpirationDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseExpirationDate", DataRowVersion.Original, false, null, "", "", ""));
            // Typed VarChar like the other identifier strings, so any leading zeros in the stored
            // text are kept as written.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_SocialSecurityNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "SocialSecurityNumber", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_BirthDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "BirthDate", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_DateHired", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateHired", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_DateTerminated", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateTerminated", DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_DepartmentID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "DepartmentID", DataRowVersion.Original, false, null, "", "", ""));
            // This is the last delete parameter. There is no @Original_Notes, so the Notes column
            // never reaches the delete procedure.
            DeleteCommand.Parameters.Add(new SqlParameter("@Original_LocationID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "LocationID", DataRowVersion.Original, false, null, "", "", ""));
        }

        /// <summary>
        /// Fills InsertCommand for dbo.EmployeeInsert with one Current-version parameter per
        /// employee column, including Notes. No EmployeeID parameter is added, so this command
        /// sends no key value. The parameters carry no Original_ prefix because an added row has no
        /// original version to read.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            // Called with the same schema qualification as the delete and update procedures.
            InsertCommand.CommandText = "dbo.EmployeeInsert";
            // Binding to DataRowVersion.Current takes each value from the row as edited on the
            // form.
            InsertCommand.Parameters.Add(new SqlParameter("@EmployeeCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeCode", DataRowVersion.Current, false, null, "", "", ""));
            // Sent as Bit, so a true value in the row arrives at the procedure as 1.
            InsertCommand.Parameters.Add(new SqlParameter("@ActiveEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "ActiveEmployee", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@MaleEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "MaleEmployee", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmployeeNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeNumber", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@MiddleInitial", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "MiddleInitial", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "LastName", DataRowVersion.Current, false, null, "", "", ""));
            // JobTitleID, DepartmentID and LocationID are sent as Int current values in both
            // insert and update.
            InsertCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Address", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Address", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "City", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "State", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PostalCode", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@Country", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Country", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@FaxPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FaxPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@HomePhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "HomePhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@NightPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "NightPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@PhoneExtension", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PhoneExtension", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            // Same NVarChar choice as in the delete command, so the email value is typed the same
            // way in every command.
            InsertCommand.Parameters.Add(new SqlParameter("@EMail", SqlDbType.NVarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EMail", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmergencyContact", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyContact", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmergencyPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyPhone", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@EmergencyCell", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyCell", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@DriversLicenseNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseNumber", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@DriversLicenseState", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseState", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@DriversLicenseExpirationDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseExpirationDate", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@SocialSecurityNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "SocialSecurityNumber", DataRowVersion.Current, false, null, "", "", ""));
            // A blank birth date held as DBNull in the row is inserted as SQL NULL.
            InsertCommand.Parameters.Add(new SqlParameter("@BirthDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "BirthDate", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@DateHired", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateHired", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@DateTerminated", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateTerminated", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@DepartmentID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "DepartmentID", DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new SqlParameter("@LocationID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "LocationID", DataRowVersion.Current, false, null, "", "", ""));
            // Notes is the only Text parameter, a large non-Unicode type. It appears as a current
            // value in insert and update only.
            InsertCommand.Parameters.Add(new SqlParameter("@Notes", SqlDbType.Text, 0, 
                ParameterDirection.Input, 0, 0, 
                "Notes", DataRowVersion.Current, false, null, "", "", ""));
        }

        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            // The current-value block below repeats the insert's parameters one for one, under the
            // same names and types.
            UpdateCommand.CommandText = "dbo.EmployeeUpdate";
            // EmployeeCode is in the current set, so the update can send a new code while
            // @Original_EmployeeCode still carries the loaded one.
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeCode", DataRowVersion.Current, false, null, "", "", ""));
            // When a flag is unchanged, the same value goes out as both @ActiveEmployee and
            // @Original_ActiveEmployee.
            UpdateCommand.Parameters.Add(new SqlParameter("@ActiveEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "ActiveEmployee", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@MaleEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "MaleEmployee", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeNumber", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@FirstName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FirstName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@MiddleInitial", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "MiddleInitial", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "LastName", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@JobTitleID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "JobTitleID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Address", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Address", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "City", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "State", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PostalCode", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Country", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Country", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@FaxPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FaxPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@HomePhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "HomePhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@WorkPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "WorkPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@NightPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "NightPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PhoneExtension", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PhoneExtension", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@CellPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "CellPhone", DataRowVersion.Current, false, null, "", "", ""));
            // Kept as NVarChar here as well, matching @Original_EMail further down.
            UpdateCommand.Parameters.Add(new SqlParameter("@EMail", SqlDbType.NVarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EMail", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmergencyContact", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyContact", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmergencyPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyPhone", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@EmergencyCell", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyCell", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DriversLicenseNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseNumber", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DriversLicenseState", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseState", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DriversLicenseExpirationDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseExpirationDate", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@SocialSecurityNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "SocialSecurityNumber", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@BirthDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "BirthDate", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DateHired", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateHired", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DateTerminated", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateTerminated", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DepartmentID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "DepartmentID", DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LocationID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "LocationID", DataRowVersion.Current, false, null, "", "", ""));
            // Notes is sent only in its current form. Unlike every other column, it has no
            // original-value partner in this command.
            UpdateCommand.Parameters.Add(new SqlParameter("@Notes", SqlDbType.Text, 0, 
                ParameterDirection.Input, 0, 0, 
                "Notes", DataRowVersion.Current, false, null, "", "", ""));
            // The original values start here. EmployeeID appears in this block as an original
            // value and again at the end as a current one.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeID", DataRowVersion.Original, false, null, "", "", ""));
            // Carries the code as loaded, so a code that was edited on the form still reaches the
            // procedure in its earlier form.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_ActiveEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "ActiveEmployee", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_MaleEmployee", SqlDbType.Bit, 0, 
                ParameterDirection.Input, 0, 0, 
                "MaleEmployee", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmployeeNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeNumber", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_FirstName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FirstName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_MiddleInitial", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "MiddleInitial", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastName", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "LastName", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_JobTitleID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "JobTitleID", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Address", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Address", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_City", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "City", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_State", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "State", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostalCode", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PostalCode", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Country", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "Country", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_FaxPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "FaxPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_HomePhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "HomePhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_WorkPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "WorkPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_NightPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "NightPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PhoneExtension", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "PhoneExtension", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_CellPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "CellPhone", DataRowVersion.Original, false, null, "", "", ""));
            // This parameter has the same type as the current @EMail, so the procedure receives
            // both values as Unicode text.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EMail", SqlDbType.NVarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EMail", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmergencyContact", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyContact", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmergencyPhone", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyPhone", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_EmergencyCell", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "EmergencyCell", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DriversLicenseNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseNumber", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DriversLicenseState", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseState", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DriversLicenseExpirationDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DriversLicenseExpirationDate", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_SocialSecurityNumber", SqlDbType.VarChar, 0, 
                ParameterDirection.Input, 0, 0, 
                "SocialSecurityNumber", DataRowVersion.Original, false, null, "", "", ""));
            // A date cleared on the form gives DBNull as the current value, while this parameter
            // still sends the loaded date.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_BirthDate", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "BirthDate", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DateHired", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateHired", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DateTerminated", SqlDbType.DateTime, 0, 
                ParameterDirection.Input, 0, 0, 
                "DateTerminated", DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DepartmentID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "DepartmentID", DataRowVersion.Original, false, null, "", "", ""));
            // This is the last original-version parameter. Its order is irrelevant because binding
            // is by name.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LocationID", SqlDbType.Int, 0, 
                ParameterDirection.Input, 0, 0, 
                "LocationID", DataRowVersion.Original, false, null, "", "", ""));
            // The current EmployeeID is added last with size 4, which is the byte width of int.
            // For a fixed-size type such as Int the size does not change the value sent, so this
            // differs from the zeros above only in form. Since the key is not edited on the form,
            // this value normally equals @Original_EmployeeID.
            UpdateCommand.Parameters.Add(new SqlParameter("@EmployeeID", SqlDbType.Int, 4, 
                ParameterDirection.Input, 0, 0, 
                "EmployeeID", DataRowVersion.Current, false, null, "", "", ""));
        }

        /// <summary>
        /// Builds the form's table metadata from the shared structure object.
        /// InitializeTableStructure runs first, and the getters that follow read from the same
        /// instance it has just set up.
        /// </summary>
        protected override void GetTableStructure()
        {
            // PririRixConnection and FormNumber are base-class members read at call time, so they
            // need their values before this override runs.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            // Each assignment from here on replaces whatever the base-class member held before.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
            // Sets the default filter to Filters.Active, whatever FilterList contains.
            DefaultFilter = Filters.Active;
        }

        /// <summary>
        /// Grid setup is handed entirely to the shared table structure. The DataGridView passed in
        /// is configured there, not in this class.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            _table.SetDataGrid(_dg);
        }
    }
}
