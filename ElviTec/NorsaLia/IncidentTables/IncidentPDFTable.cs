/*
 * Drops five stored procedures whose names begin with IncidentPDFTable_, one per event inherited
 * from StoredProcedures. The constructor hooks a handler onto each event. When the base class
 * raises one, its handler builds a new SqlCommand on the shared SQLConnection, stores it in the
 * inherited sqlCommand field and runs a DROP PROCEDURE guarded by an existence check. Each handler
 * overwrites sqlCommand, so the field keeps only the command built last.
 */
using System;
using System.Data.SqlClient;
using ElviTec.NorsaLia.Utilities;
using ElviTec.NorsaLia.StoredProcedureStandard;
namespace ElviTec.NorsaLia.IncidentTables
{  
    public class IncidentPDFTable : StoredProcedures
    {  
        /// <summary>
        /// Wiring happens once per instance, so each raised event runs its drop exactly once for
        /// this object. Events without a handler here do nothing for this class.
        /// </summary>
        public IncidentPDFTable()
        {
            DropSelectCommand += new System.EventHandler(IncidentPDFTable_DropSelectCommand);                                                    
            DropUpdateCommand += new System.EventHandler(IncidentPDFTable_DropUpdateCommand);              
            DropInsertCommand += new System.EventHandler(IncidentPDFTable_DropInsertCommand);
            DropDeleteCommand += new System.EventHandler(IncidentPDFTable_DropDeleteCommand);
            DropReportCommands += new System.EventHandler(IncidentPDFTable_DropReportCommands);
        }
        private void IncidentPDFTable_DropSelectCommand(object sender, System.EventArgs e)
        {
            // A fresh command for each call means no text or timeout set by an earlier drop
            // carries over through the shared sqlCommand field.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID returns NULL when no object has that name, so EXISTS is false and nothing
            // is dropped. Running the handler a second time therefore raises no SQL error.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPDFTable_SelectByIncidentMasterID]'))
                DROP PROCEDURE [dbo].[IncidentPDFTable_SelectByIncidentMasterID];";
            // CommandTimeout is in seconds, so 800 allows the drop 800 / 60 ≈ 13 minutes before
            // SqlCommand stops waiting.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery does not open the connection, so SQLConnection must already be open
            // when the event fires. Any SqlException leaves the handler and reaches whoever raised
            // the event.
            sqlCommand.ExecuteNonQuery();
        }
        private void IncidentPDFTable_DropUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPDFTable_Update]'))
                DROP PROCEDURE [dbo].[IncidentPDFTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void IncidentPDFTable_DropInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPDFTable_Insert]'))
                DROP PROCEDURE [dbo].[IncidentPDFTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void IncidentPDFTable_DropDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPDFTable_Delete]'))
                DROP PROCEDURE [dbo].[IncidentPDFTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void IncidentPDFTable_DropReportCommands(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPDFTable_ListByIncidentID]'))
                DROP PROCEDURE [dbo].[IncidentPDFTable_ListByIncidentID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
