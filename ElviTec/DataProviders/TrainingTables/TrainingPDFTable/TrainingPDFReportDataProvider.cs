/*
 * Sets up the training PDF report command as a call to a stored procedure that takes two VarChar
 * parameters.
 */
using System.Data;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.DataProvider;

using ElviTec;



namespace ElviTec.DataProviders.TrainingTables.TrainingPDFTable
{
    public class TrainingPDFReportDataProvider : ReportDataProvider
    {



        protected override void CreateReportCommand()
        {
            ReportCommand.CommandType = CommandType.StoredProcedure;
            ReportCommand.CommandText = "[dbo].[TrainingPDFTable_ListByTrainingID]";
            // Only names and types are given here; no values or sizes are set.
            ReportCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@FirstCode", SqlDbType.VarChar));
            ReportCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@LastCode", SqlDbType.VarChar));
        }
    }

}
