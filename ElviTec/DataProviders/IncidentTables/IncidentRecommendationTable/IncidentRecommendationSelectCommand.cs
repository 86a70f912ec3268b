/*
 * Builds a new stored-procedure command that selects incident recommendation rows for one incident
 * master ID.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable
{
    public class IncidentRecommendationSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			selectCommand.Parameters.Add("@IncidentMasterID", System.Data.SqlDbType.Int);
			// The inherited foreignKey is read when this method runs, so it must be set before the
			// command is created.
			selectCommand.Parameters["@IncidentMasterID"].Value = foreignKey;
			selectCommand.CommandText = "[dbo].[IncidentRecommendationTable_SelectByIncidentMasterID]";
        }
    }
}
