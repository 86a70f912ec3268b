/*
 * Builds the search command for illness types, passing the current criteria and record limit and
 * choosing either a contains search or a find-first search.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using TypeSearches = ElviTec.Core.ResourceFiles.TypeSearches;

namespace ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable
{
    public class IllnessTypeSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();

            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);

            // The values are read when the command is built, so changing the settings later does
            // not update this command unless CreateSelectCommand runs again.
            selectCommand.Parameters["@Code"].Value = CurrentCriteria;
            selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;

            // Any type search other than Contains, including an unrecognized one, falls back to
            // the find-first procedure.
            if (CurrentTypeSearch == TypeSearches.Contains)
            {
                selectCommand.CommandText = "[dbo].[IllnessTypeSelectContains]";
            }
            else
            {
                selectCommand.CommandText = "[dbo].[IllnessTypeSelectFindFirst]";
            }
        }
       
    }
}
