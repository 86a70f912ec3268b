/*
 * Sets the report command to call a stored procedure with two VarChar parameters, @FirstCode and
 * @LastCode; they are added without values, so whoever runs the report must fill them.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;


namespace ElviTec.DataProviders.InspectionTables.ActiveInspectionTable
{
	public class ActiveInspectionReportDataProvider : ReportDataProvider
	{
		protected override void CreateReportCommand()
		{	ReportCommand.CommandType = CommandType.StoredProcedure;
			ReportCommand.CommandText = "[dbo].[ActiveInspectionTable_ReportByActiveInspectionID]";
			ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
			ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
		}
	}
}
