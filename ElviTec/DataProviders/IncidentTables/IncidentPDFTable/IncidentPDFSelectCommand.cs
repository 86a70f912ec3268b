using System.Data.SqlClient;
using System.Data;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.IncidentTables.IncidentPDFTable {
    /// <summary>
    /// The concrete SelectCommandProvider for the IncidentPDF Table. Creates the correct SelectCommand for this table.
    /// </summary>
    public class IncidentPDFSelectCommand :
        SelectCommandProvider {

        /// <summary>
        /// Creates the select command.
        /// </summary>
        public override void CreateSelectCommand() {
			// A new command is built on every call, so each select carries only the current
			// foreign key.
			selectCommand = new SqlCommand();
			selectCommand.CommandType = CommandType.StoredProcedure;
	        selectCommand.Parameters.Add("@IncidentMasterID", SqlDbType.Int);
			// The value is copied when the command is built, so a foreign key that changes later
			// needs the command to be built again.
			selectCommand.Parameters["@IncidentMasterID"].Value = foreignKey;
			selectCommand.CommandText = "[dbo].[IncidentPDFTable_SelectByIncidentMasterID]";
        }
    }
}
