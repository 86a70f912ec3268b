/*
 * Builds the security-group lookup command. It picks a find-first or a contains procedure by
 * search type and passes the current criteria and record limit.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;


namespace ElviTec.DataProviders.Utilities.SecurityGroup
{
    public class SecurityGroupSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;

            // Set the command text to it's default status
            selectCommand.CommandText = "dbo.SecurityGroupTableSelectFindFirst";

            // Create @ vars
            selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);

            // Set values for @ vars
            selectCommand.Parameters["@Code"].Value = CurrentCriteria;
            // The criteria and the limit are read from the inherited state at the moment the
            // command is built.
            selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;

            // Only TypeSearches.Contains selects the contains procedure; any other value,
            // including an unset one, falls back to find-first.
            if (CurrentTypeSearch == TypeSearches.Contains)
            {
                selectCommand.CommandText = "dbo.SecurityGroupTableSelectContains";
            }
            else
            {
                selectCommand.CommandText = "dbo.SecurityGroupTableSelectFindFirst";
            }
        }
    }
}
