/*
 * Builds a new security-user select command on each call, passing the current criteria as @Code
 * and the record limit as @MaxRecords.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SecurityUser
{
	public class SecurityUserSelectCommand : SelectCommandProvider
	{
		public override void CreateSelectCommand()
		{
			selectCommand = new SqlCommand();
			selectCommand.CommandType = CommandType.StoredProcedure;
			selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
			selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);

			selectCommand.Parameters["@Code"].Value = CurrentCriteria;
			selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;

			// Only the Contains search type picks the contains procedure; every other value, null
			// included, falls back to the find-first one.
			if (CurrentTypeSearch == TypeSearches.Contains)
			{
				selectCommand.CommandText = "dbo.SecurityUserTableSelectContains";
			}
			else
			{
				selectCommand.CommandText = "dbo.SecurityUserTableSelectFindFirst";
			}
		}
	}
}
