/*
 * Configures the injury class report to run a stored procedure over a code range given by
 * @FirstCode and @LastCode, both VarChar; neither value is set here.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.InjuryClassCodeTable
{
    public class InjuryClassReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "dbo.InjuryClassCodeReport";

            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
