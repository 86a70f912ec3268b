/*
 * Builds the stored-procedure select for insurance companies, passing the current search text and
 * record limit and choosing the procedure by search style.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.DataProviders.MasterTables.InsuranceCompanyTable
{
    public class InsuranceCompanySelectCommand : SelectCommandProvider
    {
        // This is the custom SelectCommand for use with the InsuranceCompany table

        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();

            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);

            selectCommand.Parameters["@Code"].Value = CurrentCriteria;
            selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;
            // Only TypeSearches.Contains picks the _Contains procedure; FindFirst or any other
            // value falls through to _FindFirst.
            if (CurrentTypeSearch == TypeSearches.Contains)
                selectCommand.CommandText = "[dbo].[InsuranceCompanySelect_Contains]";
            else
                selectCommand.CommandText = "[dbo].[InsuranceCompanySelect_FindFirst]";
        }
    }
}
