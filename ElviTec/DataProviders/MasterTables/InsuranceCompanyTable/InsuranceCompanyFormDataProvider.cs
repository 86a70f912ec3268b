/*
 * Sets up the database commands for the insurance company master table as stored-procedure calls
 * for insert, update and delete, with each parameter bound to a DataTable column. Insert and
 * update take each row's current values, and update and delete also send the values as originally
 * loaded under @Original_ names. Delete also carries @Replace_ID, and the GetDeleteParameters
 * handler sets it and two key values directly from the provider's PrimaryKey, ReplacementID and
 * PrimaryCodeField. The table shape, the filter, sort and search lists and the grid columns all
 * come from one InsuranceCompanyTableStructure instance, which is initialized with the connection
 * and form number before it is read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
namespace ElviTec.DataProviders.MasterTables.InsuranceCompanyTable {
    /// <summary>
    /// Fills in only the details for this table: procedure names, parameters, key field names and
    /// structure. Nothing in this class executes the commands it configures.
    /// </summary>
    public class InsuranceCompanyFormDataProvider : FormDataProvider {
		
		/// <summary>
		/// One structure object per provider, so GetTableStructure and SetDataGrid both work
		/// against the same instance, including whatever state InitializeTableStructure gave it.
		/// </summary>
		private InsuranceCompanyTableStructure _table = new InsuranceCompanyTableStructure();

        /// <summary>
        /// The handlers are subscribed once, here. Subscribing them again elsewhere would make each
        /// run twice for every event raised.
        /// </summary>
        public InsuranceCompanyFormDataProvider() {
            this.SpecialInitialization += new EventHandler(this.InsuranceCompanyFormDataProvider_SpecialInitialization);
            this.GetDeleteParameters += new EventHandler(this.InsuranceCompanyFormDataProvider_GetDeleteParameters);
            // selectCommandProvider is a base-class field. Assigning it here gives this provider
            // its select logic from InsuranceCompanySelectCommand.
            selectCommandProvider = new InsuranceCompanySelectCommand();
        }

        /// <summary>
        /// Names the code and key fields for the base class. These strings are the same names used
        /// as source columns for the InsuranceCode and InsuranceID parameters in the commands
        /// below, so renaming a column means changing both places.
        /// </summary>
        private void InsuranceCompanyFormDataProvider_SpecialInitialization(object sender, EventArgs e) {
            this.PrimaryCodeFieldName = "InsuranceCode";
            this.PrimaryKeyFieldName = "InsuranceID";
        }

        /// <summary>
        /// Assigns values directly to three delete parameters. The string indexer of the parameter
        /// collection throws when a name is absent, so this handler works only after
        /// CreateDeleteCommand has added these exact names. Renaming a parameter there requires the
        /// same rename here.
        /// </summary>
        private void InsuranceCompanyFormDataProvider_GetDeleteParameters(object sender, EventArgs e) {
            // The key of the record to delete is taken from the provider's PrimaryKey, not read
            // from a DataRow.
            this.DeleteCommand.Parameters["@Original_InsuranceID"].Value = this.PrimaryKey;
            // @Replace_ID has no source column, so this assignment is the only place it gets a
            // value.
            this.DeleteCommand.Parameters["@Replace_ID"].Value = this.ReplacementID;
            // Also set by hand, from PrimaryCodeField. The remaining @Original_ parameters get
            // values only through their source-column bindings.
            this.DeleteCommand.Parameters["@Original_InsuranceCode"].Value = this.PrimaryCodeField;
        }

		protected override void CreateDeleteCommand() {
            this.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DeleteCommand.CommandText = "dbo.InsuranceCompany_Delete";
            // An Int parameter with no source column and no initial value. It is filled only by
            // the GetDeleteParameters handler.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Replace_ID", SqlDbType.Int));
            // A size of 0 lets SqlClient infer the length from the value. A null-mapping flag of
            // false means the parameter carries the column value itself, not an indicator of
            // whether that value is null.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_InsuranceID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InsuranceID", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_InsuranceCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InsuranceCode", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PolicyNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PolicyNumber", DataRowVersion.Original, false, null, "", "", ""));
            // The policy dates are bound as DateTime, so when the parameters are filled these
            // column values must be DateTime or DBNull.
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PolicyStartDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyStartDate", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_PolicyEndDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyEndDate", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_AgentName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentName", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_AgentPhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentPhoneNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_AgentFaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentFaxNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.DeleteCommand.Parameters.Add(new SqlParameter("@Original_AgentEMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentEMail", DataRowVersion.Original, false, null, "", "", ""));
            
		}

		/// <summary>
		/// Builds the insert call with the current version of seventeen columns. InsuranceID is not
		/// among them, so a new row's key is never sent from the DataTable, and no output parameter
		/// reads a key back after the insert.
		/// </summary>
		protected override void CreateInsertCommand() {
            this.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.InsertCommand.CommandText = "dbo.InsuranceCompany_Insert";
            // DataRowVersion.Current takes each value as edited. For a newly added row, that is
            // the only version that exists.
            this.InsertCommand.Parameters.Add(new SqlParameter("@InsuranceCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InsuranceCode", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PolicyNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PolicyNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PolicyStartDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyStartDate", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@PolicyEndDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyEndDate", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@AgentName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentName", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@AgentPhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentPhoneNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@AgentFaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentFaxNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.InsertCommand.Parameters.Add(new SqlParameter("@AgentEMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentEMail", DataRowVersion.Current, false, null, "", "", ""));
		}

		protected override void CreateUpdateCommand() {
            this.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.UpdateCommand.CommandText = "dbo.InsuranceCompany_Update";
            // A size of 4 is the byte width of an int. SqlClient ignores Size for fixed-length
            // types, so the other Int parameters with size 0 behave the same.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@InsuranceID", SqlDbType.Int, 4, ParameterDirection.Input, 0, 0, "InsuranceID", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@InsuranceCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InsuranceCode", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PolicyNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PolicyNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PolicyStartDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyStartDate", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@PolicyEndDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyEndDate", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@AgentName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentName", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@AgentPhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentPhoneNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@AgentFaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentFaxNumber", DataRowVersion.Current, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@AgentEMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentEMail", DataRowVersion.Current, false, null, "", "", ""));
            // From here on, the same columns are bound with DataRowVersion.Original, so each value
            // comes from the row as it was before editing. An Original version exists only for
            // rows that were loaded or accepted, not for rows still in the Added state.
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_InsuranceID", SqlDbType.Int, 0, ParameterDirection.Input, 0, 0, "InsuranceID", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_InsuranceCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "InsuranceCode", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompanyName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "CompanyName", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Address", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Address", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_City", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "City", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_State", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "State", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PostalCode", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PostalCode", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_Country", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "Country", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PhoneNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_FaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "FaxNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_EMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "EMail", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PolicyNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "PolicyNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PolicyStartDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyStartDate", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_PolicyEndDate", SqlDbType.DateTime, 0, ParameterDirection.Input, 0, 0, "PolicyEndDate", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_AgentName", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentName", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_AgentPhoneNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentPhoneNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_AgentFaxNumber", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentFaxNumber", DataRowVersion.Original, false, null, "", "", ""));
            this.UpdateCommand.Parameters.Add(new SqlParameter("@Original_AgentEMail", SqlDbType.NVarChar, 0, ParameterDirection.Input, 0, 0, "AgentEMail", DataRowVersion.Original, false, null, "", "", ""));
		}

        /// <summary>
        /// InitializeTableStructure runs first because the four reads that follow all come from
        /// that same structure object, after it has been given the connection and form number.
        /// </summary>
        protected override void GetTableStructure() {
            this._table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);
            // This table becomes the one the provider works with. Its columns must include every
            // source column named in the insert, update and delete parameters, or those row
            // bindings have nothing to resolve against.
            this.SqlDataTable = _table.SQLDataTable();
            // The three lists are taken exactly as the structure returns them, with no entries
            // added by this class.
            this.FilterList = _table.FilterList();
            this.SortOrderList = _table.SortOrderList();
            this.TypeSearchList = _table.TypeSearchList();
        }

        /// <summary>
        /// Hands grid setup to the structure, so the grid columns are defined alongside the table
        /// shape rather than here.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg) {
            this._table.SetDataGrid(_dg);
            return;
        }

	}

}
