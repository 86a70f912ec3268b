/*
 * Builds the stored-procedure select for security permissions, passing a group ID plus a minimum
 * and maximum number taken from the base provider.
 */
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.Permission
{
    public class PermissionSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.CommandText = "dbo." + "SecurityPermissionTableSelect";
            selectCommand.Parameters.Add("@GroupID", SqlDbType.Int);
            selectCommand.Parameters.Add("@MinNumber", SqlDbType.Int);
            selectCommand.Parameters.Add("@MaxNumber", SqlDbType.Int);

            // The three values are read when this method runs, so GroupID, MinNumber and MaxNumber
            // must be set beforehand. Changes made after the call need another call to take
            // effect.
            selectCommand.Parameters["@GroupID"].Value = GroupID;
            selectCommand.Parameters["@MinNumber"].Value = MinNumber;
            selectCommand.Parameters["@MaxNumber"].Value = MaxNumber;
        }
    }
}
