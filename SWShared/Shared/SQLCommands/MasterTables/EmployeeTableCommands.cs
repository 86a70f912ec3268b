/*
 * Loads one employee record through a stored procedure into read-only fields, and separately runs
 * a training-history query for an employee. The constructor subscribes to the base class's
 * CreateSQLCommands event, and its handler builds both stored-procedure commands, each with an
 * integer @EmployeeID parameter. GetEmployeeTable runs the lookup through FillTable and copies the
 * first row of SQLDataTable into the private fields. The expression-bodied properties then expose
 * those fields. GetTrainingHistory attaches the connection and transaction from PririRixConnection
 * before calling FillTable.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.Shared.SQLCommands.StandardCommand;

namespace ElviTec.Core.Shared.SQLCommands.MasterTables
{
    public class EmployeeTableCommands : StandardCommands
    {
        /// <summary>
        /// Command for the single-employee lookup. It stays null until CreateSQLCommands has been
        /// raised, so that event must fire before GetEmployeeTable is called.
        /// </summary>
        private SqlCommand cmdSQL;
        /// <summary>
        /// Command for the training-history lookup. It is built in the same handler as cmdSQL and
        /// reused on every call, with only its parameter value, connection and transaction
        /// reassigned.
        /// </summary>
        private SqlCommand cmdHistory;
        
        private string employeeCode;
        private bool activeEmployee;
        private bool maleEmployee;
        private string employeeNumber;
        private string firstName;
        private string middleInitial;
        private string lastName;
        private int jobTitleID;
        private string jobTitleCode;
        private string address;
        private string city;
        private string state;
        private string postalCode;
        private string country;
        private string workPhone;
        private string phoneExtension;
        private string faxPhone;
        private string cellPhone;
        private string homePhone;
        private string nightPhone;
        private string email;
        private string emergencyContact;
        private string emergencyPhone;
        private string emergencyCell;
        private string driversLicenseNumber;
        private string driversLicenseState;
        /// <summary>
        /// These four dates hold default(DateTime), which is DateTime.MinValue, when the column is
        /// DBNull or no row is found. Callers compare against that value to detect a missing date.
        /// </summary>
        private DateTime driversLicenseExpirationDate;
        private DateTime birthDate;
        private DateTime dateHired;
        private DateTime dateTerminated;
        private int departmentID;
        private int locationID;
        private string notes;

        /// <summary>
        /// The properties read the fields directly, so they reflect only the most recent
        /// GetEmployeeTable call. Before any call they hold the type defaults: null strings, false
        /// and 0.
        /// </summary>
        public string EmployeeCode => employeeCode;
        public bool ActiveEmployee => activeEmployee;
        public bool MaleEmployee => maleEmployee;
        public string EmployeeNumber => employeeNumber;
        public string FirstName => firstName;
        public string MiddleInitial => middleInitial;
        public string LastName => lastName;
        public int JobTitleID => jobTitleID;
        public string JobTitleCode => jobTitleCode;
        public string Address => address;
        public string City => city;
        public string State => state;
        public string PostalCode => postalCode;
        public string Country => country;
        public string WorkPhone => workPhone;
        public string PhoneExtension => phoneExtension;
        public string FaxPhone => faxPhone;
        public string CellPhone => cellPhone;
        public string HomePhone => homePhone;
        public string NightPhone => nightPhone;
        public string Email => email;
        public string EmergencyContact => emergencyContact;
        public string EmergencyPhone => emergencyPhone;
        public string EmergencyCell => emergencyCell;
        public string DriversLicenseNumber => driversLicenseNumber;
        public string DriversLicenseState => driversLicenseState;
        public DateTime DriversLicenseExpirationDate => driversLicenseExpirationDate;
        public DateTime BirthDate => birthDate;
        public DateTime DateHired => dateHired;
        public DateTime DateTerminated => dateTerminated;
        public int DepartmentID => departmentID;
        public int LocationID => locationID;
        public string Notes => notes;

        public EmployeeTableCommands()
        {
            // Commands are not built here but in the handler, which creates fresh SqlCommand
            // objects each time the base class raises the event.
            CreateSQLCommands += EmployeeTableCommands_CreateSQLCommands;
        }

        private void EmployeeTableCommands_CreateSQLCommands(object sender, EventArgs e)
        {
            cmdSQL = new SqlCommand
            {
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[EmployeeSelectByEmployeeID]"
            };
            // The parameter is declared without a value and is set by name on each call, so the
            // same parameter object is reused rather than added again.
            cmdSQL.Parameters.Add("@EmployeeID", SqlDbType.Int);

            cmdHistory = new SqlCommand
            {
                CommandType = CommandType.StoredProcedure,
                CommandText = "[dbo].[EmployeeTrainingHistoryEmployeeID]"
            };
            cmdHistory.Parameters.Add("@EmployeeID", SqlDbType.Int);
        }

        public void GetEmployeeTable(int _employeeID)
        {
            // Overwrites any value left by an earlier call. The name must match the one added in
            // the handler exactly, or the indexer lookup fails.
            cmdSQL.Parameters["@EmployeeID"].Value = _employeeID;
            FillTable(cmdSQL);

            // Only the first row is used, and any further rows are ignored. For example, ID 42
            // with no matching record falls to the else branch and yields a blank record with both
            // flags set to true.
            if (SQLDataTable.Rows.Count > 0)
            {
                var row = SQLDataTable.Rows[0];
                // String, bool and int columns are cast directly, so a DBNull in any of them
                // raises InvalidCastException. Only the four date columns are checked for DBNull.
                employeeCode = (string)row["EmployeeCode"];
                activeEmployee = (bool)row["ActiveEmployee"];
                maleEmployee = (bool)row["MaleEmployee"];
                employeeNumber = (string)row["EmployeeNumber"];
                firstName = (string)row["FirstName"];
                middleInitial = (string)row["MiddleInitial"];
                lastName = (string)row["LastName"];
                jobTitleID = (int)row["JobTitleID"];
                jobTitleCode = (string)row["JobTitleCode"];
                address = (string)row["Address"];
                city = (string)row["City"];
                state = (string)row["State"];
                postalCode = (string)row["PostalCode"];
                country = (string)row["Country"];
                workPhone = (string)row["WorkPhone"];
                phoneExtension = (string)row["PhoneExtension"];
                faxPhone = (string)row["FaxPhone"];
                cellPhone = (string)row["CellPhone"];
                homePhone = (string)row["HomePhone"];
                nightPhone = (string)row["NightPhone"];
                email = (string)row["Email"];
                emergencyContact = (string)row["EmergencyContact"];
                emergencyPhone = (string)row["EmergencyPhone"];
                emergencyCell = (string)row["EmergencyCell"];
                driversLicenseNumber = (string)row["DriversLicenseNumber"];
                driversLicenseState = (string)row["DriversLicenseState"];
                // A DBNull date maps to default(DateTime) instead of throwing, which is the same
                // value the else branch assigns.
                driversLicenseExpirationDate = row["DriversLicenseExpirationDate"] != DBNull.Value ? 
                    (DateTime)row["DriversLicenseExpirationDate"] : default(DateTime);
                birthDate = row["BirthDate"] != DBNull.Value ? 
                    (DateTime)row["BirthDate"] : default(DateTime);
                dateHired = row["DateHired"] != DBNull.Value ? 
                    (DateTime)row["DateHired"] : default(DateTime);
                dateTerminated = row["DateTerminated"] != DBNull.Value ? 
                    (DateTime)row["DateTerminated"] : default(DateTime);
                departmentID = (int)row["DepartmentID"];
                locationID = (int)row["LocationID"];
                notes = (string)row["Notes"];
            }
            else
            {
                // Every field is reset so values from a previous lookup never carry into an
                // unmatched one. Strings become empty rather than null, and both flags become
                // true.
                employeeCode = "";
                activeEmployee = true;
                maleEmployee = true;
                employeeNumber = "";
                firstName = "";
                middleInitial = "";
                lastName = "";
                jobTitleID = 0;
                jobTitleCode = "";
                address = "";
                city = "";
                state = "";
                postalCode = "";
                country = "";
                workPhone = "";
                phoneExtension = "";
                faxPhone = "";
                cellPhone = "";
                homePhone = "";
                nightPhone = "";
                email = "";
                emergencyContact = "";
                emergencyPhone = "";
                emergencyCell = "";
                driversLicenseNumber = "";
                driversLicenseState = "";
                driversLicenseExpirationDate = default(DateTime);
                birthDate = default(DateTime);
                dateHired = default(DateTime);
                dateTerminated = default(DateTime);
                departmentID = 0;
                locationID = 0;
                notes = "";
            }
        }

        public void GetTrainingHistory(int _employeeID)
        {
            // Connection and transaction are read from PririRixConnection on every call, so the
            // query uses whatever connection and transaction that class holds at that moment.
            cmdHistory.Connection = PririRixConnection.sqlConnection;
            cmdHistory.Transaction = PririRixConnection.SqlTransaction;
            cmdHistory.Parameters["@EmployeeID"].Value = _employeeID;
            // Nothing is copied out of the result here. The employee fields keep the values from
            // the last GetEmployeeTable call.
            FillTable(cmdHistory);
        }
    }
}
