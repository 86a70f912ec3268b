/*
 * Sets up the system control report as a single stored procedure with no parameters, so
 * ReportFillTable can run it with no further setup.
 */
using System.Data;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SystemControlTable
{
	/// <summary>
	/// Summary description for SystemControlReportDataProvider.
	/// </summary>
	public class SystemControlReportDataProvider : ReportDataProvider
	{
		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
			ReportCommand.CommandText = "SystemControlReport";
		}
	}
}
