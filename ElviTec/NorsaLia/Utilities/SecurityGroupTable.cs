/*
 * Removes the stored procedures behind the security group table from a SQL Server database in
 * response to the base class's drop events. The constructor wires twelve handlers. Each handler
 * opens nothing itself: it builds a new command on the inherited SQLConnection, runs an
 * existence-guarded DROP PROCEDURE with an 800-second timeout, and overwrites the shared
 * sqlCommand field. The connection must already be open. An event with no handler here drops
 * nothing from this class.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.Utilities
{
    /// <summary>
    /// Procedure names here use the SecurityGroupTable prefix, except the report procedure, which
    /// is named SecurityGroupReport.
    /// </summary>
    public class SecurityGroupTable : StoredProcedures
    {
        /// <summary>
        /// Only twelve events are subscribed. DropGetIDCommand, DropUnknownCommand and
        /// DropInsertFromLookup are left out, so raising them on this instance runs none of the
        /// handlers below.
        /// </summary>
        public SecurityGroupTable()
        {
            DropSelectCommand += SecurityGroupTable_SelectProcedure;
            DropUpdateCommand += SecurityGroupTable_UpdateProcedure;
            DropInsertCommand += SecurityGroupTable_InsertProcedure;
            DropDeleteCommand += SecurityGroupTable_DeleteProcedure;

            DropFirstCommand += SecurityGroupTable_FirstCommand;
            DropPreviousCommand += SecurityGroupTable_PreviousCommand;
            DropNextCommand += SecurityGroupTable_NextCommand;
            DropLastCommand += SecurityGroupTable_LastCommand;
            DropTypingCommand += SecurityGroupTable_TypingCommand;
            DropValidateCommand += SecurityGroupTable_ValidateCommand;

            DropIDCommand += SecurityGroupTable_IDCommand;

            DropReportCommands += SecurityGroupTable_ReportCommands;
        }

        /// <summary>
        /// Drops the find-first select procedure and then the contains select procedure, in that
        /// order. An exception from the first stops the second, and sqlCommand ends up holding the
        /// last command created.
        /// </summary>
        private void SecurityGroupTable_SelectProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID yields NULL for a missing name, so the guard skips the DROP and no error
            // is raised. Calling this again after a successful drop does nothing.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableSelectFindFirst]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableSelectFindFirst];";

            // The timeout is in seconds, so 800 allows over thirteen minutes before the command
            // times out.
            sqlCommand.CommandTimeout = 800;
            // Runs synchronously on the open SQLConnection, and a SqlException here escapes to the
            // code that raised the event.
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableSelectContains]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableSelectContains];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops SecurityGroupTableDelete only if it exists.
        /// </summary>
        private void SecurityGroupTable_DeleteProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableDelete]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableDelete];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops SecurityGroupTableInsert. This class has no insert-from-lookup handler.
        /// </summary>
        private void SecurityGroupTable_InsertProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableInsert]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableInsert];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops SecurityGroupTableUpdate with the same guard.
        /// </summary>
        private void SecurityGroupTable_UpdateProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableUpdate]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableUpdate];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The report name lacks the Table part used everywhere else in this class, so a rename
        /// must keep SecurityGroupReport as written.
        /// </summary>
        private void SecurityGroupTable_ReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupReport]'))
                DROP PROCEDURE [dbo].[SecurityGroupReport];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops only the IDLookup procedure, since no GetID event is subscribed for this table.
        /// </summary>
        private void SecurityGroupTable_IDCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableIDLookup]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableIDLookup];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the first-record procedure. Each navigation event here removes one name.
        /// </summary>
        private void SecurityGroupTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableFirstRecord]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableFirstRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the previous-record procedure.
        /// </summary>
        private void SecurityGroupTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTablePreviousRecord]'))
                DROP PROCEDURE [dbo].[SecurityGroupTablePreviousRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the next-record procedure.
        /// </summary>
        private void SecurityGroupTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableNextRecord]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableNextRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the last-record procedure.
        /// </summary>
        private void SecurityGroupTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableLastRecord]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableLastRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the typing-record procedure, with the same guarded DROP and synchronous execution.
        /// </summary>
        private void SecurityGroupTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableTypingRecord]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableTypingRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the validate-record procedure, the last of this table's record-level procedures.
        /// </summary>
        private void SecurityGroupTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityGroupTableValidateRecord]'))
                DROP PROCEDURE [dbo].[SecurityGroupTableValidateRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
