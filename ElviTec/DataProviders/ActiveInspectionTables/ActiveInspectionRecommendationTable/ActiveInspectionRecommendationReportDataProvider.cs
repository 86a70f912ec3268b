/*
 * Configures the report command for a stored procedure that takes two varchar bounds, @FirstCode
 * and @LastCode, on the ReportCommand inherited from ReportDataProvider.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionRecommendationTable
{
    public class ActiveInspectionRecommendationReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[ActiveInspectionRecommendationTable_ListByActiveInspectionID]";
            // Both parameters are added without a size or a value, and nothing in this class
            // assigns them.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
