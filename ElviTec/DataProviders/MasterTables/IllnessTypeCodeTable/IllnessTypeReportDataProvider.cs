/*
 * Sets the report command to call the dbo.IllnessTypeCodeReport stored procedure with two varchar
 * parameters, @FirstCode and @LastCode, whose values are left for callers to fill before the
 * report runs.
 */
using System.Data.SqlClient;
using System.Data;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable
{
	public class IllnessTypeReportDataProvider : ReportDataProvider
	{
		#region Protected Methods

		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = CommandType.StoredProcedure;
			ReportCommand.CommandText = "dbo.IllnessTypeCodeReport";
			ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
			ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
		}

		#endregion
	}
}
