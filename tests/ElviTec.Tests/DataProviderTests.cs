/*
 * Each test opens a new database from the fixture and fills the injury class provider. It then
 * adds one row inside a transaction, first rolling it back and then committing it. After each step
 * it counts matching rows over the same connection, passing that connection's current transaction
 * to the count query.
 */
using System.Data.SqlClient;
using ElviTec.Core.Shared;
using ElviTec.DataProviders.MasterTables.InjuryClassCodeTable;
using Xunit;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Tests
{
    /// <summary>The core data layer's transactions, as a maintenance form's save drives them, on the SQL Server stand-in.</summary>
    [Collection("StandIn")]
    public class DataProviderTests
    {
        readonly StandInFixture standIn;
        public DataProviderTests(StandInFixture _standIn) { standIn = _standIn; }

        static void Add(InjuryClassFormDataProvider _data, string _code)
        {
            _data.CreateNewRow();
            _data.CurrentRow["InjuryClassCode"] = _code;
            _data.CurrentRow["OSHA300Class"] = "INJURY";
            // UpdateTable writes the row inside whatever transaction the caller opened, so the
            // caller decides whether it stays.
            _data.UpdateTable();
        }

        static int Count(ConnectionObject _connection, string _code)
        {
            SqlCommand command = new SqlCommand("Select Count(*) From InjuryClassCodeTable Where InjuryClassCode = @Code",
                _connection.SqlConnection, _connection.SqlTransaction);
            command.Parameters.AddWithValue("@Code", _code);
            return (int)command.ExecuteScalar();
        }

        [Fact]
        public void ARolledBackTransactionLeavesNoRowAndACommittedOneKeepsIt()
        {
            ConnectionObject connection = standIn.NewDatabase();
            InjuryClassFormDataProvider data = new InjuryClassFormDataProvider();
            data.InitializeFormDataProvider(connection, Constants.FormNumbers.InjuryClassCode);
            // Empty criteria are set before FillTable loads the table that the new rows join.
            data.CurrentCriteria = "";
            data.FillTable();

            data.CreateSQLTransaction();
            Add(data, "CUT");
            data.RollBackSQLTransaction();
            Assert.Equal(0, Count(connection, "CUT"));

            data.CreateSQLTransaction();
            // The same code is added again; a count of exactly 1 shows the rolled-back insert left
            // nothing behind.
            Add(data, "CUT");
            data.CommitSQLTransaction();
            Assert.Equal(1, Count(connection, "CUT"));
        }
    }
}
