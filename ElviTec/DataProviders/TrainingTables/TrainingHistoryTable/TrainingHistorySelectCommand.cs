using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.TrainingTables.TrainingHistoryTable
{
    /// <summary>
    /// Builds the stored-procedure command for the training history browse, choosing the procedure
    /// and its parameters from the current sort order and search type.
    /// </summary>
    public class TrainingHistorySelectCommand : SelectCommandProvider {
        public override void CreateSelectCommand() {

            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;

            // Employee, leader and location searches take a text code, while start date and ID
            // searches bind typed values.
            if (currentSortOrder == SortOrders.EmployeeName) {
                AddCodeParameters(SqlDbType.VarChar, this.currentCriteria);
                if (CurrentTypeSearch == TypeSearches.FindFirst) {
                    selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectFindFirstByEmployeeName]";
                } else {
                    selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectLikeByEmployeeName]";
                }
            } else if (currentSortOrder == SortOrders.LeaderName) {
                AddCodeParameters(SqlDbType.VarChar, this.currentCriteria);
                if (CurrentTypeSearch == TypeSearches.FindFirst) {
                    selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectFindFirstByLeaderName]";
                } else {
                    selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectLikeByLeaderName]";
                }
            } else if (currentSortOrder == SortOrders.LocationCode) {
                AddCodeParameters(SqlDbType.VarChar, this.currentCriteria);
                if (CurrentTypeSearch == TypeSearches.FindFirst) {
                    selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectFindFirstByLocationCode]";
                } else {
                    selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectLikeByLocationCode]";
                }
            } else if (currentSortOrder == SortOrders.StartDateTime) {
                // The criteria is bound to a DateTime parameter, so it must convert to a date when
                // the command runs. This sort has only a FindFirst procedure.
                selectCommand.Parameters.Add("@StartDateTime", SqlDbType.DateTime);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                selectCommand.Parameters["@StartDateTime"].Value = this.currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = this.currentMaxRecords;
                selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectFindFirstByStartDateTime]";
            } else {
                AddCodeParameters(SqlDbType.Int, this.currentIntegerCriteria);
                selectCommand.CommandText = "[dbo].[TrainingHistoryTable_SelectFindFirstByTrainingScheduleID]";
            }
        }

        private void AddCodeParameters(SqlDbType codeType, object code) {
            selectCommand.Parameters.Add("@Code", codeType);
            selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
            selectCommand.Parameters["@Code"].Value = code;
            selectCommand.Parameters["@MaxRecords"].Value = this.currentMaxRecords;
        }
    }
}
