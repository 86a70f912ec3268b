/*
 * Configures the report command for the posted-inspection PDF list procedure and declares
 * @FirstCode and @LastCode as its varchar parameters.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPDFTable
{
    public class PostedInspectionPDFReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[PostedInspectionPDFTable_ListByPostedInspectionID]";
            // Neither parameter gets a value or a size in this method, so both must be filled in
            // before the command runs.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
