using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingHistoryTable
{
	/// <summary>
	/// Report data for the training history list: the rows whose training schedule ID lies
	/// between @FirstCode and @LastCode.
	/// </summary>
	public class TrainingHistoryReportDataProvider : ReportDataProvider
	{
		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
			// Parameter values are left unset here; callers must fill @FirstCode and @LastCode
			// before ReportFillTable.
			ReportCommand.CommandText = "[dbo].[TrainingHistoryTable_Report]";
			ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
			ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
		}
	}
}
