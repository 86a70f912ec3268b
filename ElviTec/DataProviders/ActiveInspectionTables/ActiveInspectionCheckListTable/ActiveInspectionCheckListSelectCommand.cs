/*
 * Builds the stored-procedure select command that fetches the check-list rows of one active
 * inspection, keyed by the inherited foreign key.
 */
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable
{
    public class ActiveInspectionCheckListSelectCommand : SelectCommandProvider
    {
        #region Select Command Shared by entire class

        /// <summary>
        /// Create the command by type and by sort order
        /// </summary>
        public override void CreateSelectCommand()
        {
            this.selectCommand = new System.Data.SqlClient.SqlCommand();
            this.selectCommand.CommandType = CommandType.StoredProcedure;

            // The foreign key is copied into the parameter when this method runs, so the command
            // must be rebuilt after the key changes for the new value to be sent.
            this.selectCommand.Parameters.Add("@ActiveInspectionID", SqlDbType.Int);
            this.selectCommand.Parameters["@ActiveInspectionID"].Value = foreignKey;

            this.selectCommand.CommandText = "[dbo].[ActiveInspectionCheckListTable_ByActiveInspectionID]";
        }

        #endregion
    }
}
