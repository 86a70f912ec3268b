using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Data;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionRecommendationTable {
    /// <summary>
    /// The concrete ReportProvider, which handles report access for the PostedInspectionRecommendationTable table.
    /// </summary>

    public class PostedInspectionRecommendationReportDataProvider : ReportDataProvider {

        /// <summary>
        /// Create the report command for the table.
        /// </summary>
        protected override void CreateReportCommand() {
            // The same FirstCode and LastCode pair as the schedule report is used here, so both
            // reports can be run by the same caller.
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[PostedInspectionRecommendationTable_ListByPostedInspectionID]";
            // The codes are VarChar, so the range between them is compared as text.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
