/*
 * Builds the training schedule browse query, choosing the parameters and stored procedure by the
 * current sort order. Location and leader-name sorts search a text code and can run either a
 * find-first or a like procedure. A start-time sort searches by date with find-first only, and any
 * other sort looks up by integer schedule ID. Every path sends the current row limit as
 * @MaxRecords.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.DataProviders;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.TrainingTables.TrainingScheduleTable
{
    public class TrainingScheduleSelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {
            
            // A new command on each call keeps parameters from a previous sort order from
            // lingering, which matters because the parameter set differs by branch.
            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;

            if (currentSortOrder == SortOrders.LocationCode) {
                selectCommand.Parameters.Add("@Code",SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords",SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = this.currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = this.currentMaxRecords;
                // Only FindFirst runs the find-first procedure; Contains or any other search type
                // runs the Like variant.
                if (CurrentTypeSearch == TypeSearches.FindFirst) {
                    selectCommand.CommandText = "[dbo].[TrainingScheduleTable_SelectFindFirstByLocationCode]";
                } else {
                    selectCommand.CommandText = "[dbo].[TrainingScheduleTable_SelectLikeByLocationCode]";
                }
            } else if (currentSortOrder == SortOrders.LeaderName) {
                selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = this.currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = this.currentMaxRecords;
                if (CurrentTypeSearch == TypeSearches.FindFirst) {
                    selectCommand.CommandText = "[dbo].[TrainingScheduleTable_SelectFindFirstByEmployeeName]";
                } else {
                    selectCommand.CommandText = "[dbo].[TrainingScheduleTable_SelectLikeByEmployeeName]";
                }
            } else if (currentSortOrder == SortOrders.StartDateTime) {
                selectCommand.Parameters.Add("@StartDateTime",SqlDbType.DateTime);
                selectCommand.Parameters.Add("@MaxRecords",SqlDbType.Int);
                // Here currentCriteria goes into a DateTime parameter, so it must convert to a
                // date when the command executes.
                selectCommand.Parameters["@StartDateTime"].Value = this.currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = this.currentMaxRecords;
                selectCommand.CommandText = "[dbo].[TrainingScheduleTable_SelectFindFirstByStartDateTime]";
            } else {
                // Any other sort order uses the integer criteria as the schedule ID, not the text
                // criteria.
                selectCommand.Parameters.Add("@TrainingScheduleID",SqlDbType.Int);
                selectCommand.Parameters.Add("@MaxRecords",SqlDbType.Int);
                selectCommand.Parameters["@TrainingScheduleID"].Value = this.currentIntegerCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = this.currentMaxRecords;
                selectCommand.CommandText = "[dbo].[TrainingScheduleTable_SelectFindFirstByTrainingScheduleID]";
            }
        }
    }
}
