/*
 * Builds the stored-procedure commands that save incident master rows and gives its base class the
 * table layout for the incident form. Each write command gets a procedure name and one parameter
 * per column. Every parameter is bound to a DataTable column by name, so a data adapter can fill
 * it from a DataRow. Delete and update read original row values, while insert and update read
 * current ones. Reads go through an IncidentMasterSelectCommand set in the constructor, which also
 * hooks SpecialInitialization so its handler names IncidentMasterID as both code and key field.
 * GetTableStructure and SetDataGrid both work through one IncidentMasterTableStructure instance.
 */
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentMasterTable
{
    /// <summary>
    /// Adds only table-specific pieces to FormDataProvider through overrides: three write commands,
    /// the structure lists and grid setup. DeleteCommand, InsertCommand and UpdateCommand are not
    /// declared here, so they come from the base class. They must already exist when the Create
    /// methods run, because those methods only set type, text and parameters on them.
    /// </summary>
    public class IncidentMasterFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One instance is created with the provider and reused by both GetTableStructure and
        /// SetDataGrid. Any state InitializeTableStructure leaves on it is therefore seen by the
        /// later grid setup.
        /// </summary>
        private IncidentMasterTableStructure _table = new IncidentMasterTableStructure();

        public IncidentMasterFormDataProvider()
        {
            // The two field names are assigned only when FormDataProvider raises
            // SpecialInitialization. Until then PrimaryCodeFieldName and PrimaryKeyFieldName hold
            // whatever the base class gives them.
            this.SpecialInitialization += new System.EventHandler(this.IncidentMasterFormDataProvider_SpecialInitialization);
            // Select queries come from a separate provider object; this class defines only the
            // delete, insert and update commands itself.
            selectCommandProvider = new IncidentMasterSelectCommand();
        }

        private void IncidentMasterFormDataProvider_SpecialInitialization(object sender, System.EventArgs e)
        {
            // Code and key name the same column, so a lookup by code and a lookup by key both
            // resolve to the IncidentMasterID value of the row.
            PrimaryCodeFieldName = "IncidentMasterID";
            PrimaryKeyFieldName = "IncidentMasterID";
        }

        #region CreateDeleteCommand
        protected override void CreateDeleteCommand()
        {
            // With CommandType.StoredProcedure, SqlClient calls the procedure named in CommandText
            // and binds the parameters below by name. Their names must match the procedure's
            // parameter names exactly, but their order has no effect.
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "[dbo].[IncidentMasterTable_Delete]";

            // Each SqlParameter uses the long constructor: name, SQL type, size 0 (SqlClient
            // infers the size from the value), Input direction, precision and scale 0, source
            // column, row version, no null-mapping flag, a null starting value and empty XML
            // schema names. Every delete parameter reads DataRowVersion.Original because a row
            // marked Deleted has no Current version. Asking for Current on such a row throws, so
            // only original values can reach the procedure.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // IncidentStatus is sent as VarChar here and in both other commands; a type change
            // must be made in all three places to stay consistent.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentStatus", System.Data.DataRowVersion.Original, false, null, "", "", ""));

            // The location columns stored on the incident row follow: LocationID as Int and every
            // other location field as Text.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCompanyName", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCompanyName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationAddress", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationAddress", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCity", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCity", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationState", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationState", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationPostalCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPostalCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCountry", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCountry", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationPhoneNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPhoneNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationFaxNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationFaxNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationEmail", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationEmail", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationContact", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationContact", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // The CompletedBy group is NVarChar while the location group is Text. Each SqlDbType
            // has to fit what the procedure declares, or SQL Server must convert the value or
            // reject the call.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedBy", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedByTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByTitle", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedByPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // No Original_ parameter is added for LocationDescription or IncidentDescription, so
            // the delete procedure receives neither of those two columns.
            DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        #endregion

        #region CreateInsertCommand
        protected override void CreateInsertCommand()
        {
            // A data adapter uses this command for rows in the Added state. Such rows have no
            // Original version, so every parameter below reads DataRowVersion.Current.
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "[dbo].[IncidentMasterTable_Insert]";

            // No IncidentMasterID parameter and no output parameter are declared, so the row's key
            // is not sent and none of these parameters carries a new key back into the row.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentStatus", System.Data.DataRowVersion.Current, false, null, "", "", ""));

            // Apart from the two description columns, the location and CompletedBy parameters
            // mirror the delete list one for one, with Current in place of Original.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCompanyName", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCompanyName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationAddress", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationAddress", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCity", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCity", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationState", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationState", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationPostalCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPostalCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCountry", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCountry", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationPhoneNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPhoneNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationFaxNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationFaxNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationEmail", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationEmail", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationContact", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationContact", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Insert and update both carry LocationDescription and IncidentDescription, the two
            // columns the Original_ sets leave out.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationDescription", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentDescription", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedBy", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedByTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByTitle", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedByPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // CompletedDate is the last current-value parameter in all three commands; adding a
            // column means adding a matching parameter to each command that should carry it.
            InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
        }
        #endregion

        #region CreateUpdateCommand
        protected override void CreateUpdateCommand()
        {
            // For a row in the Modified state, a data adapter fills two sets from the same row.
            // The plain-named parameters take Current values, and the Original_ parameters take
            // the values the row had when it was loaded or last accepted.
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "[dbo].[IncidentMasterTable_Update]";

            // This is the only parameter given an explicit size: 4, the storage size of an Int.
            // SqlClient ignores Size for fixed-length types, so this differs from 0 in appearance
            // only.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentMasterID", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // Status comes before DateTime here but after it in the insert. Because binding is by
            // name, the order changes nothing.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentStatus", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentDateTime", System.Data.DataRowVersion.Current, false, null, "", "", ""));

            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCompanyName", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCompanyName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationAddress", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationAddress", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCity", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCity", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationState", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationState", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationPostalCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPostalCode", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationCountry", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCountry", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationPhoneNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPhoneNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationFaxNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationFaxNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationEmail", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationEmail", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationContact", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationContact", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // The two description columns are sent as current values only; they have no Original_
            // counterpart below.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LocationDescription", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IncidentDescription", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentDescription", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedBy", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedByTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByTitle", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedByPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByPhone", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));

            // Example: a row loaded with IncidentStatus "Open" and edited to "Closed" sends
            // @IncidentStatus = "Closed" and @Original_IncidentStatus = "Open". A column left
            // unchanged sends the same value in both parameters. The key is sent both ways too, so
            // @Original_IncidentMasterID still holds the loaded key even if the row's key was
            // edited.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentMasterID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentMasterID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentDateTime", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentDateTime", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_IncidentStatus", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "IncidentStatus", System.Data.DataRowVersion.Original, false, null, "", "", ""));

            // The original location set matches the delete command's list parameter for parameter;
            // keeping the two lists in step keeps both procedures fed with the same original
            // columns.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationID", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationID", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCompanyName", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCompanyName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationAddress", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationAddress", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCity", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCity", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationState", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationState", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationPostalCode", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPostalCode", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationCountry", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationCountry", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationPhoneNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationPhoneNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationFaxNumber", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationFaxNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationEmail", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationEmail", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_LocationContact", System.Data.SqlDbType.Text, 0, System.Data.ParameterDirection.Input, 0, 0, "LocationContact", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedBy", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedBy", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedByTitle", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByTitle", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedByPhone", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedByPhone", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            // As in the delete command, the Original_ set ends at CompletedDate and omits both
            // description columns.
            UpdateCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_CompletedDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "CompletedDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
        }
        #endregion

        protected override void GetTableStructure()
        {
            // Loads the structure for this connection and form number first. The four lists read
            // next come from the same _table after that call.
            _table.InitializeTableStructure(PririRixConnection, FormNumber);
            // The results replace the inherited SqlDataTable, FilterList, SortOrderList and
            // TypeSearchList values each time this method runs.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        // Used by Table Maintenance
        public override void SetDataGrid(DataGridView _dg)
        {
            // Grid layout comes from the same _table that GetTableStructure initializes. This
            // class calls InitializeTableStructure only from GetTableStructure, so the grid
            // reflects whatever that call last set up.
            _table.SetDataGrid(_dg);
        }
    }
}
