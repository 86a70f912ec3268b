/*
 * Builds the stored-procedure select command for incident master rows, choosing the procedure and
 * its key parameter from the current sort order. Each handled branch sends the inherited filter
 * and record cap along with its key. The location code branch also splits on the type of search,
 * find-first or like. A sort order that matches none of the branches leaves a new command with no
 * text and no parameters.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders;

namespace ElviTec.DataProviders.IncidentTables.IncidentMasterTable
{
    public class IncidentMasterSelectCommand : SelectCommandProvider
    {
        #region Select Command Shared by entire class

        /// <summary>
        /// Create the command by type and by sort order
        /// </summary>
        public override void CreateSelectCommand()
        {
            this.selectCommand = new System.Data.SqlClient.SqlCommand();
            this.selectCommand.CommandType = CommandType.StoredProcedure;

            // Location code passes currentCriteria as @Code. A find-first search runs the
            // find-first procedure, and any other type of search runs the like procedure.
            if (currentSortOrder == SortOrders.LocationCode)
            {
                this.selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
                this.selectCommand.Parameters.Add("@Filter", SqlDbType.VarChar);
                this.selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                this.selectCommand.Parameters["@Code"].Value = currentCriteria;
                this.selectCommand.Parameters["@Filter"].Value = currentFilter;
                this.selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;
                if (CurrentTypeSearch == TypeSearches.FindFirst)
                {
                    this.selectCommand.CommandText = "[dbo].[IncidentMasterTable_SelectFindFirstByLocationCode]";
                }
                else
                {
                    this.selectCommand.CommandText = "[dbo].[IncidentMasterTable_SelectLikeByLocationCode]";
                }
            }
            else if (currentSortOrder == SortOrders.IncidentDate)
            {
                // The date branch passes the same currentCriteria value into a DateTime parameter
                // and uses the find-first procedure whatever the type of search.
                this.selectCommand.Parameters.Add("@IncidentDateTime", SqlDbType.DateTime);
                this.selectCommand.Parameters.Add("@Filter", SqlDbType.VarChar);
                this.selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                this.selectCommand.Parameters["@IncidentDateTime"].Value = currentCriteria;
                this.selectCommand.Parameters["@Filter"].Value = currentFilter;
                this.selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;
                this.selectCommand.CommandText = "[dbo].[IncidentMasterTable_SelectFindFirstByIncidentDateTime]";
            }
            // This check stands apart from the chain above, but each branch tests a different sort
            // order, so at most one of them runs. The ID branch reads currentIntegerCriteria
            // rather than currentCriteria.
            if (currentSortOrder == SortOrders.IncidentID)
            {
                this.selectCommand.Parameters.Add("@IncidentMasterID", SqlDbType.Int);
                this.selectCommand.Parameters.Add("@Filter", SqlDbType.VarChar);
                this.selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
                this.selectCommand.Parameters["@IncidentMasterID"].Value = currentIntegerCriteria;
                this.selectCommand.Parameters["@Filter"].Value = currentFilter;
                this.selectCommand.Parameters["@MaxRecords"].Value = currentMaxRecords;
                this.selectCommand.CommandText = "[dbo].[IncidentMasterTable_SelectFindFirstByIncidentMasterID]";
            }
        }

        #endregion
    }
}
