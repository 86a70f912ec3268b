/*
 * Builds the command that lists the employees for one training schedule, passing the provider's
 * foreignKey as @TrainingScheduleID; the value is read when CreateSelectCommand runs.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingEmployeeTable
{
    public class TrainingEmployeeSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();

            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@TrainingScheduleID", SqlDbType.Int);
            selectCommand.Parameters["@TrainingScheduleID"].Value = foreignKey;


            // The order of these steps does not matter, because nothing executes the command here.
            selectCommand.CommandText = "[dbo].[TrainingEmployeeTable_SelectByTrainingScheduleID]";
        }

       
    }
}
