/*
 * Drops the seventeen stored procedures behind the posted inspection table, spread over twelve
 * inherited drop events: six lookup procedures, update, insert, delete, four record-navigation
 * procedures, typing, validation, one special history procedure and one report. Each handler
 * creates its own SqlCommand, puts it in the shared sqlCommand field, binds it to SQLConnection
 * and executes a DROP PROCEDURE guarded by IF EXISTS. The select handler alone issues more than
 * one batch, running six in a fixed order on the same connection. Because every drop is guarded,
 * running the whole set twice leaves the database in the same state.
 */
using System;

namespace ElviTec.NorsaLia.InspectionTables
{
    public class PostedInspectionTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        public PostedInspectionTable()
        {
            // Twelve events get one handler each. The navigation, typing and validation handlers
            // are named without the Drop prefix, but they are wired to the Drop events and drop
            // procedures like the rest.
            DropSelectCommand += PostedInspectionTable_DropSelectCommand;
            DropUpdateCommand += PostedInspectionTable_DropUpdateCommand;
            DropInsertCommand += PostedInspectionTable_DropInsertCommand;
            DropDeleteCommand += PostedInspectionTable_DropDeleteCommand;
            DropFirstCommand += PostedInspectionTable_FirstCommand;
            DropPreviousCommand += PostedInspectionTable_PreviousCommand;
            DropNextCommand += PostedInspectionTable_NextCommand;
            DropLastCommand += PostedInspectionTable_LastCommand;
            DropTypingCommand += PostedInspectionTable_TypingCommand;
            DropValidateCommand += PostedInspectionTable_ValidateCommand;
            DropReportCommands += PostedInspectionTable_DropReportCommands;
            DropSpecialCommands += PostedInspectionTable_DropSpecialCommands;
        }

        /// <summary>
        /// Six procedures are dropped one after another: a FindFirst lookup for the ID and for
        /// ScheduledDate, and both a FindFirst and a Like lookup for LocationCode and for
        /// EmployeeCode.
        /// </summary>
        private void PostedInspectionTable_DropSelectCommand(object sender, EventArgs e)
        {
            // Each of the six batches is a separate round trip, so if one throws, the drops
            // already executed stay done and the remaining ones in this method are not attempted.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_SelectFindFirstByPostedInspectionID]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByPostedInspectionID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // A new command replaces the previous one in the shared field before each batch, so
            // every batch starts with its own text and timeout instead of inheriting them.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_SelectFindFirstByScheduledDate]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByScheduledDate];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_SelectFindFirstByLocationCode]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The Like variant is dropped separately from the FindFirst variant of the same
            // column, and both names must be listed for that column's lookups to be fully removed.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_SelectLikeByLocationCode]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_SelectLikeByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_SelectFindFirstByEmployeeCode]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByEmployeeCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_SelectLikeByEmployeeCode]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_SelectLikeByEmployeeCode];";
            sqlCommand.CommandTimeout = 800;
            // Once this line completes without error, none of the six lookup procedures exists
            // under dbo, whether or not they existed beforehand.
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_Update]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_DropInsertCommand(object sender, EventArgs e)
        {
            // Insert, update and delete each get a single-batch handler, and each batch names only
            // its own procedure.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_Insert]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_Delete]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_DropSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The procedure name is written twice, once for the OBJECT_ID test and once in DROP
            // PROCEDURE, and both copies must change together when a procedure is renamed.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_CreateHistory]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_CreateHistory];";
            // 800 seconds, that is 13 minutes 20 seconds, is the same limit every batch in this
            // file uses.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // As elsewhere, a missing procedure makes OBJECT_ID return NULL, the sys.objects
            // subquery finds no row and the DROP is skipped without error.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_ReportByPostedInspectionID]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_ReportByPostedInspectionID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The four navigation handlers and the typing and validation handlers below follow one
        /// pattern, and each is attached to its own event, so each runs only when its event is
        /// raised.
        /// </summary>
        private void PostedInspectionTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_FirstRecord]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_FirstRecord];";
            sqlCommand.CommandTimeout = 800;
            // The value ExecuteNonQuery returns is discarded; success is signalled only by the
            // absence of an exception.
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_PreviousRecord]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_PreviousRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_NextRecord]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_NextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_LastRecord]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_LastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The N prefix makes the name a Unicode literal, and the square brackets quote the
            // schema and procedure name, so OBJECT_ID resolves exactly
            // dbo.PostedInspectionTable_TypingRecord.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_TypingRecord]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_TypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void PostedInspectionTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // A SqlException here leaves the validation procedure in place and propagates to
            // whatever raised the event.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionTable_ValidateRecord]'))
                DROP PROCEDURE [dbo].[PostedInspectionTable_ValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
