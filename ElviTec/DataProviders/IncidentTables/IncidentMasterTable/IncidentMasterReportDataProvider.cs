/*
 * Sets up the report command to call the IncidentMasterTable_Report stored procedure with two
 * VarChar inputs, @FirstCode and @LastCode.
 */
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentMasterTable
{
    public class IncidentMasterReportDataProvider :ReportDataProvider
    {

        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[IncidentMasterTable_Report]";
            // Both parameters are added with no value and no size, so their values have to be
            // assigned on ReportCommand before it runs.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", System.Data.SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", System.Data.SqlDbType.VarChar));

        }

    }
}
