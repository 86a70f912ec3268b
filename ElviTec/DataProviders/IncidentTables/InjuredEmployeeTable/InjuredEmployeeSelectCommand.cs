/*
 * Builds a stored-procedure select command that fetches the injured-employee rows for one
 * incident, passing the inherited foreignKey as @IncidentMasterID.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.InjuredEmployeeTable
{
    public class InjuredEmployeeSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@IncidentMasterID", SqlDbType.Int);
            // foreignKey is read when CreateSelectCommand runs, so a later change to it takes
            // effect only when the command is built again.
            selectCommand.Parameters["@IncidentMasterID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[InjuredEmployeeTable_SelectByIncidentMasterID]";
        }
    }
}
