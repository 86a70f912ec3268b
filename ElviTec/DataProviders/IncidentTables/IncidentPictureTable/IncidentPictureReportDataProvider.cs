/*
 * Sets up the report command that lists incident pictures through a stored procedure taking a
 * first and a last code.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.IncidentPictureTable
{
    /// <summary>
    /// This file contains the ReportDataProvider object among other things.
    /// </summary>
    public class IncidentPictureReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            this.ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.ReportCommand.CommandText = "[dbo].[IncidentPictureTable_ListByIncidentID]";
            // Both codes are declared as VarChar with no value, and nothing in this class assigns
            // them.
            this.ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", System.Data.SqlDbType.VarChar));
            this.ReportCommand.Parameters.Add(new SqlParameter("@LastCode", System.Data.SqlDbType.VarChar));
        }
    }
}
