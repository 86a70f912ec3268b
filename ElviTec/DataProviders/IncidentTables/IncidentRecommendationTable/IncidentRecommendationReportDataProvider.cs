/*
 * Sets up the report command to run a stored procedure with two VarChar parameters, @FirstCode and
 * @LastCode; only their names and types are set here and no values are assigned.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable 
{
    public class IncidentRecommendationReportDataProvider : ReportDataProvider
    {
        protected override void  CreateReportCommand()
        {
            this.ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.ReportCommand.CommandText = "[dbo].[IncidentRecommendationTable_ListByIncidentID]";
            this.ReportCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FirstCode", System.Data.SqlDbType.VarChar));
            this.ReportCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LastCode", System.Data.SqlDbType.VarChar));
        }
    }
}
