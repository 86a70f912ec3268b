/*
 * Builds a stored-procedure command for SystemControlSelect with no parameters, so no criteria or
 * key from the base class is passed to it.
 */
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.Utilities.SystemControlTable
{
    public class SystemControlSelectCommand : SelectCommandProvider
    {
        public override void CreateSelectCommand()
        {
            selectCommand = new System.Data.SqlClient.SqlCommand();
            selectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            selectCommand.CommandText = "[dbo].[SystemControlSelect]";
        }
    }
}
