/*
 * Sets up the insurance company report as a stored-procedure command taking a VarChar @FirstCode
 * and @LastCode. Both parameters are added here without values.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.InsuranceCompanyTable
{
    public class InsuranceCompanyReportDataProvider : ReportDataProvider
    {
        protected override void CreateReportCommand() {
            ReportCommand.CommandType = System.Data.CommandType.StoredProcedure;
            ReportCommand.CommandText = "dbo.InsuranceCompany_Report";
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode",System.Data.SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode",System.Data.SqlDbType.VarChar));
        }
        
    }
}
