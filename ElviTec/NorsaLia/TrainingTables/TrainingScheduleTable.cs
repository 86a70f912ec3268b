/*
 * Removes every stored procedure tied to the training schedule table, grouped by the inherited
 * StoredProcedures event that triggers each group. The constructor subscribes twelve private
 * handlers, covering select, update, insert, delete, first/previous/next/last navigation, typing,
 * validation, reports and special procedures. Each handler replaces the shared sqlCommand field
 * with a new SqlCommand on the inherited SQLConnection and runs an IF EXISTS … DROP PROCEDURE
 * batch, so a procedure that is already gone is skipped without error. The select handler is the
 * only one that drops several procedures; it runs six batches in a fixed sequence.
 */
using System;
using System.Data.SqlClient;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.TrainingTables
{
    public class TrainingScheduleTable : StoredProcedures
    {
        public TrainingScheduleTable()
        {
            // This class gives each event exactly one handler. Separate instances subscribe
            // separate handlers, and when any of them run depends on when the base raises its
            // events.
            DropSelectCommand += TrainingScheduleTable_DropSelectCommand;
            DropUpdateCommand += TrainingScheduleTable_DropUpdateCommand;
            DropInsertCommand += TrainingScheduleTable_DropInsertCommand;
            DropDeleteCommand += TrainingScheduleTable_DropDeleteCommand;
            // The navigation, typing and validation handlers are named without the Drop prefix,
            // but they do the same work as the others: each removes one procedure.
            DropFirstCommand += TrainingScheduleTable_FirstCommand;
            DropPreviousCommand += TrainingScheduleTable_PreviousCommand;
            DropNextCommand += TrainingScheduleTable_NextCommand;
            DropLastCommand += TrainingScheduleTable_LastCommand;
            DropTypingCommand += TrainingScheduleTable_TypingCommand;
            DropValidateCommand += TrainingScheduleTable_ValidateCommand;
            DropReportCommands += TrainingScheduleTable_DropReportCommands;
            DropSpecialCommands += TrainingScheduleTable_DropSpecialCommands;
        }

        /// <summary>
        /// Drops six lookup procedures in sequence: find-first by ID, by start date/time and by
        /// location code, a like search by location code, then find-first and like by employee
        /// name. If one ExecuteNonQuery throws, the later drops in this handler are skipped. A
        /// rerun is still fine, because the guards pass over the procedures that are already gone.
        /// </summary>
        private void TrainingScheduleTable_DropSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_SelectFindFirstByTrainingScheduleID]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByTrainingScheduleID];";
            // The 800-second limit applies to each batch separately, so the six batches in this
            // handler can take up to 4800 seconds together.
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            // sqlCommand is overwritten for every batch. When the handler returns, the field holds
            // the last command, which is the employee-name like-search drop.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_SelectFindFirstByStartDateTime]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByStartDateTime];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_SelectFindFirstByLocationCode]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByLocationCode];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_SelectLikeByLocationCode]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_SelectLikeByLocationCode];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_SelectFindFirstByEmployeeName]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByEmployeeName];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_SelectLikeByEmployeeName]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_SelectLikeByEmployeeName];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Update, insert and delete each drop one procedure, named by the table prefix plus the
        /// operation. When renaming one, change the OBJECT_ID text and the DROP PROCEDURE target
        /// together.
        /// </summary>
        private void TrainingScheduleTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_Update]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_Update];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_Insert]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_Insert];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_Delete]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_Delete];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The special event removes only the history-creation procedure.
        /// </summary>
        private void TrainingScheduleTable_DropSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_CreateHistory]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_CreateHistory];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// First, previous, next and last each drop a different navigation procedure. None depends
        /// on another, so the order they run in does not change the result.
        /// </summary>
        private void TrainingScheduleTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_FirstRecord]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_FirstRecord];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_PreviousRecord]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_PreviousRecord];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_NextRecord]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_NextRecord];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_LastRecord]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_LastRecord];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The typing and validation events each remove one procedure, using the same guarded
        /// pattern.
        /// </summary>
        private void TrainingScheduleTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_TypingRecord]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_TypingRecord];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_ValidateRecord]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_ValidateRecord];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The report event drops only TrainingScheduleTable_Report and leaves the select and
        /// navigation procedures to their own handlers.
        /// </summary>
        private void TrainingScheduleTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingScheduleTable_Report]'))
                DROP PROCEDURE [dbo].[TrainingScheduleTable_Report];";
            sqlCommand.CommandTimeout = 800;

            // As in every handler here, a failure from this call leaves the handler unhandled.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
