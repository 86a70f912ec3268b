/*
 * Sets the security group report to run its stored procedure with a single integer @GroupID
 * parameter, which is declared without a value here.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SecurityGroup
{
    public class SecurityGroupReportDataProvider : ReportDataProvider
    {
		protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[SecurityGroupReport]";
            ReportCommand.Parameters.Add(new SqlParameter("@GroupID", SqlDbType.Int));
		}
	}
}
