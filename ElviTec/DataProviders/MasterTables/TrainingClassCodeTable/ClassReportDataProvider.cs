/*
 * Points the report command at the stored procedure dbo.TrainingClassCodeReport with two VarChar
 * parameters.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core;

namespace ElviTec.DataProviders.MasterTables.TrainingClassCodeTable
{
	public class ClassReportDataProvider : Core.DataProvider.ReportDataProvider
	{
		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = CommandType.StoredProcedure;
			ReportCommand.CommandText = "dbo.TrainingClassCodeReport";
			// Both parameters are created with no value or size; none is set here.
			ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
			ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
		}
	}
}
