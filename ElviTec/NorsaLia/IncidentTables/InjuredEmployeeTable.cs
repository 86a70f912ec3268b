/*
 * Removes this table's five stored procedures from the dbo schema by hooking one handler to each
 * of five drop events inherited from StoredProcedures. Each handler builds a fresh SqlCommand on
 * the inherited SQLConnection, stores it in the shared sqlCommand field and runs a guarded DROP
 * PROCEDURE. Because every drop is wrapped in IF EXISTS, a handler still succeeds against a
 * database where its procedure is absent.
 */
using System;

namespace ElviTec.NorsaLia.IncidentTables
{
    public class InjuredEmployeeTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        public InjuredEmployeeTable()
        {
            // The handlers run only when the inherited events fire, and the connection must be
            // open by then, since SqlCommand.ExecuteNonQuery throws InvalidOperationException on a
            // closed connection.
            DropSelectCommand += InjuredEmployeeTable_DropSelectCommand;
            DropUpdateCommand += InjuredEmployeeTable_DropUpdateCommand;
            DropInsertCommand += InjuredEmployeeTable_DropInsertCommand;
            DropDeleteCommand += InjuredEmployeeTable_DropDeleteCommand;
            DropReportCommands += InjuredEmployeeTable_DropReportCommands;
        }

        private void InjuredEmployeeTable_DropSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID yields NULL for a name that does not exist, so the comparison matches no
            // row, EXISTS is false and the DROP is skipped; the batch then changes nothing.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuredEmployeeTable_SelectByIncidentMasterID]'))
                DROP PROCEDURE [dbo].[InjuredEmployeeTable_SelectByIncidentMasterID];";
            // CommandTimeout is in seconds, so 800 allows 13 minutes 20 seconds before the call is
            // abandoned.
            sqlCommand.CommandTimeout = 800;
            // A SqlException from the server propagates out of the handler and out of the event
            // raise, so any handler added to the same event after this one does not run.
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuredEmployeeTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuredEmployeeTable_Update]'))
                DROP PROCEDURE [dbo].[InjuredEmployeeTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuredEmployeeTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuredEmployeeTable_Insert]'))
                DROP PROCEDURE [dbo].[InjuredEmployeeTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuredEmployeeTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuredEmployeeTable_Delete]'))
                DROP PROCEDURE [dbo].[InjuredEmployeeTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuredEmployeeTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuredEmployeeTable_ListByIncidentID]'))
                DROP PROCEDURE [dbo].[InjuredEmployeeTable_ListByIncidentID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
