/*
 * Sets up the training schedule report as one stored procedure taking a first and a last code. The
 * caller sets their values on ReportCommand before calling ReportFillTable.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingScheduleTable
{
	/// <summary>
	/// Summary description for TrainingScheduleReportDataProvider.
	/// </summary>
	public class TrainingScheduleReportDataProvider : ReportDataProvider
	{
		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
			ReportCommand.CommandText = "[dbo].[TrainingScheduleTable_Report]";
			ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
			ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
		}
	}
}
