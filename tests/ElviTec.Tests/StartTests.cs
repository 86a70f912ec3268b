using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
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

            // The second start finds SystemControlTable and takes the update chain.
            Program.PrepareDatabase(connection);
            Assert.Equal(1, Convert.ToInt32(Scalar(connection, "Select Count(*) From SystemControlTable")));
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

        /// <summary>What the program shows as a whole message or question is a sentence; its message boxes bear its name.</summary>
        [Fact]
        public void TheMessagesShownAreSentencesAndTheCaptionsTheProgramsName()
        {
            foreach (string caption in new[] { MessageText.MessageTitle, MessageText.ErrorCaption, MessageText.PririRixLite })
                Assert.Equal("ElviTec", caption);
            foreach (string message in new[] { MessageText.BackupShrinkSuccessfull, MessageText.BackupSuccessfull, MessageText.ShrinkSuccessfull,
                MessageText.CanNotDeleteUnknownCode, MessageText.CreateActiveInspectionInstructions, MessageText.PostActiveInspectionInstructions,
                MessageText.DeleteErrorMessage, MessageText.DeleteMessage, MessageText.DuplicateErrorMessage, MessageText.InvalidUserNamePassword,
                MessageText.PostTrainingClassQuestion, MessageText.ReopenIncidentQuestion, MessageText.SingleUserSystemErrorMessage,
                MessageText.SoftwareKeyInvalid, MessageText.SoftwareKeyUpdated, ErrorMessages.AddCodeQuestion, ErrorMessages.CodeDoesNotExist,
                ErrorMessages.CodeNotActive, ErrorMessages.DuplicateKeyError, ErrorMessages.InvalidKey, ErrorMessages.InvalidNumber,
                ErrorMessages.TimeError, ErrorMessages.ValidDateRange, ErrorMessages.ValidRange })
                Assert.Matches("[.?]$", message);
        }

        [Fact]
        public void OneTransactionAtATimeAndARollbackUndoesAnInsert()
        {
            ConnectionObject connection = standIn.NewDatabase();
            Assert.Equal(SQLResult.SqlTransactionCreated, connection.BeginSQLTransaction());
            Assert.Equal(SQLResult.SqlTransactionOpen, connection.BeginSQLTransaction());

            int before = Convert.ToInt32(Scalar(connection, "Select Count(EmployeeID) From EmployeeMasterTable"));
            InsertEmployee(connection, "ROLLEDBACK");
            Assert.Equal(before + 1, Convert.ToInt32(Scalar(connection, "Select Count(EmployeeID) From EmployeeMasterTable")));

            Assert.Equal(SQLResult.SqlTransactionRolledBack, connection.RollbackSQLTransaction());
            Assert.Equal(before, Convert.ToInt32(Scalar(connection, "Select Count(EmployeeID) From EmployeeMasterTable")));
        }
    }
}
