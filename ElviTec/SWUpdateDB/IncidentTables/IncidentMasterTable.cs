/*
 * Adds the IncidentStatus column to IncidentMasterTable when it is missing. The constructor
 * attaches the handler to the base class's UpdateDB event, so the handler runs when RunUpdate is
 * called.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using ElviTec.SWUpdateDB.UpdateStandard;

namespace ElviTec.SWUpdateDB.IncidentTables
{
    public class IncidentMasterTable : UpdateStandard.UpdateStandard
    {
        public IncidentMasterTable()
        {
            UpdateDB += new EventHandler(IncidentMasterTable_UpdateDB);
        }

        private void IncidentMasterTable_UpdateDB(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = this.SQLConnection;
            sqlCommand.CommandText = "SELECT COLUMNPROPERTY( OBJECT_ID('IncidentMasterTable'), 'IncidentStatus', 'PRECISION')";
            
            object obj = sqlCommand.ExecuteScalar();
            int iVal;
            // COLUMNPROPERTY yields NULL for an absent column, which arrives as DBNull and
            // converts to an empty string, so TryParse fails and the column is added.
            if (!int.TryParse(obj.ToString(), out iVal))
            {
                sqlCommand.CommandText = "ALTER TABLE [IncidentMasterTable] " +
                    "Add  [IncidentStatus] VarChar(10) NOT NULL " +
                    "DEFAULT 'OPEN'";
                sqlCommand.ExecuteNonQuery();
            }
        }
    }
}
