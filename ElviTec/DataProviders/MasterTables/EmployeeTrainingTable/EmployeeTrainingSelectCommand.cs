/*
 * Builds the stored-procedure select for one employee's training history, passing
 * currentIntegerCriteria as the integer @EmployeeID.
 */
using System.Data.SqlClient;
using System.Data;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.EmployeeTrainingTable
{
    public class EmployeeTrainingSelectCommand : SelectCommandProvider
    {
        #region Select Command
                 
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@EmployeeID", SqlDbType.Int);
            // The value is read when the command is built, so the criteria in effect at that call
            // is what gets sent.
            selectCommand.Parameters["@EmployeeID"].Value = currentIntegerCriteria;
            selectCommand.CommandText = "[dbo].[EmployeeTrainingHistoryEmployeeID]";
        }
                
        #endregion
    }
}
