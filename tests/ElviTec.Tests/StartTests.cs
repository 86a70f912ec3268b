using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Startup;
using Xunit;

namespace ElviTec.Tests
{
    /// <summary>The start's database steps and checks, on the SQL Server stand-in.</summary>
    [Collection("StandIn")]
    public class StartTests
    {
        readonly StandInFixture standIn;
        public StartTests(StandInFixture _standIn) { standIn = _standIn; }

        static object Scalar(ConnectionObject _connection, string _sql)
        {
            SqlCommand command = new SqlCommand(_sql, _connection.SqlConnection, _connection.SqlTransaction);
            return command.ExecuteScalar();
        }

        [Fact]
        public void NewDatabaseIsCreatedSeededAndThenUpdated()
        {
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
            Assert.Equal(new DateTime(1979, 12, 30, 3, 0, 0), systemControl.DBDate);
        }

        /// <summary>The trial's record limits are strict: 39 employees pass, the 40th ends it (the other counts alike).</summary>
        [Fact]
        public void TrialPassesOnANewDatabaseAndFailsAtFortyEmployees()
        {
            ConnectionObject connection = standIn.NewDatabase();
            ValidateDemo validateDemo = new ValidateDemo();
            validateDemo.PririRixConnection = connection;

            Assert.True(validateDemo.IsDemoValid());
            DateTime stamped = Convert.ToDateTime(Scalar(connection, "Select Top 1 DBDate From SystemControlTable"));
            Assert.True((DateTime.Now - stamped).Duration() < TimeSpan.FromMinutes(5));

            int employees = Convert.ToInt32(Scalar(connection, "Select Count(EmployeeID) From EmployeeMasterTable"));
            for (int i = employees; i < 39; i++)
                InsertEmployee(connection, "EMP" + i);
            Assert.True(validateDemo.IsDemoValid());
            InsertEmployee(connection, "EMP39");
            Assert.False(validateDemo.IsDemoValid());
        }

        [Fact]
        public void AnEndedTrialIsRefusedAndFreesTheWorkstation()
        {
            ConnectionObject connection = standIn.NewDatabase();
            Assert.Null(Program.ValidateStart(connection));
            for (int i = 0; i < 40; i++)
                InsertEmployee(connection, "TRIAL" + i);

            Assert.Equal(MessageText.TrialPeriodEnded, Program.ValidateStart(connection));
            Assert.Equal(0, Convert.ToInt32(Scalar(connection, "Select Count(*) From UserTable")));
        }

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
            Assert.Null(Program.ValidateStart(first));

            ConnectionObject second = new ConnectionObject();
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(first.SqlConnection.ConnectionString);
            builder.WorkstationID = "ANOTHER-WORKSTATION";
            second.sqlConnection = new SqlConnection(builder.ToString());
            second.sqlConnection.Open();
            UserCountCommands userCount = new UserCountCommands();
            userCount.PririRixConnection = second;
            Assert.False(userCount.UserCountCommands_ValidateWorkstationID());
        }

        [Fact]
        public void ARefusedLoginFreesTheWorkstation()
        {
            ConnectionObject connection = standIn.NewDatabase();
            UtilityTests.AddUser(connection, "JOHN", "SECRET", UtilityTests.AddGroup(connection, "CLERKS"));
            Assert.Null(Program.ValidateStart(connection));
            Assert.Equal(1, Convert.ToInt32(Scalar(connection, "Select Count(*) From UserTable")));

            // The login dialog gets the user name and a wrong password and its OK; the message box its OK.
            bool loggedIn = true;
            List<string> dialogs = MainWindowTests.Answering(delegate { loggedIn = Program.LogIn(connection); }, dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                if (boxes.Length == 2)
                {
                    boxes[0].Text = "JOHN";
                    boxes[1].Text = "WRONG";
                }
                dialog.Controls.OfType<Button>().First().PerformClick();
            });
            Assert.False(loggedIn);
            Assert.Equal(2, dialogs.Count);
            Assert.Equal("MessageBoxForm: " + MessageText.MessageTitle + " | OK", dialogs[1]);
            Assert.Equal(0, Convert.ToInt32(Scalar(connection, "Select Count(*) From UserTable")));
        }
    }
}
