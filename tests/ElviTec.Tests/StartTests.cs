using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Core.SWMdiForm;
using ElviTec.Startup;
using Xunit;

namespace ElviTec.Tests
{
    /// <summary>The start's database steps and checks, on the SQL Server stand-in.</summary>
    [Collection("StandIn")]
    public class StartTests
    {
        /// <summary>
        /// One server serves the whole collection; tests stay apart only because each makes a
        /// catalog under a new Guid name.
        /// </summary>
        readonly StandInFixture standIn;
        public StartTests(StandInFixture _standIn) { standIn = _standIn; }

        static object Scalar(ConnectionObject _connection, string _sql)
        {
            // The command takes the connection's transaction because SqlCommand refuses to run on
            // a connection with a pending local transaction unless that transaction is set.
            SqlCommand command = new SqlCommand(_sql, _connection.SqlConnection, _connection.SqlTransaction);
            // The result is the first column of the first row, or null when the query returns no
            // rows.
            return command.ExecuteScalar();
        }

        [Fact]
        public void NewDatabaseIsCreatedSeededAndThenUpdated()
        {
            // Only PrepareDatabase has run here, so DBDate still holds its seeded value;
            // ValidateStart has not stamped it yet.
            ConnectionObject connection = standIn.NewDatabase();

            SystemControlCommands systemControl = new SystemControlCommands();
            systemControl.PririRixConnection = connection;
            systemControl.GetSystemControlTable();
            Assert.Equal(new DateTime(1979, 12, 30, 3, 0, 0), systemControl.DBDate);

            // The second start finds SystemControlTable and takes the update chain: the row keeps its
            // values, and the procedures made anew read them.
            Scalar(connection, "Update SystemControlTable Set CompanyName = 'ACME SAFETY'");
            Program.PrepareDatabase(connection);
            MainWindowTests.WithoutDialogs(systemControl.GetSystemControlTable);
            Assert.Equal("ACME SAFETY", systemControl.CompanyName);
            // The date survives the second PrepareDatabase, so the update chain does not seed the
            // row again.
            Assert.Equal(new DateTime(1979, 12, 30, 3, 0, 0), systemControl.DBDate);
        }

        /// <summary>
        /// The trial stamps its start on the first start; its record limits are strict: 39 employees
        /// pass, the 40th ends it (the other counts alike), and the ended trial frees the workstation.
        /// </summary>
        [Fact]
        public void TrialPassesUpToThirtyNineEmployeesAndTheFortiethEndsItAndFreesTheWorkstation()
        {
            ConnectionObject connection = standIn.NewDatabase();
            // The first ValidateStart stamps DBDate with the current time; Duration makes the
            // five-minute allowance hold on either side of now.
            Assert.Null(Program.ValidateStart(connection));
            DateTime stamped = Convert.ToDateTime(Scalar(connection, "Select Top 1 DBDate From SystemControlTable"));
            Assert.True((DateTime.Now - stamped).Duration() < TimeSpan.FromMinutes(5));

            // The loop tops up from the seeded count to exactly 39. With one seeded employee, for
            // example, it inserts EMP1 to EMP38, and EMP39 is then the 40th; every code stays
            // distinct.
            int employees = Convert.ToInt32(Scalar(connection, "Select Count(EmployeeID) From EmployeeMasterTable"));
            for (int i = employees; i < 39; i++)
                InsertEmployee(connection, "EMP" + i);
            Assert.Null(Program.ValidateStart(connection));
            InsertEmployee(connection, "EMP39");
            Assert.Equal(MessageText.TrialPeriodEnded, Program.ValidateStart(connection));
            // An ended trial leaves no row in UserTable, so the workstation is free again.
            Assert.Equal(0, Convert.ToInt32(Scalar(connection, "Select Count(*) From UserTable")));
        }

