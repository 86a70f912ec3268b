/*
 * Removes the stored procedures that serve the security user table, including navigation,
 * validation and lookup procedures, from a SQL Server database. The constructor attaches thirteen
 * private handlers to drop events inherited from StoredProcedures. The select and special handlers
 * each drop two procedures, and every other handler drops one. Every drop reuses the inherited
 * sqlCommand field with a new SqlCommand on SQLConnection and an IF EXISTS guard, so a missing
 * procedure is skipped rather than failing. The procedure names here have no underscore between
 * the table name and the action, unlike the incident and inspection tables.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.Utilities
{
    /// <summary>
    /// Imports the StoredProcedureStandard namespace but still names the base class in full.
    /// </summary>
    public class SecurityUserTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        #region Public Methods

        /// <summary>
        /// The order of subscription below does not control the order of drops; each handler runs
        /// only when its own event fires.
        /// </summary>
        public SecurityUserTable()
        {
            // The special event removes the user-validation and require-security procedures
            // together.
            DropSpecialCommands += new EventHandler(SecurityUserTable_Special);
            
            DropSelectCommand += new EventHandler(SecurityUserTable_SelectProcedure);

            DropUpdateCommand += new EventHandler(SecurityUserTable_UpdateProcedure);

            DropInsertCommand += new EventHandler(SecurityUserTable_InsertProcedure);

            DropDeleteCommand += new EventHandler(SecurityUserTable_DeleteProcedure);

            // The first, previous, next and last events each map to one record-navigation
            // procedure.
            DropFirstCommand += new EventHandler(SecurityUserTable_FirstCommand);

            DropPreviousCommand += new EventHandler(SecurityUserTable_PreviousCommand);

            DropNextCommand += new EventHandler(SecurityUserTable_NextCommand);

            DropLastCommand += new EventHandler(SecurityUserTable_LastCommand);

            // The typing event drops the typing-record procedure.
            DropTypingCommand += new EventHandler(SecurityUserTable_TypingCommand);

            // The validate event drops the validate-record procedure. The user-validation
            // procedure is dropped separately under the special event.
            DropValidateCommand += new EventHandler(SecurityUserTable_ValidateCommand);

            // The ID event drops the ID-lookup procedure.
            DropIDCommand += new EventHandler(SecurityUserTable_IDCommand);

            // The report event drops the single report procedure.
            DropReportCommands += new EventHandler(SecurityUserTable_ReportCommands);

        }

        #endregion

        #region Error functions
        /// <summary>
        /// Drops the find-first select procedure, then the contains select procedure, as two
        /// separate commands. If the first ExecuteNonQuery throws, the second drop never runs.
        /// </summary>
        private void SecurityUserTable_SelectProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableSelectFindFirst]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableSelectFindFirst];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // Builds a second command so the two drops are sent as independent batches.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableSelectContains]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableSelectContains];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes the delete procedure. Nothing else is dropped by this handler.
        /// </summary>
        private void SecurityUserTable_DeleteProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableDelete]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableDelete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        /// <summary>
        /// Removes the insert procedure, and is a no-op if it does not exist.
        /// </summary>
        private void SecurityUserTable_InsertProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableInsert]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableInsert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        /// <summary>
        /// Removes the update procedure under the same guard.
        /// </summary>
        private void SecurityUserTable_UpdateProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableUpdate]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableUpdate];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Drops the report procedure with the 800-second timeout used throughout.
        /// </summary>
        private void SecurityUserTable_ReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableReport]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableReport];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Despite being a special handler, it follows the same pattern: the user-validation drop
        /// runs first and the require-security drop second, each with its own command.
        /// </summary>
        private void SecurityUserTable_Special(Object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableValidateUser]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableValidateUser];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // Reached only if the first drop succeeded, because an exception above ends the
            // handler.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableRequireSecurity]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableRequireSecurity];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();




        }

        /// <summary>
        /// Drops the ID-lookup procedure.
        /// </summary>
        private void SecurityUserTable_IDCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableIDLookup]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableIDLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the first-record navigation procedure.
        /// </summary>
        private void SecurityUserTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableFirstRecord]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableFirstRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the previous-record navigation procedure.
        /// </summary>
        private void SecurityUserTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTablePreviousRecord]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTablePreviousRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the next-record navigation procedure.
        /// </summary>
        private void SecurityUserTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableNextRecord]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableNextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the last-record navigation procedure.
        /// </summary>
        private void SecurityUserTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableLastRecord]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableLastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the typing-record procedure. It is guarded like the others, so an absent procedure
        /// causes no error.
        /// </summary>
        private void SecurityUserTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableTypingRecord]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableTypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the validate-record procedure. After this runs, sqlCommand still refers to this
        /// final command.
        /// </summary>
        private void SecurityUserTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n" +
                                     "                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityUserTableValidateRecord]'))\r\n" +
                                     "                DROP PROCEDURE [dbo].[SecurityUserTableValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        #endregion

    }

}
