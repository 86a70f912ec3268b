/*
 * Sets up the posted-inspection checklist report as a stored-procedure call with two varchar range
 * parameters, @FirstCode and @LastCode.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionCheckListTable
{
    public class PostedInspectionCheckListReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[PostedInspectionCheckListTable_Report]";
            // The parameters are declared here without values, and nothing in this class assigns
            // them.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
