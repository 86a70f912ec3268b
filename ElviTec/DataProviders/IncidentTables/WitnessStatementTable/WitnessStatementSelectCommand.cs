using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.IncidentTables.WitnessStatementTable
{
    /// <summary>
    /// This file creates the SQL Select Command object, it created the
    /// standard variables for one selects.
    /// Additional parameters can be added if required.
    /// </summary>
    public class WitnessStatementSelectCommand : SelectCommandProvider
    {

        public override void CreateSelectCommand()
        {
            // A fresh command is built each time, so it always uses the current foreign key.
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@IncidentMasterID", System.Data.SqlDbType.Int);
            // Statements are selected by the incident master ID only; no search text or record
            // limit applies.
            selectCommand.Parameters["@IncidentMasterID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[WitnessStatementTable_SelectByIncidentMasterID]";
        }
    }
}
