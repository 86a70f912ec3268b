/*
 * Sets up the report query for investigation team records as a call to the
 * InvestigationTeamTable_ListByIncidentID stored procedure, which takes two VarChar parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.InvestigationTeamTable {
    public class InvestigationTeamReportDataProvider : ReportDataProvider {

        protected override void CreateReportCommand() {
            this.ReportCommand.CommandType = CommandType.StoredProcedure;
            this.ReportCommand.CommandText = "[dbo].[InvestigationTeamTable_ListByIncidentID]";
            // Both parameters are added without values, so whatever runs the command must assign
            // them first.
            this.ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            this.ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }

}
