/*
 * Points the posted inspection picture report at a stored procedure listed by posted inspection
 * ID, taking a first and a last code as a range. Both parameters are declared here without values.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPictureTable
{
    //PostedInspectionPictureTable Class Definition
    //---------------------------------------------
    public class PostedInspectionPictureReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[PostedInspectionPictureTable_ListByPostedInspectionID]";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
}
