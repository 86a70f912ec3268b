using System.Data.SqlClient;
using System.Data;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.MasterTables.BasicTable {

    /// <summary>
    /// The concrete SelectCommandProvider for the Basic Table. Creates the correct SelectCommand for this table.
    /// </summary>
    public class BasicSelectCommand : SelectCommandProvider {

        /// <summary>
        /// Creates the select command.
        /// </summary>
        public override void CreateSelectCommand() {

            // A new command is built on every call, so parameters from an earlier search are never
            // carried over.
            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);

            // Any search type other than Contains falls through to SelectFindFirst.
            if (CurrentTypeSearch == TypeSearches.Contains) {
                // rootName is joined directly to the suffix; for example, a rootName of
                // "[dbo].[Basic_" would give "[dbo].[Basic_SelectContains".
                selectCommand.CommandText = rootName + "SelectContains";
            }
            else {
                selectCommand.CommandText = rootName + "SelectFindFirst";
            }
            selectCommand.Parameters["@Code"].Value = CurrentCriteria;
            selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;

        }
    }
}
