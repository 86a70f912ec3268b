using System.Collections.Concurrent;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;

namespace ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable
{
    /// <summary>
    /// Reads every PDF row that belongs to one active inspection. The parent inspection key comes
    /// from foreignKey.
    /// </summary>
    public class ActiveInspectionPDFSelectCommand : SelectCommandProvider 
    {
        public override void CreateSelectCommand()
        {
            #region CreateSelectCommand - selects the PDFs of one active inspection
            // The *FormSelectCommand* class contains the SelectCommand
            // object that specifies the SQL Server stored procedure used
            // to read the records from the database.
            #endregion

            selectCommand = new SqlCommand();
            selectCommand.CommandType = CommandType.StoredProcedure;
            selectCommand.Parameters.Add("@ActiveInspectionID", SqlDbType.Int);
            // The value is taken when this method runs. If foreignKey changes afterwards,
            // CreateSelectCommand must be called again, or the old inspection is read.
            selectCommand.Parameters["@ActiveInspectionID"].Value = foreignKey;
            selectCommand.CommandText = "[dbo].[ActiveInspectionPDFTable_SelectByActiveInspectionID]";
        }
    }
}
