/*
 * Sets up the location code report as a stored-procedure command with VarChar @FirstCode and
 * @LastCode parameters. Both are added without values, so a caller must fill them before the
 * command runs.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.LocationCodeTable
{
    public class LocationReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand() {
            ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ReportCommand.CommandText = "dbo.LocationCodeReport";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", System.Data.SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", System.Data.SqlDbType.VarChar));
        }
    }
}
