/*
 * Removes the stored procedures behind the illness type table from a SQL Server database, one
 * group of procedures per event. The constructor attaches one handler to each drop event of the
 * base class. Each handler builds a fresh command on the shared connection and runs a guarded DROP
 * PROCEDURE, so a procedure that is already gone is skipped instead of raising an error. The
 * handlers share the inherited sqlCommand field and SQLConnection, which must be open before any
 * event is raised. Nothing is created or returned here.
 */
using System;

using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.MasterTables
{
    /// <summary>
    /// The subclass only adds event subscriptions, and its table-specific part is the list of
    /// procedure names below. All of those names start with IllnessType and have no Table suffix.
    /// </summary>
    public class IllnessTypeTable : StoredProcedures
    {
        /// <summary>
        /// Subscribes fifteen handlers, one per event. Constructing the object runs no SQL; a drop
        /// happens only when one of these events is raised.
        /// </summary>
        public IllnessTypeTable()
        {
            // The select, update, insert and delete events remove the basic procedures, and the
            // select handler is the only one here that drops two.
            DropSelectCommand += IllnessTypeTable_DropSelectCommand;
            DropUpdateCommand += IllnessTypeTable_DropUpdateCommand;
            DropInsertCommand += IllnessTypeTable_DropInsertCommand;
            DropDeleteCommand += IllnessTypeTable_DropDeleteCommand;

            // The record-navigation, typing and validation events each remove a single
            // record-level procedure.
            DropFirstCommand += IllnessTypeTable_FirstCommand;
            DropPreviousCommand += IllnessTypeTable_PreviousCommand;
            DropNextCommand += IllnessTypeTable_NextCommand;
            DropLastCommand += IllnessTypeTable_LastCommand;
            DropTypingCommand += IllnessTypeTable_TypingCommand;
            DropValidateCommand += IllnessTypeTable_ValidateCommand;

            // Two separate ID events are wired here. One removes IllnessTypeGetID and the other
            // removes IllnessTypeIDLookup, so both names are cleared only if both events are
            // raised.
            DropGetIDCommand += IllnessTypeTable_DropGetIDCommand;
            DropIDCommand += IllnessTypeTable_DropIDCommand;

            // SecurityGroupTable does not subscribe to these three events, but here each one drops
            // its own procedure.
            DropUnknownCommand += IllnessTypeTable_DropUnknownCommand;
            DropInsertFromLookup += IllnessTypeTable_DropInsertFromLookup;
            DropReportCommands += IllnessTypeTable_DropReportCommands;
        }

        /// <summary>
        /// Drops the find-first procedure and then the contains procedure, reusing the sqlCommand
        /// field for both. If the first drop throws, the second is never attempted. Afterwards the
        /// field holds the second command.
        /// </summary>
        private void IllnessTypeTable_DropSelectCommand(object sender, EventArgs e)
        {
            // A new command is made for each statement, so no text or settings carry over from an
            // earlier handler that used the same field.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID returns NULL for a name that does not exist, so EXISTS is false and the
            // DROP is skipped. Running this twice is therefore harmless. The lookup matches the
            // name against any object type, and DROP PROCEDURE then expects it to be a procedure.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeSelectFindFirst]'))
                DROP PROCEDURE [dbo].[IllnessTypeSelectFindFirst];";

            // CommandTimeout is in seconds, so the drop may wait up to 800 seconds, about 13
            // minutes, before timing out.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery runs synchronously and needs SQLConnection to be open. Any
            // SqlException propagates out of the handler to whatever raised the event.
            sqlCommand.ExecuteNonQuery();

            // The contains variant uses the same guarded pattern on a second fresh command.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeSelectContains]'))
                DROP PROCEDURE [dbo].[IllnessTypeSelectContains];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Drops IllnessTypeUpdate only if it exists, and leaves sqlCommand pointing at this
        /// command.
        /// </summary>
        private void IllnessTypeTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeUpdate]'))
                DROP PROCEDURE [dbo].[IllnessTypeUpdate];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops IllnessTypeInsert. IllnessTypeInsertFromLookup is a separate name and is removed
        /// only by its own handler further down.
        /// </summary>
        private void IllnessTypeTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeInsert]'))
                DROP PROCEDURE [dbo].[IllnessTypeInsert];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops IllnessTypeDelete with the same existence guard and 800-second timeout.
        /// </summary>
        private void IllnessTypeTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeDelete]'))
                DROP PROCEDURE [dbo].[IllnessTypeDelete];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the first-record procedure. Each navigation handler removes exactly one name, so
        /// raising only some of these events leaves the others in place.
        /// </summary>
        private void IllnessTypeTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeFirstRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypeFirstRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the previous-record procedure.
        /// </summary>
        private void IllnessTypeTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypePreviousRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypePreviousRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the next-record procedure.
        /// </summary>
        private void IllnessTypeTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeNextRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypeNextRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the last-record procedure.
        /// </summary>
        private void IllnessTypeTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeLastRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypeLastRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the typing-record procedure. It follows the same pattern, so a failure here
        /// surfaces as an exception from ExecuteNonQuery.
        /// </summary>
        private void IllnessTypeTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeTypingRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypeTypingRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the validate-record procedure.
        /// </summary>
        private void IllnessTypeTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeValidateRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypeValidateRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops IllnessTypeGetID, which is distinct from the IDLookup procedure handled next.
        /// </summary>
        private void IllnessTypeTable_DropGetIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeGetID]'))
                DROP PROCEDURE [dbo].[IllnessTypeGetID];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops IllnessTypeIDLookup. The ID event in SecurityGroupTable removes its own IDLookup
        /// name in the same way.
        /// </summary>
        private void IllnessTypeTable_DropIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeIDLookup]'))
                DROP PROCEDURE [dbo].[IllnessTypeIDLookup];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the unknown-record procedure.
        /// </summary>
        private void IllnessTypeTable_DropUnknownCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeUnknownRecord]'))
                DROP PROCEDURE [dbo].[IllnessTypeUnknownRecord];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the insert-from-lookup procedure.
        /// </summary>
        private void IllnessTypeTable_DropInsertFromLookup(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeInsertFromLookup]'))
                DROP PROCEDURE [dbo].[IllnessTypeInsertFromLookup];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The report event drops only IllnessTypeCodeReport, and no other report name is touched
        /// here.
        /// </summary>
        private void IllnessTypeTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IllnessTypeCodeReport]'))
                DROP PROCEDURE [dbo].[IllnessTypeCodeReport];";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
