using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.InjuryClassCodeTable
{
    /// <summary>
    /// This file creates the SQL Select Command object, it created the
    /// standard variables for one selects.
    /// Additional parameters can be added if required.
    /// </summary>
    public class InjuryClassSelectCommand : SelectCommandProvider
    {

        public override void CreateSelectCommand()
        {
            // A new command object is built on every call, so the parameters and procedure name
            // always match the current criteria, record limit and search type.
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@Code", System.Data.SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords", System.Data.SqlDbType.Int);
            selectCommand.Parameters["@Code"].Value = CurrentCriteria;
            selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;
            // Any search type other than Contains, including an unset one, falls back to the
            // find-first procedure.
            if (CurrentTypeSearch == Core.ResourceFiles.TypeSearches.Contains)
            {
                selectCommand.CommandText = "[dbo].[InjuryClassSelectContains]";
            }
            else
            {
                selectCommand.CommandText = "[dbo].[InjuryClassSelectFindFirst]";
            }
        }
    }
}
