/*
 * Removes the investigation team table's stored procedures from a SQL Server database, one
 * procedure per handler. The constructor attaches five private handlers to drop events inherited
 * from StoredProcedures, so nothing is dropped until the base raises those events. Each handler
 * builds a new SqlCommand in the inherited sqlCommand field, binds it to the inherited
 * SQLConnection and runs a guarded DROP PROCEDURE batch. Because every handler overwrites the same
 * field, it holds only the most recent command.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ElviTec.NorsaLia.IncidentTables
{
    /// <summary>
    /// The drop events, the sqlCommand field and SQLConnection used below all come from
    /// StoredProcedures.
    /// </summary>
    public class InvestigationTeamTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        #region Public Methods


        /// <summary>
        /// Each instance subscribes its own handlers, so the drops are tied to this object's
        /// events.
        /// </summary>
        public InvestigationTeamTable()
        {
            DropSelectCommand += new EventHandler(InvestigationTeamTable_DropSelectCommand);

            DropUpdateCommand += new EventHandler(InvestigationTeamTable_DropUpdateCommand);

            DropInsertCommand += new EventHandler(InvestigationTeamTable_DropInsertCommand);

            DropDeleteCommand += new EventHandler(InvestigationTeamTable_DropDeleteCommand);

            DropReportCommands += new EventHandler(InvestigationTeamTable_DropReportCommands);


        }

        #endregion

        #region Error functions
        /// <summary>
        /// Drops the select-by-incident-master procedure. The IF EXISTS test against sys.objects
        /// turns a missing procedure into a no-op instead of an error, so the handler works on a
        /// fresh database or one already cleaned.
        /// </summary>
        private void InvestigationTeamTable_DropSelectCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InvestigationTeamTable_SelectByIncidentMasterID]'))\r\n                DROP PROCEDURE [dbo].[InvestigationTeamTable_SelectByIncidentMasterID];";
            // CommandTimeout is in seconds, so the batch may run up to 800 seconds, a little over
            // 13 minutes, before ADO.NET abandons it.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery requires SQLConnection to be open. If it is closed or the batch
            // fails, the exception goes back to whoever raised the event.
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Same guarded pattern for the update procedure. Only the quoted name differs, and it must
        /// match exactly in both the OBJECT_ID test and the DROP.
        /// </summary>
        private void InvestigationTeamTable_DropUpdateCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InvestigationTeamTable_Update]'))\r\n                DROP PROCEDURE [dbo].[InvestigationTeamTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes the insert procedure, and does nothing if it is already gone.
        /// </summary>
        private void InvestigationTeamTable_DropInsertCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InvestigationTeamTable_Insert]'))\r\n                DROP PROCEDURE [dbo].[InvestigationTeamTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes the delete procedure under the same existence check.
        /// </summary>
        private void InvestigationTeamTable_DropDeleteCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InvestigationTeamTable_Delete]'))\r\n                DROP PROCEDURE [dbo].[InvestigationTeamTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The report event here removes a single procedure, the list-by-incident one.
        /// </summary>
        private void InvestigationTeamTable_DropReportCommands(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InvestigationTeamTable_ListByIncidentID]'))\r\n                DROP PROCEDURE [dbo].[InvestigationTeamTable_ListByIncidentID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        #endregion
    }
}
