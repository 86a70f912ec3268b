/*
 * Sets up a stored-procedure report command for posted inspections, adding VarChar @FirstCode and
 * @LastCode parameters. Both are added without values, so they must be filled before the command
 * runs.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.InspectionTables.PostedInspectionTable
{
    public class PostedInspectionReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand() {
            ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[PostedInspectionTable_ReportByPostedInspectionID]";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode",System.Data.SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode",System.Data.SqlDbType.VarChar));
        }
    }
}
