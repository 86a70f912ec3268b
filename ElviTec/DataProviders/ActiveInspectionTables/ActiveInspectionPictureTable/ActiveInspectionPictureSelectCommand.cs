using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPictureTable
{
    /// <summary>
    /// Reads every picture row that belongs to one active inspection, keyed by foreignKey.
    /// </summary>
    public class ActiveInspectionPictureSelectCommand : SelectCommandProvider 
    {
        public override void CreateSelectCommand()
        {
            #region CreateSelectCommand - selects the pictures of one active inspection
            // The *FormSelectCommand* class contains the SelectCommand
            // object that specifies the SQL Server stored procedure used
            // to read the records from the database.
            #endregion

            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@ActiveInspectionID", SqlDbType.Int);
            // The key is captured when the command is built, so a new inspection needs the command
            // built again.
            selectCommand.Parameters["@ActiveInspectionID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[ActiveInspectionPictureTable_SelectByActiveInspectionID]";
        }
    }
}
