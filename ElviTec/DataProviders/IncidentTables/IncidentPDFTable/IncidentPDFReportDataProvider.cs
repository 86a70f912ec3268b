/*
 * Sets up a stored-procedure report command for incident PDF rows with VarChar @FirstCode and
 * @LastCode parameters. Both are added here without values and must be filled before execution.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentPDFTable
{
    public class IncidentPDFReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand() {
            ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[IncidentPDFTable_ListByIncidentID]";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode",System.Data.SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode",System.Data.SqlDbType.VarChar));
        }
        
    }
}
