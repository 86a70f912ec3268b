/*
 * Drops the sixteen stored procedures behind the training history table, attached to nine of the
 * inherited drop events: select lookups, update, first/previous/next/last navigation, typing,
 * validation and report. The select handler runs eight guarded DROP batches in sequence, and every
 * other handler runs one. Each batch goes through the shared sqlCommand field on SQLConnection. IF
 * EXISTS makes every drop succeed whether or not the procedure is present.
 */
using System;

namespace ElviTec.NorsaLia.TrainingTables
{
    public class TrainingHistoryTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        public TrainingHistoryTable()
        {
            // No handler is added to the insert, delete or special drop events here, so raising
            // those on this object drops nothing for this table through this class.
            DropSelectCommand += TrainingHistoryTable_DropSelectCommand;
            DropUpdateCommand += TrainingHistoryTable_DropUpdateCommand;
            DropFirstCommand += TrainingHistoryTable_FirstCommand;
            DropPreviousCommand += TrainingHistoryTable_PreviousCommand;
            DropNextCommand += TrainingHistoryTable_NextCommand;
            DropLastCommand += TrainingHistoryTable_LastCommand;
            DropTypingCommand += TrainingHistoryTable_TypingCommand;
            DropValidateCommand += TrainingHistoryTable_ValidateCommand;
            DropReportCommands += TrainingHistoryTable_DropReportCommands;
        }

        /// <summary>
        /// Eight lookups are removed in order: a FindFirst by schedule ID and one by start time,
        /// then a FindFirst and a Like pair for each of location code, leader name and employee
        /// name.
        /// </summary>
        private void TrainingHistoryTable_DropSelectCommand(object sender, EventArgs e)
        {
            // If any of the eight batches throws, the drops before it stay done and those after it
            // are skipped. A rerun is then needed to finish, and the guards make the rerun
            // harmless for the procedures already gone.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectFindFirstByTrainingScheduleID]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByTrainingScheduleID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectFindFirstByStartDateTime]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByStartDateTime];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectFindFirstByLocationCode]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectLikeByLocationCode]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectLikeByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectFindFirstByLeaderName]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByLeaderName];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectLikeByLeaderName]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectLikeByLeaderName];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // No new command is created for this batch: the command from the LeaderName Like drop
            // is reused with its connection and timeout, and only its text is replaced before it
            // runs again.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectFindFirstByEmployeeName]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByEmployeeName];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // From here on a fresh command is created again, so the last Like batch does not share
            // an object with the two batches before it.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_SelectLikeByEmployeeName]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_SelectLikeByEmployeeName];";
            sqlCommand.CommandTimeout = 800;
            // After this line the shared field holds the command used for the EmployeeName Like
            // drop.
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_DropUpdateCommand(object sender, EventArgs e)
        {
            // Update has its own event and batch, separate from the lookup drops above, and it
            // runs only when that event fires.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_Update]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The navigation procedures follow the record-name pattern First, Previous, Next and
            // Last, each behind its own event, so dropping one leaves the other three in place.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_FirstRecord]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_FirstRecord];";
            // 800 seconds is 13 minutes 20 seconds per batch. The select handler can apply eight
            // such limits back to back, a worst case of 6400 seconds, or 1 hour 46 minutes 40
            // seconds.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_PreviousRecord]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_PreviousRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_NextRecord]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_NextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Last is dropped independently of First, so raising only one navigation event removes
        /// only that one procedure.
        /// </summary>
        private void TrainingHistoryTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_LastRecord]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_LastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID returns NULL when the typing procedure is absent, so the subquery matches
            // nothing and the DROP is skipped instead of raising an error.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_TypingRecord]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_TypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_ValidateRecord]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_ValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            // A server error propagates out of this handler to whatever raised the validate event.
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingHistoryTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The report event drops a single procedure, named plainly Report with no key suffix,
            // unlike the lookup names above.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingHistoryTable_Report]'))
                DROP PROCEDURE [dbo].[TrainingHistoryTable_Report];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
