/*
 * Loads one location record by its numeric ID through a stored procedure and exposes its columns
 * as read-only properties. The constructor subscribes a handler to the inherited CreateSQLCommands
 * event, and that handler builds the command with its single @LocationID parameter.
 * GetLocationTable then sets the parameter, passes the command to the inherited FillTable and
 * copies the first row of SQLDataTable into private fields. The handler must have run before
 * GetLocationTable is called, because the command field stays null until then.
 */
namespace ElviTec.Core.Shared.SQLCommands.MasterTables
{
    using System;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using ElviTec.Core.Shared.SQLCommands.StandardCommand; 

    /// <summary>
    /// One instance can serve repeated lookups, since each call to GetLocationTable replaces the
    /// values from the previous one.
    /// </summary>
    public class LocationTableCommands : StandardCommands
    {
        #region "Declarations"
            //-------- Class level declarations ----------
            SqlCommand cmdSQL;

            /// <summary>
            /// Only GetLocationTable writes these fields, apart from employeeCode, which the
            /// EmployeeCode setter can also change.
            /// </summary>
            private string locationCode;
            private string companyName;
            private string address;
            private string city;
            private string state;
            private string postalCode;
            private string country;
            private string phoneNumber;
            private string faxNumber;
            private string email;
            private int contactID;
            private string employeeCode;
            private string industryDescription;
            private int sicCode;
            private int naicsCode;
            private int numberOfEmployees;
            private int totalEmployeeHours;
        #endregion

        #region "Proerties"
            public string LocationCode
            {
                get { return locationCode; }
            }
            
            public string CompanyName
            {
                get { return companyName; }
            }
            
            public string Address
            {
                get { return address; }
            }
            
            public string City
            {
                get { return city; }
            }
            
            public string State
            {
                get { return state; }
            }
            
            public string PostalCode
            {
                get { return postalCode; }
            }
            
            public string Country
            {
                get { return country; }
            }
            
            public string PhoneNumber
            {
                get { return phoneNumber; }
            }
            
            public string FaxNumber
            {
                get { return faxNumber; }
            }
            
            public string Email
            {
                get { return email; }
            }
            
            public int ContactID
            {
                get { return contactID; }
            }
            
            /// <summary>
            /// This is the only writable property, and a value set here lasts only until the next
            /// GetLocationTable call replaces it with the row's value or an empty string.
            /// </summary>
            public string EmployeeCode
            {
                get { return employeeCode; }
                set { employeeCode = value; }
            }
            
            public string IndustryDescription
            {
                get { return industryDescription; }
            }
            
            public int SicCode
            {
                get { return sicCode; }
            }
            
            public int NaicsCode
            {
                get { return naicsCode; }
            }
            
            public int NumberOfEmployees
            {
                get { return numberOfEmployees; }
            }
            
            public int TotalEmployeeHours
            {
                get { return totalEmployeeHours; }
            }
        #endregion

        #region "Events"
            //---------- Internal Events ----------
            #region "LocationTableCommands_CreateSQLCommands"
            private void LocationTableCommands_CreateSQLCommands(object sender, EventArgs e)
            {
                // The handler creates a new command each time it runs, so any parameter value set
                // earlier is lost. No connection is assigned here; the command goes to FillTable
                // as it is.
                cmdSQL = new SqlCommand();
                cmdSQL.CommandType = CommandType.StoredProcedure;
                cmdSQL.CommandText = "[dbo].[LocationSelectByLocationID]";

                // The parameter is added without a value, and GetLocationTable looks it up by this
                // exact name, so a rename here must also be made there.
                cmdSQL.Parameters.Add( new SqlParameter("@LocationID", SqlDbType.Int));
            }
            #endregion
        #endregion

        #region "Constructors"
            //-------- Constructors ---------
            public LocationTableCommands()
            {
                //----- объявляю обработчики событий -----
                CreateSQLCommands += new EventHandler(LocationTableCommands_CreateSQLCommands);
            }
        #endregion

        #region "Methods"
            //---------- Public Methods ----------
            #region "GetLocationTable"
            public void GetLocationTable(int _locationID)
            {
                // This throws NullReferenceException if the CreateSQLCommands handler has not yet
                // built cmdSQL.
                cmdSQL.Parameters["@LocationID"].Value = _locationID;

                FillTable(cmdSQL);
                if (SQLDataTable.Rows.Count > 0)
                {
                    // Only the first row is used, so if the procedure returns several rows for one
                    // ID, the rest are ignored.
                    DataRow row = SQLDataTable.Rows[0];
                    // Each column is cast directly, so it must exist and hold a non-null value of
                    // the cast type. A DBNull value throws InvalidCastException and leaves the
                    // fields assigned before it mixed with values from the earlier lookup.
                    locationCode = (string)row["LocationCode"];
                    companyName = (string)row["CompanyName"];
                    address = (string)row["Address"];
                    city = (string)row["City"];
                    state = (string)row["State"];
                    postalCode = (string)row["PostalCode"];
                    country = (string)row["Country"];
                    phoneNumber = (string)row["PhoneNumber"];
                    faxNumber = (string)row["FaxNumber"];
                    email = (string)row["Email"];
                    contactID = (int)row["ContactID"];
                    employeeCode = (string)row["EmployeeCode"];
                    industryDescription = (string)row["IndustryDescription"];
                    sicCode = (int)row["SicCode"];
                    naicsCode = (int)row["NaicsCode"];
                    numberOfEmployees = (int)row["NumberOfEmployees"];
                    totalEmployeeHours = (int)row["TotalEmployeeHours"];
                }
                else
                {
                    // When no row matches the ID, every field is cleared to an empty string or
                    // zero, so values from an earlier lookup don't remain.
                    locationCode = "";
                    companyName = "";
                    address = "";
                    city = "";
                    state = "";
                    postalCode = "";
                    country = "";
                    phoneNumber = "";
                    faxNumber = "";
                    email = "";
                    // For example, looking up ID 5 after ID 3 returned a row with 12 employees
                    // leaves NumberOfEmployees at 0 when ID 5 has no row.
                    contactID = 0;
                    employeeCode = "";
                    industryDescription = "";
                    sicCode = 0;
                    naicsCode = 0;
                    numberOfEmployees = 0;
                    totalEmployeeHours = 0;
                }
            }
            #endregion

        #endregion
    }
}
