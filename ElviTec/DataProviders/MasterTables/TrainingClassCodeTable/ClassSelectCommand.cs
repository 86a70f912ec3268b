using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.TrainingClassCodeTable
{
    /// <summary>
    /// This file creates the SQL Select Command object, it created the
    /// standard variables for one selects.
    /// Additional parameters can be added if required.
    /// </summary>
    public class ClassSelectCommand : SelectCommandProvider
    {

        public override void CreateSelectCommand()
        {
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
                selectCommand.CommandText = "[dbo].[TrainingClassSelectContains]";
            }
            else
            {
                selectCommand.CommandText = "[dbo].[TrainingClassSelectFindFirst]";
            }
        }
    }
}
