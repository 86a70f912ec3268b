/*
 * Sets up the employee code report as one stored procedure taking an active-only flag and a first
 * and a last code. The caller must fill in all three values before ReportFillTable runs it.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.EmployeeMasterTable
{
	/// <summary>
	/// Summary description for EmployeeReportDataProvider.
	/// </summary>
	public class EmployeeReportDataProvider : ReportDataProvider
	{

		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
			ReportCommand.CommandText = "dbo.EmployeeCodeReportByEmployeeCode";
			ReportCommand.Parameters.Add("@ActiveOnly", System.Data.SqlDbType.Int);
			ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", System.Data.SqlDbType.VarChar));
			ReportCommand.Parameters.Add(new SqlParameter("@LastCode", System.Data.SqlDbType.VarChar));
		}

	}
}
