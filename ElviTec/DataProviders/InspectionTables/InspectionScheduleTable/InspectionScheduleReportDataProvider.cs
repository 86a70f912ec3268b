using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Data;

namespace ElviTec.DataProviders.InspectionTables.InspectionScheduleTable {
    /// <summary>
    /// The concrete ReportProvider, which handles report access for the InspectionScheduleTable table.
    /// </summary>

    public class InspectionScheduleReportDataProvider : ReportDataProvider {

        /// <summary>
        /// Create the report command for the table.
        /// </summary>
        protected override void CreateReportCommand() {
            // FirstCode and LastCode are added with no values; the caller fills them in before the
            // report is run.
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[InspectionScheduleTable_ReportByInspectionScheduleID]";
            // Both codes are VarChar, so a range between them compares text, not numbers.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
