/*
 * Sets up the report command to call a stored procedure with @FirstCode and @LastCode VarChar
 * parameters; no values are assigned to either parameter here.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.InjuredEmployeeTable
{
    public class InjuredEmployeeReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[InjuredEmployeeTable_ListByIncidentID]";

            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
