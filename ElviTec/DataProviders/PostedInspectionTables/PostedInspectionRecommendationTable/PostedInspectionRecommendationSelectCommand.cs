/*
 * Builds the select command that loads the recommendation rows for one posted inspection, passing
 * the inherited foreignKey as the int parameter @PostedInspectionID.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionRecommendationTable
{
    public class PostedInspectionRecommendationSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@PostedInspectionID", SqlDbType.Int);
            // The key value is taken when the command is built; a later change to foreignKey takes
            // effect only when this method runs again.
            selectCommand.Parameters["@PostedInspectionID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[PostedInspectionRecommendationTable_SelectByPostedInspectionID]";
        }
    }
}
