/*
 * Builds a new stored-procedure select command that returns recommendation rows for one active
 * inspection. The provider's foreignKey is sent as the integer @ActiveInspectionID.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionRecommendationTable
{
    public class ActiveInspectionRecommendationSelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {
            // Each call creates a fresh SqlCommand, so calling this again never adds a second
            // @ActiveInspectionID parameter.
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@ActiveInspectionID",System.Data.SqlDbType.Int);
            selectCommand.Parameters["@ActiveInspectionID"].Value = this.foreignKey ;

            selectCommand.CommandText = "[dbo].[ActiveInspectionRecommendationTable_SelectByActiveInspectionID]";
        }
    }
}
