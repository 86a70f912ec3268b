/*
 * Sets up the stored-procedure command that returns inspection check-list rows for printing,
 * bounded by a first code and a last code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;

namespace ElviTec.DataProviders.InspectionTables.InspectionCheckListTable
{
    public class InspectionCheckListReportDataProvider : ReportDataProvider
    {
        /// <summary>
        /// Create SqlCommand Object for returning a table for printing.
        /// </summary>
        protected override void CreateReportCommand()
        {
            // ReportCommand comes from the base; only its type, text and parameters are set here.
            this.ReportCommand.CommandType = CommandType.StoredProcedure;
            this.ReportCommand.CommandText = "[dbo].[InspectionCheckListTable_Report]";
            // Both bounds are added without values, so they carry whatever is assigned to them
            // before the command runs.
            this.ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", System.Data.SqlDbType.VarChar));
            this.ReportCommand.Parameters.Add(new SqlParameter("@LastCode", System.Data.SqlDbType.VarChar));
        }
    }
}
