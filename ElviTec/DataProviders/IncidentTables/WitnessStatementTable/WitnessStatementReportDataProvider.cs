/*
 * Sets up the inherited report command for the witness statement list procedure with two VarChar
 * parameters, @FirstCode and @LastCode.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.WitnessStatementTable
{
    public class WitnessStatementReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            // lists the witness statements of an incident
            ReportCommand.CommandText = "[dbo].[WitnessStatementTable_ListByIncidentID]";
            // Neither parameter gets a value here; both must be assigned before the report command
            // executes.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
