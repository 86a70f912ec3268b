/*
 * Removes the injury class stored procedures from the SQL Server database reached through
 * SQLConnection when the inherited RunUpdate runs. The constructor attaches one private handler to
 * fifteen of the base class's drop events. RunUpdate then raises those events in its own fixed
 * sequence. Each handler builds a fresh SqlCommand on the shared connection and runs one or two IF
 * EXISTS-guarded DROP PROCEDURE statements. All handlers overwrite the inherited sqlCommand field,
 * so after a run it holds only the last command executed. The connection must be assigned and open
 * before RunUpdate is called.
 */
namespace ElviTec.NorsaLia.MasterTables
{
    /// <summary>
    /// No handler is attached to DropConstraints or DropSpecialCommands, so RunUpdate finds those
    /// two events null and skips them for this table.
    /// </summary>
    public class InjuryClassTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// The order of these subscriptions does not decide the drop order, because RunUpdate
        /// raises each event separately in the sequence written there. Calling RunUpdate twice on
        /// one instance just repeats the guarded drops, which then find nothing to remove.
        /// </summary>
        public InjuryClassTable()
        {
            DropSelectCommand += new System.EventHandler(InjuryClassTable_DropSelectCommand);
            DropUpdateCommand += new System.EventHandler(InjuryClassTable_DropUpdateCommand);
            DropInsertCommand += new System.EventHandler(InjuryClassTable_DropInsertCommand);
            DropDeleteCommand += new System.EventHandler(InjuryClassTable_DropDeleteCommand);
            DropFirstCommand += new System.EventHandler(InjuryClassTable_FirstCommand);
            DropPreviousCommand += new System.EventHandler(InjuryClassTable_PreviousCommand);
            DropNextCommand += new System.EventHandler(InjuryClassTable_NextCommand);
            DropLastCommand += new System.EventHandler(InjuryClassTable_LastCommand);
            DropTypingCommand += new System.EventHandler(InjuryClassTable_TypingCommand);
            DropValidateCommand += new System.EventHandler(InjuryClassTable_ValidateCommand);
            DropGetIDCommand += new System.EventHandler(InjuryClassTable_DropGetIDCommand);
            DropIDCommand += new System.EventHandler(InjuryClassTable_DropIDCommand);
            DropUnknownCommand += new System.EventHandler(InjuryClassTable_DropUnknownCommand);
            DropInsertFromLookup += new System.EventHandler(InjuryClassTable_DropInsertFromLookup);
            DropReportCommands += new System.EventHandler(InjuryClassTable_DropReportCommands);
        }

        /// <summary>
        /// Drops both select procedures in turn. If the first ExecuteNonQuery throws, the second is
        /// never tried. The exception also leaves RunUpdate, so no later event is raised.
        /// </summary>
        private void InjuryClassTable_DropSelectCommand(object sender, System.EventArgs e)
        {
            // A new command per statement keeps the text and timeout of an earlier handler out of
            // this one. The connection is whatever was assigned through the SQLConnection
            // property.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The IF EXISTS test looks the name up in sys.objects. When the procedure is absent
            // the DROP is skipped, so the whole set can run against a database where some or none
            // of these procedures exist.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassSelectFindFirst]'))
                DROP PROCEDURE [dbo].[InjuryClassSelectFindFirst];";
            // CommandTimeout is in seconds, so 800 lets a DROP wait about 13 minutes (800 / 60 ≈
            // 13.3) behind other sessions' locks before the client throws.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery throws InvalidOperationException if the connection is null or not
            // open. Nothing here catches it, so RunUpdate stops at this event.
            sqlCommand.ExecuteNonQuery();

            // Replacing the field again means that after this handler it refers only to the
            // Contains drop command.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassSelectContains]'))
                DROP PROCEDURE [dbo].[InjuryClassSelectContains];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Raised second by RunUpdate, right after the two select drops have succeeded.
        /// </summary>
        private void InjuryClassTable_DropUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassUpdate]'))
                DROP PROCEDURE [dbo].[InjuryClassUpdate];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_DropInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassInsert]'))
                DROP PROCEDURE [dbo].[InjuryClassInsert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs fourth. RunUpdate then checks DropConstraints, which this class leaves null, before
        /// moving to the navigation handlers.
        /// </summary>
        private void InjuryClassTable_DropDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassDelete]'))
                DROP PROCEDURE [dbo].[InjuryClassDelete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The first, previous, next and last handlers are raised back to back in that order, and
        /// each drops exactly one procedure.
        /// </summary>
        private void InjuryClassTable_FirstCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassFirstRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassFirstRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_PreviousCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassPreviousRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassPreviousRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_NextCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassNextRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassNextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_LastCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassLastRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassLastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Typing and validate drops follow the navigation drops and precede the two ID drops.
        /// </summary>
        private void InjuryClassTable_TypingCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassTypingRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassTypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_ValidateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassValidateRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// GetID and IDLookup are dropped by two separate events, raised as DropGetIDCommand and
        /// then DropIDCommand.
        /// </summary>
        private void InjuryClassTable_DropGetIDCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassGetID]'))
                DROP PROCEDURE [dbo].[InjuryClassGetID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_DropIDCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassIDLookup]'))
                DROP PROCEDURE [dbo].[InjuryClassIDLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs after both ID drops and before the insert-from-lookup drop, matching the order of
        /// the checks in RunUpdate.
        /// </summary>
        private void InjuryClassTable_DropUnknownCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassUnknownRecord]'))
                DROP PROCEDURE [dbo].[InjuryClassUnknownRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InjuryClassTable_DropInsertFromLookup(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassInsertFromLookup]'))
                DROP PROCEDURE [dbo].[InjuryClassInsertFromLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// This is the last handler the class attaches. After it, RunUpdate checks
        /// DropSpecialCommands, finds it null here, and returns.
        /// </summary>
        private void InjuryClassTable_DropReportCommands(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InjuryClassCodeReport]'))
                DROP PROCEDURE [dbo].[InjuryClassCodeReport];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
