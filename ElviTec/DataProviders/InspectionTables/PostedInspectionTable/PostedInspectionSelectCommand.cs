/*
 * Builds the select command for posted inspections, choosing a stored procedure and its parameters
 * from the current sort order and type search. Every branch adds @MaxRecords from
 * currentMaxRecords. The location and employee branches pass currentCriteria as a VarChar @Code,
 * the date branch passes it as a DateTime, and the fallback passes currentIntegerCriteria.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.InspectionTables.PostedInspectionTable
{
    public class PostedInspectionSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            #region CreateSelectCommand - picks the stored procedure by sort order and search type
            // The *FormSelectCommand* class contains the SelectCommand
            // object that specifies the SQL Server stored procedure used
            // to read the records from the database.
            #endregion

            selectCommand = new SqlCommand();
            // A new SqlCommand is built on every call, so parameters from an earlier sort order
            // never carry over.
            selectCommand.CommandType = CommandType.StoredProcedure;

            // location code
            if (currentSortOrder == SortOrders.LocationCode)
            {
                selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                // FindFirst picks the FindFirst procedure; any other type search, such as
                // Contains, falls to the Like procedure.
                if (CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    selectCommand.CommandText = "[dbo].[PostedInspectionTable_SelectFindFirstByLocationCode]";
                }
                else
                {
                    selectCommand.CommandText = "[dbo].[PostedInspectionTable_SelectLikeByLocationCode]";
                }
            }
            else if (currentSortOrder == SortOrders.EmployeeCode)
            {
                selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                if (CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    selectCommand.CommandText = "[dbo].[PostedInspectionTable_SelectFindFirstByEmployeeCode]";
                }
                else
                {
                    selectCommand.CommandText = "[dbo].[PostedInspectionTable_SelectLikeByEmployeeCode]";
                }
            }

            // Scheduled Date
            else if (currentSortOrder == SortOrders.ScheduledDate)
            {
                selectCommand.Parameters.Add("@ScheduledDate", SqlDbType.DateTime);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                // currentCriteria goes into a DateTime parameter here, so it has to hold a value
                // convertible to a date when the command runs.
                selectCommand.Parameters["@ScheduledDate"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                // This branch ignores CurrentTypeSearch and always uses the find-first-by-date
                // procedure.
                selectCommand.CommandText = "[dbo].[PostedInspectionTable_SelectFindFirstByScheduledDate]";
            }
            // default: PostedInspectionID
            else
            {
                // Reached for any sort order not matched above, including an unset or unknown one,
                // and uses currentIntegerCriteria instead of the string criteria.
                selectCommand.Parameters.Add("@PostedInspectionID", SqlDbType.Int);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                selectCommand.Parameters["@PostedInspectionID"].Value = currentIntegerCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                selectCommand.CommandText = "[dbo].[PostedInspectionTable_SelectFindFirstByPostedInspectionID]";
            }
        }
    }
}
