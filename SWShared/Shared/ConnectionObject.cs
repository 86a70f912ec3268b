/*
 * Holds one SQL Server connection plus an optional current transaction that other command classes
 * borrow, and caches company, backup, compact and key values read from a system control table. The
 * SqlConnection property calls OpenConnection whenever the stored connection is Closed or Broken,
 * so nearly every member that touches the connection can trigger a reconnect, and a failed
 * reconnect throws. Begin, Commit and Rollback keep at most one transaction in SqlTransaction and
 * report misuse as SQLResult values. Commands created here attach that transaction, so they join
 * it when one is open. LoadSystemControlTable must run before the cached properties hold database
 * values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;

using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;

namespace ElviTec.Core.Shared
{
    public class ConnectionObject : System.IDisposable
    {
        //Data Members
        public SqlConnection sqlConnection = new SqlConnection();
        /// <summary>
        /// Null while no transaction is open; Begin sets it, and Commit and Rollback dispose it and
        /// reset it to null so a later Begin can proceed.
        /// </summary>
        public SqlTransaction SqlTransaction;
        public int GroupID = 0;								//the Group FK for the Group table

        //storage variables
        private bool isDemo = true;
        private bool isNetworkSystem = false;

        //settable variables
        public string DataSource = SystemInformation.ComputerName;      //the name of the sql database to access (server name)
        public string InitialCatalog = "ElviTec";  //the database to open
        public bool   IntegratedSecurity = true;				//is the database integrated for log in and passwords
        public string Password = "";								//the password to access the database
        /// <summary>
        /// Passed to the builder's ConnectTimeout, which is in seconds.
        /// </summary>
        public int    TimeOut = 60;									//connection time out period
        public string UserName = "";                  //the user ID to access the database


        //Property Members
        private string softwareKey;					      //holds the key if in the system control table
        //Company information
        private string companyName;
        private string address1;
        private string address2;
        private string address3;
        private string phoneNumber;
        private string faxNumber;

        //backup and compact information
        private string dBVersion;		      //the current build version of the ElviTec database
        private int backupDays;
        private DateTime lastBackupDate;

        private int compactDays;
        private DateTime lastCompactDate;

        private bool showRemiders;

        private DateTime dBDate;
        private int maxNumberOfUnits;

        //================================================================
        // Destructor
        //----------------------------------------------------------------
        public void Dispose()
        {
            // The transaction reference is only dropped here, not committed or rolled back.
            SqlTransaction = null;

            // Goes through the SqlConnection property, so the property's reconnect check runs
            // before Close.
            SqlConnection.Close();
            SqlConnection.Dispose();
            SqlConnection = null;
        }


        //================================================================
        public bool OpenConnection()
        {
            // Builds the connection string from the settable fields, so those must be assigned
            // before this is called.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

            SqlConnection hold;


            builder.DataSource = DataSource;
            builder.InitialCatalog = InitialCatalog;
            builder.IntegratedSecurity = IntegratedSecurity;
            // The executing assembly's full name identifies this program's sessions on the server.
            builder.ApplicationName = Assembly.GetExecutingAssembly().FullName;
            builder.ConnectTimeout = TimeOut;
            // Keeps security values in the ConnectionString after the connection opens.
            builder.PersistSecurityInfo = true;
            // The new connection is opened in a local variable and only stored after Open
            // succeeds, so a failed Open throws and leaves the previous connection object in
            // place.
            hold = new SqlConnection();
            hold.ConnectionString = builder.ToString();
            hold.Open();

            // Copies the builder's values back so these fields reflect the string actually used.
            UserName = builder.UserID;
            Password = builder.Password;
            InitialCatalog = builder.InitialCatalog;
            sqlConnection = hold;

            // The result is true whenever this line is reached; failure surfaces as an exception
            // from Open, not as false.
            return true;


        }

        //================================================================
        public SQLResult BeginSQLTransaction()
        {
            bool returnValue;

            // Reading SqlConnection first reopens a Closed or Broken connection, so this branch
            // returns only for some other non-Open state.
            returnValue = SqlConnection.State == ConnectionState.Open;
            if (!returnValue)
            {
                return SQLResult.SqlConnectionClosed;
            }

            // Only one transaction at a time; a second Begin returns SqlTransactionOpen and leaves
            // the existing transaction untouched.
            returnValue = SqlTransaction == null;
            if (!returnValue)
            {
                return SQLResult.SqlTransactionOpen;
            }

            SqlTransaction = SqlConnection.BeginTransaction();

            return SQLResult.SqlTransactionCreated;
        }

        //================================================================
        public SQLResult CommitSQLTransaction()
        {
            bool returnValue;

            returnValue = SqlConnection.State == ConnectionState.Open;
            if (!returnValue)
            {
                return SQLResult.SqlConnectionClosed;
            }

            returnValue = SqlTransaction != null;
            if (!returnValue)
            {
                return SQLResult.SqlTransactionNotOpen;
            }

            // If Commit throws, SqlTransaction stays set, so the caller can still roll it back.
            SqlTransaction.Commit();
            SqlTransaction.Dispose();
            SqlTransaction = null;

            return SQLResult.SqlTransactionCommitted;
        }

        //================================================================
        public SQLResult RollbackSQLTransaction()
        {
            bool returnValue;


            returnValue = SqlConnection.State == ConnectionState.Open;
            if (!returnValue)
            {
                return SQLResult.SqlConnectionClosed;
            }

            returnValue = SqlTransaction != null;
            if (!returnValue)
            {
                return SQLResult.SqlTransactionNotOpen;
            }

            // As with commit, a throwing Rollback leaves SqlTransaction set.
            SqlTransaction.Rollback();
            SqlTransaction.Dispose();
            SqlTransaction = null;

            return SQLResult.SqlTransactionRolledBack;
        }

        //================================================================
        public int GetUnknownCode(string _storedProcedureName)
        {

            // Runs the named procedure with no parameters on this connection and inside any open
            // transaction, and returns the first column of the first row.
            SqlCommand cmdSp = new SqlCommand();
            cmdSp.CommandType = CommandType.StoredProcedure;
            cmdSp.CommandText = _storedProcedureName;
            cmdSp.Connection = SqlConnection;
            cmdSp.Transaction = SqlTransaction;

            Object obj = cmdSp.ExecuteScalar();
            
            int result = 0;
            // Anything that is not a boxed Int32 yields 0: a null from an empty result, DBNull
            // from a null value, or a bigint such as 5, which arrives as Int64.
            if (obj is Int32)
            {
                Int32.TryParse(obj.ToString(), out result);
                return result;
            }
            else
            {
                return 0;
            }

        }
        
        //================================================================
        public void LoadSystemControlTable()
        {
            try
            {
                ElviTec.Core.Shared.SQLCommands.UtilityCommands.SystemControlCommands systemControlCommands;

                systemControlCommands = new ElviTec.Core.Shared.SQLCommands.UtilityCommands.SystemControlCommands();

                // Hands this object to the commands class so the query runs on this connection.
                systemControlCommands.PririRixConnection = this; 
                systemControlCommands.GetSystemControlTable();

                // Copies each loaded value into the cached fields; maxNumberOfUnits is not loaded
                // here and is set only by ValidateSoftwareKey.
                this.companyName = systemControlCommands.CompanyName;
                this.address1 = systemControlCommands.Address1;
                this.address2 = systemControlCommands.Address2;
                this.address3 = systemControlCommands.Address3;
                this.phoneNumber = systemControlCommands.PhoneNumber;
                this.faxNumber = systemControlCommands.FaxNumber;

                this.dBVersion = systemControlCommands.DBVersion;
                this.backupDays = systemControlCommands.BackupDays;
                this.lastBackupDate = systemControlCommands.LastBackupDate;

                this.compactDays = systemControlCommands.CompactDays;
                this.lastCompactDate = systemControlCommands.LastCompactDate;

                this.showRemiders = systemControlCommands.ShowReminders;

                this.dBDate = systemControlCommands.DBDate;

                this.softwareKey = systemControlCommands.SoftwareKey;

            }
            catch (Exception ex)
            {
                // Any failure is shown in a modal error dialog and swallowed, so fields not yet
                // assigned keep their earlier values and the caller gets no signal.
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();

                errorMessageForm.GenericError("214", "Connection - LoadSystemControlTable", ex);
                errorMessageForm.ShowDialog();
            }
        }

		

        //================================================================
        public void ClearKey()
        {

            //clear out the old key

            SqlCommand cmdClear = new SqlCommand();
            cmdClear.Connection = SqlConnection;
            // Joins the open transaction, so rolling it back restores the cleared key.
            cmdClear.Transaction = SqlTransaction;
            cmdClear.CommandType = System.Data.CommandType.StoredProcedure;
            cmdClear.CommandText = "dbo.SystemControl_ClearSoftwareKey";

            cmdClear.ExecuteNonQuery();

        }
        //================================================================
        public bool ValidateSoftwareKey(string _softwareKey)
        {
            string softwareType;

            if (isDemo)
            {
                return true;
            }

            softwareType = "";
            // A null argument means the stored key is used, so the system control table is
            // reloaded first.
            if (_softwareKey == null)
            {
                LoadSystemControlTable();
                _softwareKey = softwareKey;
            }
           
            softwareType = _softwareKey.Substring(0, 8);

            // Only a recognized type sets maxNumberOfUnits, here to 10; any other type clears the
            // stored key in the database and returns false.
            switch (softwareType)
            {
                case "1":
                    maxNumberOfUnits = 10;
                    break;
                default:
                    ClearKey();
                    return false;

            }

            return true;
        }

        //================================================================
        public ConnectionState ConnectionState
        {
            get
            {
                // Reading through the property reopens a Closed or Broken connection first, so
                // this seldom reports Closed.
                return SqlConnection.State;
            }
        }

        public SqlConnection SqlConnection
        {
            get
            {
                // Reconnects on demand through OpenConnection, which builds a fresh connection
                // object; any transaction begun on the old object is not carried over.
                if (sqlConnection.State == ConnectionState.Broken ||
                    sqlConnection.State == ConnectionState.Closed)
                {
                    OpenConnection();
                }

                return sqlConnection;
            }
            set
            {
                // Replaces the connection without opening it; the next get opens it if it is
                // Closed.
                sqlConnection = value;
            }
        }


        //================================================================
        //properties

        public bool IsDemo
        {
            get { return isDemo; }
            // Must be set to false before ValidateSoftwareKey will check keys and set
            // MaxNumberOfUnits.
            set { isDemo = value; }
        }

        public bool IsNetworkSystem
        {
            get { return isNetworkSystem; }
        }

        public string SoftwareKey
        {
            get { return this.softwareKey; }
        }

        public string CompanyName
        {
            get { return this.companyName; }
        }

        public string Address1
        {
            get { return this.address1; }
        }

        public string Address2
        {
            get { return this.address2; }
        }

        public string Address3
        {
            get { return this.address3; }
        }

        public string PhoneNumber
        {
            get { return this.phoneNumber; }
        }

        public string FaxNumber
        {
            get { return this.faxNumber; }
        }

        public string DBVersion
        {
            get { return this.dBVersion; }
        }

        public int BackupDays
        {
            get { return this.backupDays; }
        }

        public DateTime LastBackupDate
        {
            get { return this.lastBackupDate; }
        }

        public int CompactDays
        {
            get { return this.compactDays; }
        }

        public DateTime LastCompactDate
        {
            get { return this.lastCompactDate; }
        }

        public bool ShowReminders
        {
            get { return this.showRemiders; }
        }

        public DateTime DBDate
        {
            get { return this.dBDate; }
        }

        public int MaxNumberOfUnits
        {
            // Stays 0 until ValidateSoftwareKey accepts a key outside demo mode.
            get { return this.maxNumberOfUnits; }
        }
    }
}
