/*
 * Sets the report command to run the stored procedure that lists active inspection pictures,
 * declaring two VarChar parameters, @FirstCode and @LastCode, whose values are not assigned here.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPictureTable
{
    public class ActiveInspectionPictureReportDataProvider : ReportDataProvider
    {
		protected override void CreateReportCommand()
		{
			ReportCommand.CommandType = CommandType.StoredProcedure;
		    ReportCommand.CommandText = "[dbo].[ActiveInspectionPictureTable_ListByActiveInspectionID]";
		    ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
		    ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
		}
	}
}
