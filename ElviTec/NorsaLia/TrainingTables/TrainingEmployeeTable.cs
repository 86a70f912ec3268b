/*
 * Drops the five stored procedures that serve the TrainingEmployee table, one for each of the
 * select, update, insert, delete and report events inherited from StoredProcedures. The
 * constructor attaches the handlers. When its event is raised, each handler creates a new
 * SqlCommand on SQLConnection and runs an IF EXISTS guarded DROP PROCEDURE. The select and report
 * procedures carry TrainingScheduleID in their names. All handlers write to the shared sqlCommand
 * field and need the connection open.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.TrainingTables
{
    //================================================
    // AUTO GENERATED CLASS FOR THE TABLE TrainingEmployee
    //================================================
    public class TrainingEmployeeTable : StoredProcedures
    {
        //================================================
        /// <summary>
        /// Construct the class
        /// </summary>
        //================================================
        public TrainingEmployeeTable()
        {
            // Each line binds one event to one handler. A drop event left out of this list would
            // remove nothing for this table.
            DropSelectCommand += TrainingEmployeeTable_DropSelectCommand;
            DropUpdateCommand += TrainingEmployeeTable_DropUpdateCommand;
            DropInsertCommand += TrainingEmployeeTable_DropInsertCommand;
            DropDeleteCommand += TrainingEmployeeTable_DropDeleteCommand;
            DropReportCommands += TrainingEmployeeTable_DropReportCommands;
        }

        //================================================
        /// <summary>
        /// Drop the select commands
        /// </summary>
        //================================================
        private void TrainingEmployeeTable_DropSelectCommand(object sender, EventArgs e)
        {
            // A new command per drop keeps this handler independent of whatever the previous
            // handler left in sqlCommand.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // sys.objects lists objects of the current database only, so the check and the drop
            // act on the database SQLConnection points at, not on others on the same server.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingEmployeeTable_SelectByTrainingScheduleID]'))
                DROP PROCEDURE [dbo].[TrainingEmployeeTable_SelectByTrainingScheduleID];";
            sqlCommand.CommandTimeout = 800;
            // Nothing is returned to the caller. Success is known only because no exception was
            // thrown.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Update commands
        /// </summary>
        //================================================
        private void TrainingEmployeeTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Both occurrences of TrainingEmployeeTable_Update must stay identical, or the
            // existence test and the drop would refer to different objects.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingEmployeeTable_Update]'))
                DROP PROCEDURE [dbo].[TrainingEmployeeTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Insert commands
        /// </summary>
        //================================================
        private void TrainingEmployeeTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingEmployeeTable_Insert]'))
                DROP PROCEDURE [dbo].[TrainingEmployeeTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            // If another session is running the Insert procedure, the drop can wait for it,
            // bounded by the 800-second timeout set just above.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Delete commands
        /// </summary>
        //================================================
        private void TrainingEmployeeTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingEmployeeTable_Delete]'))
                DROP PROCEDURE [dbo].[TrainingEmployeeTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            // Running this handler twice in a row is harmless: the first run drops the procedure,
            // and the second finds no sys.objects row and does nothing.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Report commands
        /// </summary>
        //================================================
        private void TrainingEmployeeTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The report procedure is ListByTrainingScheduleID, keyed by the same
            // TrainingScheduleID as the select procedure but dropped on DropReportCommands.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingEmployeeTable_ListByTrainingScheduleID]'))
                DROP PROCEDURE [dbo].[TrainingEmployeeTable_ListByTrainingScheduleID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
