/*
 * Connects the system control table to an update stored procedure alone. The delete and insert
 * overrides add nothing, so those commands get no text or parameters from this class. Reads go
 * through SystemControlSelectCommand, which is set in the constructor. GetTableStructure
 * initializes _table and copies only its data table, then sets CompanyName as the code field and
 * an empty key field name, with no SpecialInitialization handler involved. SetDataGrid returns
 * without touching the grid, so _table is never asked to configure one.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;


namespace ElviTec.DataProviders.Utilities.SystemControlTable
{
    public class SystemControlFormData : FormDataProvider
    {
        /// <summary>
        /// Used only by GetTableStructure; SetDataGrid does not reach it.
        /// </summary>
        SystemControlTableStructure _table = new SystemControlTableStructure();

        /// <summary>
        /// No SpecialInitialization handler is attached; the field names are assigned in
        /// GetTableStructure instead.
        /// </summary>
        public SystemControlFormData()
        {
            selectCommandProvider = new SystemControlSelectCommand();
            
        }


        /// <summary>
        /// Empty body, so DeleteCommand is left without CommandText or parameters by this class.
        /// </summary>
        override protected void CreateDeleteCommand()
        {
        }

        /// <summary>
        /// Empty body as well, so no insert procedure or parameters are configured here.
        /// </summary>
        override protected void CreateInsertCommand()
        {
        }

        /// <summary>
        /// Sends all fourteen columns at their Current version, then all fourteen again at their
        /// Original version. There is no separate key parameter, and PrimaryKeyFieldName is set to
        /// an empty string in GetTableStructure.
        /// </summary>
        override protected void CreateUpdateCommand()
        {
            UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // The schema-qualified name has no brackets, which SQL Server resolves the same way as
            // the bracketed form.
            UpdateCommand.CommandText = "dbo.SystemControlUpdate";
            UpdateCommand.Parameters.Add(new SqlParameter("@CompanyName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompanyName", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Address1", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address1", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Address2", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address2", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Address3", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address3", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@PhoneNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PhoneNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@FaxNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FaxNumber", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DBVersion", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "DBVersion", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@BackupDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "BackupDays", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastBackupDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastBackupDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@CompactDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CompactDays", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@LastCompactDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastCompactDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // ShowReminders is sent as Bit, so a boolean column value goes to the server as 0 or
            // 1.
            UpdateCommand.Parameters.Add(new SqlParameter("@ShowReminders", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ShowReminders", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@DBDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "DBDate", System.Data.DataRowVersion.Current, false, null, "", "", ""));
            // SoftwareKey is the only NVarChar parameter, so its value is sent as Unicode text
            // while the other string columns go as VarChar.
            UpdateCommand.Parameters.Add(new SqlParameter("@SoftwareKey", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SoftwareKey", System.Data.DataRowVersion.Current, false, null, "", "", ""));

            // The Original block uses the same column order as above, with each parameter bound to
            // DataRowVersion.Original. For example, if CompanyName was edited from A to B,
            // @CompanyName gets B and @Original_CompanyName gets A.
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompanyName", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "CompanyName", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Address1", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address1", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Address2", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address2", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_Address3", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "Address3", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_PhoneNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "PhoneNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_FaxNumber", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "FaxNumber", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DBVersion", System.Data.SqlDbType.VarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "DBVersion", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_BackupDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "BackupDays", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastBackupDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastBackupDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_CompactDays", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, 0, 0, "CompactDays", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_LastCompactDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "LastCompactDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_ShowReminders", System.Data.SqlDbType.Bit, 0, System.Data.ParameterDirection.Input, 0, 0, "ShowReminders", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_DBDate", System.Data.SqlDbType.DateTime, 0, System.Data.ParameterDirection.Input, 0, 0, "DBDate", System.Data.DataRowVersion.Original, false, null, "", "", ""));
            UpdateCommand.Parameters.Add(new SqlParameter("@Original_SoftwareKey", System.Data.SqlDbType.NVarChar, 0, System.Data.ParameterDirection.Input, 0, 0, "SoftwareKey", System.Data.DataRowVersion.Original, false, null, "", "", ""));
 
        }

        /// <summary>
        /// Only SqlDataTable is copied from the structure; FilterList, SortOrderList and
        /// TypeSearchList are not assigned in this override.
        /// </summary>
        override protected void GetTableStructure()
        {
            
            _table.InitializeTableStructure(PririRixConnection,FormNumber);

            SqlDataTable = _table.SQLDataTable();
            // CompanyName serves as the code field, and PrimaryKeyFieldName is set to an empty
            // string rather than to a column name.
            PrimaryCodeFieldName = "CompanyName";
            PrimaryKeyFieldName = "";
        }

        /// <summary>
        /// Returns at once, so the grid is not configured and _table.SetDataGrid is never called
        /// for this form.
        /// </summary>
        public override void SetDataGrid(System.Windows.Forms.DataGridView _dg)
        {
            return;
        }


    }
}
