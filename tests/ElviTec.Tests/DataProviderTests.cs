using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.DataProviders.MasterTables.InjuryClassCodeTable;
using Xunit;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Tests
{
    /// <summary>The core data layer as a maintenance form drives it, on the SQL Server stand-in.</summary>
    [Collection("StandIn")]
    public class DataProviderTests
    {
        readonly StandInFixture standIn;
        public DataProviderTests(StandInFixture _standIn) { standIn = _standIn; }

        static InjuryClassFormDataProvider Provider(ConnectionObject _connection)
        {
            InjuryClassFormDataProvider data = new InjuryClassFormDataProvider();
            data.InitializeFormDataProvider(_connection, Constants.FormNumbers.InjuryClassCode);
            data.CurrentCriteria = "";
            data.FillTable();
            return data;
        }

        static void Add(InjuryClassFormDataProvider _data, string _code)
        {
            _data.CreateNewRow();
            _data.CurrentRow["InjuryClassCode"] = _code;
            _data.CurrentRow["OSHA300Class"] = "INJURY";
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
        public void AddEditAndDeleteARowThroughTheProcedures()
        {
            ConnectionObject connection = standIn.NewDatabase();
            InjuryClassFormDataProvider data = Provider(connection);

            Add(data, "BURN");
            Assert.Equal(1, Count(connection, "BURN"));
            Assert.True(data.PrimaryKey > 1);

            data.EditRow();
            data.CurrentRow["InjuryClassCode"] = "SCALD";
            data.UpdateTable();
            Assert.Equal(0, Count(connection, "BURN"));
            Assert.Equal(1, Count(connection, "SCALD"));

            data.ReplacementID = 1;
            data.DeleteRow();
            Assert.Equal(0, Count(connection, "SCALD"));
        }

        [Fact]
        public void ARolledBackTransactionLeavesNoRowAndACommittedOneKeepsIt()
        {
            ConnectionObject connection = standIn.NewDatabase();
            InjuryClassFormDataProvider data = Provider(connection);

            data.CreateSQLTransaction();
            Add(data, "CUT");
            data.RollBackSQLTransaction();
            Assert.Equal(0, Count(connection, "CUT"));

            data.CreateSQLTransaction();
            Add(data, "CUT");
            data.CommitSQLTransaction();
            Assert.Equal(1, Count(connection, "CUT"));
        }

        [Fact]
        public void TheTypeSearchPicksTheProcedureAndTheRecordLimitHolds()
        {
            ConnectionObject connection = standIn.NewDatabase();
            InjuryClassFormDataProvider data = Provider(connection);
            foreach (string code in new[] { "ALPHA", "BETA", "GAMMA", "DELTA" })
                Add(data, code);

            data.CurrentTypeSearch = TypeSearches.Contains;
            data.CurrentCriteria = "ta";
            data.FillTable();
            Assert.Equal("[dbo].[InjuryClassSelectContains]", data.SQLSelectCommand.CommandText);
            Assert.Equal(new[] { "BETA", "DELTA" }, Codes(data));

            data.CurrentTypeSearch = TypeSearches.FindFirst;
            data.CurrentCriteria = "BETA";
            data.CurrentMaxRecords = 2;
            data.FillTable();
            Assert.Equal("[dbo].[InjuryClassSelectFindFirst]", data.SQLSelectCommand.CommandText);
            Assert.Equal(new[] { "BETA", "DELTA" }, Codes(data));
        }

        static string[] Codes(InjuryClassFormDataProvider _data)
        {
            DataTable table = _data.SqlDataTable;
            string[] codes = new string[table.Rows.Count];
            for (int i = 0; i < codes.Length; i++)
                codes[i] = (string)table.Rows[i]["InjuryClassCode"];
            return codes;
        }
    }
}
