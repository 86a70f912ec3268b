/*
 * Builds a new stored-procedure select command for the PDF rows of one training schedule, sending
 * the provider's foreignKey as the integer @TrainingScheduleID. Each call replaces any previous
 * command.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.TrainingTables.TrainingPDFTable
{
    public class TrainingPDFSelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@TrainingScheduleID",System.Data.SqlDbType.Int);
            selectCommand.Parameters["@TrainingScheduleID"].Value = this.foreignKey ;

            selectCommand.CommandText = "[dbo].[TrainingPDFTable_SelectByTrainingScheduleID]";
        }
    }
}
