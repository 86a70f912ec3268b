/*
 * Builds a new stored-procedure SqlCommand on each call and passes the inherited foreignKey as the
 * integer @PostedInspectionID, so the procedure runs for one posted inspection at a time.
 */
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionCheckListTable
{
    public class PostedInspectionCheckListSelectCommand : SelectCommandProvider
    {
        #region Overrides of base
        public override void CreateSelectCommand()
        {
            this.selectCommand = new SqlCommand();
            this.selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.selectCommand.Parameters.Add("@PostedInspectionID", System.Data.SqlDbType.Int);
            // foreignKey is read when the command is built, so a later change to it needs another
            // CreateSelectCommand call.
            this.selectCommand.Parameters["@PostedInspectionID"].Value = this.foreignKey;
            this.selectCommand.CommandText = "[dbo].[PostedInspectionCheckListTable_ByPostedInspectionID]";
        }
        #endregion
    }
}
