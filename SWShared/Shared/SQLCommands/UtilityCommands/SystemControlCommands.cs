/*
 * Loads the system control row through a parameterless stored procedure and copies its columns
 * into read-only properties: company contact details, database version and date, backup and
 * compact intervals with their last dates, the reminder flag and a software key.
 * GetSystemControlTable must run after PririRixConnection is set and before the properties hold
 * data.
 */
using System;
using System.Data.SqlClient;
using System.Data;


namespace ElviTec.Core.Shared.SQLCommands.UtilityCommands
{
    public class SystemControlCommands : ElviTec.Core.Shared.SQLCommands.StandardCommand.StandardCommands
    {
        /// <summary>
        /// Built by the handler below when PririRixConnection is set; it has no parameters, so it
        /// is reused unchanged on every call.
        /// </summary>
        private SqlCommand cmdSystem;

        #region "Public Properties"
        private String companyName;
        public String CompanyName { get { return companyName; } }

        private String address1;
        public String Address1 { get { return address1; } }

        private String address2;
        public String Address2 { get { return address2; } }

        private String address3;
        public String Address3 { get { return address3; } }

        private String phoneNumber;
        public String PhoneNumber { get { return phoneNumber; } }

        private String faxNumber;
        public String FaxNumber { get { return faxNumber; } }

        private String dBVersion;
        public String DBVersion { get { return dBVersion; } }

        private Int32 backupDays;
        public Int32 BackupDays { get { return backupDays; } }

        private DateTime lastBackupDate;
        public DateTime LastBackupDate { get { return lastBackupDate; } }

        private Int32   compactDays;
        public Int32 CompactDays { get { return compactDays; } }

        private DateTime lastCompactDate;
        public DateTime LastCompactDate { get { return lastCompactDate; } }

        private Boolean showRemiders;
        public Boolean ShowReminders { get { return showRemiders; } }

        private DateTime dBDate;
        public DateTime DBDate { get { return dBDate; } }

        private String  softwareKey = "";
        public String SoftwareKey { get { return softwareKey; } }
        #endregion

        #region "Constructors"
        public SystemControlCommands()
        {
            CreateSQLCommands += new EventHandler(SystemControlCommands_CreateSQLCommands);
        }
        #endregion

        #region "Create Table Commands"
        void SystemControlCommands_CreateSQLCommands(object sender, EventArgs e)
        {
            cmdSystem = new SqlCommand();
            cmdSystem.CommandType = CommandType.StoredProcedure;
            cmdSystem.CommandText = "[dbo].[GetSystemControlTable]";
        }

        public void GetSystemControlTable()
        {
            // FillTable shows errors itself and returns normally, so after a failure SQLDataTable
            // can be null, empty or stale and the next line may throw.
            this.FillTable(cmdSystem);

            // Only the first row is read; with no rows this throws IndexOutOfRangeException.
            DataRow drTemp = SQLDataTable.Rows[0];

            // Direct casts throw InvalidCastException on a DBNull or a column of another type;
            // fields set before a failing cast keep their new values while later ones keep their
            // old ones.
            companyName = (string)drTemp["CompanyName"];
            address1 = (string)drTemp["Address1"];
            address2 = (string)drTemp["Address2"];
            address3 = (string)drTemp["Address3"];
            phoneNumber = (string)drTemp["PhoneNumber"];
            faxNumber = (string)drTemp["FaxNumber"];
            dBVersion = (string)drTemp["DBVersion"];
            backupDays = (int)drTemp["BackupDays"];
            lastBackupDate = (DateTime)drTemp["LastBackupDate"];
            compactDays = (int)drTemp["CompactDays"];
            lastCompactDate = (DateTime)drTemp["LastCompactDate"];
            showRemiders = (Boolean)drTemp["ShowReminders"];
            dBDate = (DateTime)drTemp["DBDate"];
            softwareKey = (string)drTemp["SoftwareKey"];
        }
        #endregion

    }
}
