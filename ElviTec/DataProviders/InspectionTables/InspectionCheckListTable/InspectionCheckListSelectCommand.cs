/*
 * Builds a stored-procedure select command that returns the checklist rows for one inspection
 * schedule, passing the inherited foreignKey as @InspectionScheduleID.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.InspectionTables.InspectionCheckListTable
{
    public class InspectionCheckListSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            // Each call replaces any previous SqlCommand, so the key sent is whatever foreignKey
            // holds at the moment this method runs.
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@InspectionScheduleID", SqlDbType.Int);
            selectCommand.Parameters["@InspectionScheduleID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[InspectionCheckListTable_ByInspectionScheduleID]";
        }
    }
}
