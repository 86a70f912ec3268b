/*
 * Builds the stored-procedure select that reads investigation team rows for one incident, passing
 * the inherited foreignKey as @IncidentMasterID.
 */
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.InvestigationTeamTable
{
    public class InvestigationTeamSelectCommand : SelectCommandProvider
    {
        #region Select Command                
        
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@IncidentMasterID", SqlDbType.Int);
            // The value is copied from foreignKey when the command is built, not when it runs.
            selectCommand.Parameters["@IncidentMasterID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[InvestigationTeamTable_SelectByIncidentMasterID]";
        }
                
        #endregion
    }
}
