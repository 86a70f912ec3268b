/*
 * Sets the report command to run the stored procedure [dbo].[SecurityUserTableReport] and adds no
 * parameters.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core;

namespace ElviTec.DataProviders.Utilities.SecurityUser
{
	public class SecurityUserReportDataProvider : Core.DataProvider.ReportDataProvider
	{
		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = CommandType.StoredProcedure;
			ReportCommand.CommandText = "[dbo].[SecurityUserTableReport]";
		}
	}
}
