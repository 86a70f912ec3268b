/*
 * Sets up a stored-procedure report command for active inspection PDF rows, adding @FirstCode and
 * @LastCode as VarChar parameters. Both are added without values, so they must be filled before
 * the command runs.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable
{
    public class ActiveInspectionPDFReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand() {
            ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[ActiveInspectionPDFTable_ListByActiveInspectionID]";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode",System.Data.SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode",System.Data.SqlDbType.VarChar));
        }
    }
}
