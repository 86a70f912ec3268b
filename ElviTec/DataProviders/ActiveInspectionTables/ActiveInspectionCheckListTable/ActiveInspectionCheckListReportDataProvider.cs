/*
 * Points the inherited report command at the active inspection checklist report stored procedure
 * and declares its two VarChar parameters.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable
{
    public class ActiveInspectionCheckListReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[ActiveInspectionCheckListTable_Report]";
            // Both parameters are created without a value, so they must be filled before the
            // report command runs.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