        /// <summary>
        /// Every parameter of EmployeeInsert gets a value: empty text, null dates, and 1 for each
        /// lookup key. Only the code varies, and it also serves as the last name.
        /// </summary>
        static void InsertEmployee(ConnectionObject _connection, string _code)
        {
            SqlCommand insert = new SqlCommand("[dbo].[EmployeeInsert]", _connection.SqlConnection, _connection.SqlTransaction);
            insert.CommandType = CommandType.StoredProcedure;
            foreach (string name in new[] { "EmployeeNumber", "MiddleInitial", "Address", "City", "State", "PostalCode", "Country",
                "FaxPhone", "HomePhone", "WorkPhone", "NightPhone", "PhoneExtension", "CellPhone", "Email", "EmergencyContact",
                "EmergencyPhone", "EmergencyCell", "DriversLicenseNumber", "DriversLicenseState", "SocialSecurityNumber" })
                insert.Parameters.Add("@" + name, SqlDbType.VarChar).Value = "";
            foreach (string name in new[] { "DriversLicenseExpirationDate", "BirthDate", "DateHired", "DateTerminated" })
                insert.Parameters.Add("@" + name, SqlDbType.DateTime).Value = DBNull.Value;
            insert.Parameters.Add("@EmployeeCode", SqlDbType.VarChar).Value = _code;
            insert.Parameters.Add("@FirstName", SqlDbType.VarChar).Value = "First";
            insert.Parameters.Add("@LastName", SqlDbType.VarChar).Value = _code;
            insert.Parameters.Add("@ActiveEmployee", SqlDbType.Bit).Value = true;
            insert.Parameters.Add("@MaleEmployee", SqlDbType.Bit).Value = true;
            insert.Parameters.Add("@JobTitleID", SqlDbType.Int).Value = 1;
            insert.Parameters.Add("@DepartmentID", SqlDbType.Int).Value = 1;
            insert.Parameters.Add("@LocationID", SqlDbType.Int).Value = 1;
            insert.Parameters.Add("@Notes", SqlDbType.Text).Value = "";
            insert.ExecuteNonQuery();
        }

        [Fact]
        public void ASecondWorkstationIsRefusedWhileTheFirstIsRegistered()
        {
            ConnectionObject first = standIn.NewDatabase();
            Assert.Null(Program.ValidateStart(first));
            // A second ValidateStart from the same workstation is also accepted, so registering
            // again is not treated as a second workstation.
            Assert.Null(Program.ValidateStart(first));

            ConnectionObject second = new ConnectionObject();
            // The copied connection string differs only in Workstation ID, which is the host name
            // SQL Server reports for the connection.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(first.SqlConnection.ConnectionString);
            builder.WorkstationID = "ANOTHER-WORKSTATION";
            // Setting the field directly skips OpenConnection, keeping the same address and
            // catalog as the first connection.
            second.sqlConnection = new SqlConnection(builder.ToString());
            second.sqlConnection.Open();
            UserCountCommands userCount = new UserCountCommands();
            userCount.PririRixConnection = second;
            Assert.False(userCount.UserCountCommands_ValidateWorkstationID());
        }

        /// <summary>
        /// Once a security user exists the start asks for a login: a cancelled one ends the start with
        /// no message, a refused one says why; both free the workstation.
        /// </summary>
        [Fact]
        public void ACancelledOrRefusedLoginFreesTheWorkstation()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            string catalog = connection.InitialCatalog;
            UtilityTests.AddGroup(mdiForm, "CLERKS");
            UtilityTests.AddUser(mdiForm, "JOHN", "JOHN", "SECRET", "CLERKS");
            mdiForm.Dispose();

            // The login dialog gets the user name and a password typed and its OK, or its Cancel; a
            // message box its OK. Returns the message's caption and text, or null for none.
            connection = standIn.Open(catalog);
            // Each call first registers the workstation (one UserTable row), then runs
            // ValidateLogin with its dialogs answered; a null password means Cancel.
            Func<string, string> logIn = password =>
            {
                Assert.Null(Program.ValidateStart(connection));
                Assert.Equal(1, Convert.ToInt32(Scalar(connection, "Select Count(*) From UserTable")));
                bool loggedIn = true;
                string message = null;
                List<string> dialogs = MainWindowTests.Answering(delegate { loggedIn = Program.ValidateLogin(connection); }, dialog =>
                {
                    TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                    // Only the login dialog has two text boxes; any other dialog is taken as the
                    // message box, and its caption and text are recorded.
                    if (boxes.Length == 2)
                    {
                        boxes[0].Text = "JOHN";
                        boxes[1].Text = password ?? "";
                        (password == null ? dialog.CancelButton : dialog.AcceptButton).PerformClick();
                        return;
                    }
                    message = dialog.Text + ": " + MasterCodeTests.Field(dialog, "msgbox_text");
                    dialog.Controls.OfType<Button>().First().PerformClick();
                });
                Assert.False(loggedIn);
                // A cancel shows just the login dialog, while a refusal adds its message box,
                // making two.
                Assert.Equal(message == null ? 1 : 2, dialogs.Count);
                // Whether the login is cancelled or refused, the registration row is gone.
                Assert.Equal(0, Convert.ToInt32(Scalar(connection, "Select Count(*) From UserTable")));
                return message;
            };
            Assert.Null(logIn(null));
            // A wrong password is refused with the standard title and the invalid name or password
            // text.
            Assert.Equal(MessageText.MessageTitle + ": " + MessageText.InvalidUserNamePassword, logIn("WRONG"));
        }
    }
}
