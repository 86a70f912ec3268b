/*
 * Builds a fresh stored-procedure select command on each call, with one Int parameter for the
 * posted inspection.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPDFTable
{
    public class PostedInspectionPDFSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@PostedInspectionID", SqlDbType.Int);
            // foreignKey is read at this moment, so it must be set before CreateSelectCommand
            // runs.
            selectCommand.Parameters["@PostedInspectionID"].Value = foreignKey;
            
            selectCommand.CommandText =
                "[dbo].[PostedInspectionPDFTable_SelectByPostedInspectionID]";

        }
    }
}
