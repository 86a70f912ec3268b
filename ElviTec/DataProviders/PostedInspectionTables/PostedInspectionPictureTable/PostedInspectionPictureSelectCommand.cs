/*
 * Builds a new stored-procedure select command for one posted inspection's pictures, sending the
 * provider's foreignKey as the integer @PostedInspectionID. Each call replaces the previous
 * command object.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPictureTable
{
    public class PostedInspectionPictureSelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@PostedInspectionID",System.Data.SqlDbType.Int);
            selectCommand.Parameters["@PostedInspectionID"].Value = this.foreignKey ;

            selectCommand.CommandText = "[dbo].[PostedInspectionPictureTable_SelectByPostedInspectionID]";
        }
    }
}
