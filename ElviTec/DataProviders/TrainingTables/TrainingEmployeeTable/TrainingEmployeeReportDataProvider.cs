/*
 * Sets up the report command to call a stored procedure listing training employees, with
 * @FirstCode and @LastCode as its two string inputs.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingEmployeeTable
{
    public class TrainingEmployeeReportDataProvider : ReportDataProvider
    {
        protected override void  CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[TrainingEmployeeTable_ListByTrainingScheduleID]";
            // Parameters are added without size or value.
            ReportCommand.Parameters.Add(new SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }
} 
