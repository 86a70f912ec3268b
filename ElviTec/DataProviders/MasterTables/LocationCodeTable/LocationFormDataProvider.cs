/*
 * Builds the data access for location records: stored-procedure delete, insert and update commands
 * whose parameters map to the location row's columns, plus a select-command provider and two event
 * handlers wired in the constructor. Insert and update values are read from each row's Current
 * version, while delete and the update's Original_ parameters are read from its Original version.
 * The delete handler fills the replacement ID and overwrites the key and code values. One
 * LocationTableStructure instance supplies the data table, the filter, sort and type-search lists,
 * and the grid layout.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;

#endregion

namespace ElviTec.DataProviders.MasterTables.LocationCodeTable
{
    /// <summary>
    /// Specializes FormDataProvider for location records by overriding its command-building,
    /// table-structure and grid hooks and by handling two of its events.
    /// </summary>
    public class LocationFormDataProvider : FormDataProvider
    {
        /// <summary>
        /// One structure object per provider. GetTableStructure initializes it and reads its lists,
        /// and SetDataGrid lays out the grid from the same instance, so both work from a single
        /// shared state.
        /// </summary>
        private LocationTableStructure _table = new LocationTableStructure();

        #region Constructor

        /// <summary>
        /// The base constructor runs before the handlers are attached and before
        /// selectCommandProvider is set, so anything base() does at that point sees neither of
        /// them.
        /// </summary>
        public LocationFormDataProvider()
            : base()
        {
            // Each new provider subscribes once here. Subscribing again elsewhere would make the
            // handler run twice per raise, which is harmless here only because it just assigns
            // fixed names.
            SpecialInitialization += new EventHandler( LocationFormDataProvider_SpecialInitialization );
            // @Replace_ID has no source column, so this handler is the only code shown that gives
            // it a value. The delete command relies on it being raised before execution.
            GetDeleteParameters += new EventHandler( LocationFormDataProvider_GetDeleteParameters );
            // Row selection is delegated to a location-specific command provider instead of being
            // built in this class like the delete, insert and update commands.
            selectCommandProvider = new LocationSelectCommand();
        }

        /// <summary>
        /// Tells the base which columns hold the human-readable code and the numeric key. The
        /// strings must match the column names used as SourceColumn in the commands below, such as
        /// "LocationCode" and "LocationID".
        /// </summary>
        private void LocationFormDataProvider_SpecialInitialization( object sender, EventArgs e )
        {
            // Must equal the "LocationCode" source column used by the @LocationCode and
            // @Original_LocationCode parameters.
            PrimaryCodeFieldName = "LocationCode";
            PrimaryKeyFieldName = "LocationID";
        }

        /// <summary>
        /// Looks each parameter up by name, so CreateDeleteCommand must already have added all
        /// three names. An indexer miss on a SqlParameterCollection throws rather than adding a
        /// parameter.
        /// </summary>
        private void LocationFormDataProvider_GetDeleteParameters( object sender, EventArgs e )
        {
            // Overwrites whatever the parameter held with the base's PrimaryKey, so the key comes
            // from the provider's state and not only from the row.
            DeleteCommand.Parameters[ "@Original_LocationID" ].Value = PrimaryKey;
            // ReplacementID is handed to the procedure as an Int. A value that cannot convert to
            // int fails when the command executes, not here.
            DeleteCommand.Parameters[ "@Replace_ID" ].Value = ReplacementID;
            // Sends the code of the record being removed alongside its ID.
            DeleteCommand.Parameters[ "@Original_LocationCode" ].Value = PrimaryCodeField;
        }

        #endregion

        #region Auto-generated stuff beneath

        protected override void CreateDeleteCommand()
        {
            // With CommandType.StoredProcedure, SqlClient binds parameters by name, so the order
            // of the Add calls below does not have to match the procedure's declaration order.
            DeleteCommand.CommandType = CommandType.StoredProcedure;
            DeleteCommand.CommandText = "dbo.LocationDelete";

            #region Parameters
            // Has no SourceColumn and no initial value, so a data adapter cannot fill it from the
            // row. It gets its value only from LocationFormDataProvider_GetDeleteParameters.
            DeleteCommand.Parameters.Add( new SqlParameter( "@Replace_ID", SqlDbType.Int ) );
            // DataRowVersion.Original makes an adapter take the row's value as it was when last
            // loaded or accepted, not the edited value. A changed key still deletes the stored
            // record.
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_LocationID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "LocationID", DataRowVersion.Original, false, null, "", "", "" ) );
            // Size 0 on an NVarChar parameter lets SqlClient infer the size from the value. A
            // 12-character code is sent as 12 characters with no truncation here.
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_LocationCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "LocationCode", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Original, false, null, "", "", "" ) );
            // The Int parameters (ContactID, SicCode, NaicsCode, NumberOfEmployees,
            // TotalEmployeeHours and LocationID) expect values convertible to 32-bit integers. A
            // DBNull in the row is passed through as SQL NULL.
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_ContactID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ContactID", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_IndustryDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "IndustryDescription", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_SicCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "SicCode", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_NaicsCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NaicsCode", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_NumberOfEmployees", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NumberOfEmployees", DataRowVersion.Original, false, null, "", "", "" ) );
            DeleteCommand.Parameters.Add( new SqlParameter( "@Original_TotalEmployeeHours", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TotalEmployeeHours", DataRowVersion.Original, false, null, "", "", "" ) );
            #endregion
        }

        /// <summary>
        /// Sets up the insert stored procedure with 16 parameters, one per column except
        /// LocationID. The row's key is never sent on insert.
        /// </summary>
        protected override void CreateInsertCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            // The procedure name must exist in the dbo schema of the database reached through the
            // provider's connection.
            InsertCommand.CommandText = "dbo.LocationInsert";

            #region Parameters
            // DataRowVersion.Current sends the values as the user last edited them. A new row has
            // no Original version, which is why insert uses only Current.
            InsertCommand.Parameters.Add( new SqlParameter( "@LocationCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "LocationCode", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Current, false, null, "", "", "" ) );
            // ContactID is an Int like the codes and counts below, so a row value that is not
            // numeric fails conversion when the command runs.
            InsertCommand.Parameters.Add( new SqlParameter( "@ContactID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ContactID", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@IndustryDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "IndustryDescription", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@SicCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "SicCode", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@NaicsCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NaicsCode", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@NumberOfEmployees", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NumberOfEmployees", DataRowVersion.Current, false, null, "", "", "" ) );
            InsertCommand.Parameters.Add( new SqlParameter( "@TotalEmployeeHours", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TotalEmployeeHours", DataRowVersion.Current, false, null, "", "", "" ) );
            #endregion
        }

        /// <summary>
        /// Sets up the update stored procedure with 34 parameters: 17 Current values, including
        /// LocationID, followed by the same 17 columns as Original values. The procedure receives
        /// both the new values and the values the row was loaded with.
        /// </summary>
        protected override void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = CommandType.StoredProcedure;
            UpdateCommand.CommandText = "dbo.LocationUpdate";

            #region Parameters
            // Size 4 is the only explicit size in these commands. For a fixed-length Int it has no
            // effect, so it behaves like the size-0 Int parameters.
            UpdateCommand.Parameters.Add( new SqlParameter( "@LocationID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "LocationID", DataRowVersion.Current, false, null, "", "", "" ) );
            // Current values start here. If a user changes a code from "A1" to "B2", @LocationCode
            // carries "B2" while @Original_LocationCode carries "A1".
            UpdateCommand.Parameters.Add( new SqlParameter( "@LocationCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "LocationCode", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@ContactID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ContactID", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@IndustryDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "IndustryDescription", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@SicCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "SicCode", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@NaicsCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NaicsCode", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@NumberOfEmployees", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NumberOfEmployees", DataRowVersion.Current, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@TotalEmployeeHours", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TotalEmployeeHours", DataRowVersion.Current, false, null, "", "", "" ) );
            // Original values start here. Both @LocationID and @Original_LocationID read the
            // LocationID column, one from each row version, so an edited key can be told apart
            // from the stored one.
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_LocationID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "LocationID", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_LocationCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "LocationCode", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_ContactID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "ContactID", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_IndustryDescription", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "IndustryDescription", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_SicCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "SicCode", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_NaicsCode", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NaicsCode", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_NumberOfEmployees", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "NumberOfEmployees", DataRowVersion.Original, false, null, "", "", "" ) );
            UpdateCommand.Parameters.Add( new SqlParameter( "@Original_TotalEmployeeHours", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "TotalEmployeeHours", DataRowVersion.Original, false, null, "", "", "" ) );
            #endregion
        }

        #endregion

        #region Form Specific

        /// <summary>
        /// Loads the structure for this form and copies four of its results into the base
        /// provider's properties, replacing any values set before.
        /// </summary>
        protected override void GetTableStructure()
        {
            // Runs before the four getters below on the same _table instance, so whatever they
            // return depends on this call and on the connection and FormNumber passed to it.
            _table.InitializeTableStructure( PririRixConnection, FormNumber );

            // SqlDataTable, FilterList, SortOrderList and TypeSearchList are all taken from the
            // one initialized structure, so they describe the same table.
            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Custom defined Grid Setup
        /// </summary>
        public override void SetDataGrid( DataGridView _dg )
        {
            // Delegates grid layout to the shared _table. The layout therefore reflects whatever
            // GetTableStructure last initialized on it, if it has run.
            _table.SetDataGrid( _dg );
        }

        #endregion
    }
}
