/*
 * Builds a new stored-procedure select command that returns picture rows for one incident, sending
 * the provider's foreignKey as the integer @IncidentMasterID. Each call replaces any earlier
 * command object.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.IncidentPictureTable
{
    public class IncidentPictureSelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@IncidentMasterID",System.Data.SqlDbType.Int);
            selectCommand.Parameters["@IncidentMasterID"].Value = this.foreignKey ;

            selectCommand.CommandText = "[dbo].[IncidentPictureTable_SelectByIncidentMasterID]";
        }
    }
}
