/*
 * Builds the select command for active inspections by choosing a stored procedure and its
 * parameters from the current sort order and search type. Searches by location code and by
 * employee code pass a text code, searches by scheduled date pass a date, and any other sort order
 * passes an integer ID. Every branch also caps the result with @MaxRecords.
 */
using System;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.InspectionTables.ActiveInspectionTable
{
    public class ActiveInspectionSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            // A new command on each call stops parameters from an earlier search from piling up.
            // No connection is set here.
            selectCommand = new SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            if (currentSortOrder == SortOrders.LocationCode)
            {
                selectCommand.Parameters.Add("@Code", System.Data.SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                // Any search type other than FindFirst falls to the Like procedure. For example,
                // sort order LocationCode with FindFirst runs ...SelectFindFirstByLocationCode,
                // and with any other search type it runs ...SelectLikeByLocationCode.
                if (CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    selectCommand.CommandText = "[dbo].[ActiveInspectionTable_SelectFindFirstByLocationCode]";
                }
                else
                {
                    selectCommand.CommandText = "[dbo].[ActiveInspectionTable_SelectLikeByLocationCode]";
                }
            }
            else if (currentSortOrder == SortOrders.EmployeeCode)
            {
                selectCommand.Parameters.Add("@Code", System.Data.SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                if(CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    selectCommand.CommandText = "[dbo].[ActiveInspectionTable_SelectFindFirstByEmployeeCode]";
                }
                else
                {
                    selectCommand.CommandText = "[dbo].[ActiveInspectionTable_SelectLikeByEmployeeCode]";
                }
            }
            else if(currentSortOrder == SortOrders.ScheduledDate)
            {
                // The search type is ignored for dates, and this branch always runs the FindFirst
                // procedure. The criteria value is sent as a DateTime parameter, so it must be
                // convertible to a date.
                selectCommand.Parameters.Add("@ScheduledDate", System.Data.SqlDbType.DateTime);
                selectCommand.Parameters.Add("@MaxRecords", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@ScheduledDate"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                selectCommand.CommandText = "[dbo].[ActiveInspectionTable_SelectFindFirstByScheduledDate]";
            }
            else
            {
                // Any sort order not matched above searches by ID, using the integer criteria
                // instead of the text criteria.
                selectCommand.Parameters.Add("@ActiveInspectionID", System.Data.SqlDbType.Int);
                selectCommand.Parameters.Add("@MaxRecords", System.Data.SqlDbType.Int);
                selectCommand.Parameters["@ActiveInspectionID"].Value = currentIntegerCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                selectCommand.CommandText = "[dbo].[ActiveInspectionTable_SelectFindFirstByActiveInspectionID]";
            }
        }

    }
}
