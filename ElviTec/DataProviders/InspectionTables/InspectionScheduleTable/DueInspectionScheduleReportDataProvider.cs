using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using System.Data;
using System;

namespace ElviTec.DataProviders.InspectionTables.InspectionScheduleTable {

    /// <summary>
    /// The concrete ReportProvider, which handles report access for the InspectionScheduleTable table.
    /// </summary>
    public class DueInspectionScheduleReportDataProvider : ReportDataProvider {

        /// <summary>
        /// Create the report command for the DueInspections report.
        /// </summary>
        protected override void CreateReportCommand() {
            // @NextDate is added with no value, so the caller must set it before the command runs.
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[InspectionScheduleTable_DueInspectionList]";
            // DateTime carries a time of day as well as a date, so the time the caller passes
            // reaches the procedure along with the date.
            ReportCommand.Parameters.Add(new SqlParameter("@NextDate", SqlDbType.DateTime));
        }
    }
}
