/*
 * Builds the SqlCommand that searches the inspection schedule. It picks a stored procedure from
 * the current sort order and, for location and employee codes, also from the search type. Each
 * call replaces selectCommand with a new command, so parameters from an earlier call never carry
 * over. Every branch passes @MaxRecords from currentMaxRecords; the code and date branches pass
 * the text criteria, while the final branch passes currentIntegerCriteria.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.InspectionTables.InspectionScheduleTable
{
    //InspectionScheduleSelectCommand Class
    //----------------------------------
    public class InspectionScheduleSelectCommand : SelectCommandProvider
    {
        //CreateSelectCommand
        public override void CreateSelectCommand()
        {
            // Starting fresh means that switching from, say, LocationCode to NextDate leaves no
            // stale @Code parameter on the command.
            selectCommand = new SqlCommand();

            // The sort order chooses which procedure runs and with which parameters.
            if (currentSortOrder == SortOrders.LocationCode)
            {
                selectCommand.CommandType = CommandType.StoredProcedure;

                selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                // Values are read from the base fields at this moment, so the criteria and maximum
                // must be set before CreateSelectCommand runs.
                selectCommand.Parameters["@Code"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                // Any search type other than FindFirst runs the Like procedure.
                if (CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    selectCommand.CommandText = "[dbo].[InspectionScheduleTable_SelectFindFirstByLocationCode]";
                }
                else  // SelectLike
                {
                    selectCommand.CommandText = "[dbo].[InspectionScheduleTable_SelectLikeByLocationCode]";
                }
            }
            else if (currentSortOrder == SortOrders.EmployeeCode)
            {
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                selectCommand.Parameters["@Code"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                // Employee codes follow the same FindFirst-or-Like choice as location codes, with
                // the same two parameters.
                if (CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    selectCommand.CommandText = "[dbo].[InspectionScheduleTable_SelectFindFirstByEmployeeCode]";
                }
                else  // SelectLike
                {
                    selectCommand.CommandText = "[dbo].[InspectionScheduleTable_SelectLikeByEmployeeCode]";
                }
            }
            else if (currentSortOrder == SortOrders.NextDate)
            {
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Parameters.Add("@NextDate", SqlDbType.DateTime);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                // The criteria text is passed as a DateTime value, so it has to convert to a date
                // when the command runs.
                selectCommand.Parameters["@NextDate"].Value = currentCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;


                // NextDate has only a FindFirst procedure and ignores the search type, so a Like
                // search sorted by date still runs FindFirst.
                selectCommand.CommandText = "[dbo].[InspectionScheduleTable_SelectFindFirstByNextDate]";
            }
            else  // SortOrders.InspectionScheduleID
            {
                // This branch also catches any sort order not matched above, not only
                // InspectionScheduleID.
                selectCommand.CommandType = CommandType.StoredProcedure;
                selectCommand.Parameters.Add("@InspectionScheduleID", SqlDbType.Int);
                selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                // It reads currentIntegerCriteria rather than the text criteria, so an ID search
                // needs the integer value set.
                selectCommand.Parameters["@InspectionScheduleID"].Value = currentIntegerCriteria;
                selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;

                selectCommand.CommandText = "[dbo].[InspectionScheduleTable_SelectFindFirstByInspectionScheduleID]";
            }
        } // CreateSelectCommand

    }  // class definition
}
