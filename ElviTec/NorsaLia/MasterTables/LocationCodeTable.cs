/*
 * Removes the full set of stored procedures used for the LocationCode table: seventeen procedures
 * spread over sixteen handlers, which the constructor attaches to drop events inherited from
 * StoredProcedures. Besides the select, update, insert, delete and report drops, it handles record
 * navigation (first, previous, next, last), typing, validation, two ID lookups, an unknown record,
 * insert from lookup and a special select by location ID. Each handler builds a new SqlCommand on
 * SQLConnection and runs one guarded DROP PROCEDURE, except the select handler, which runs two in
 * a row. Every step overwrites the shared sqlCommand field.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.MasterTables
{
    //================================================
    // AUTO GENERATED CLASS FOR THE TABLE LocationCode
    //================================================
    public class LocationCodeTable : StoredProcedures
    {
        //================================================
        /// <summary>
        /// Construct the class
        /// </summary>
        //================================================
        public LocationCodeTable()
        {
            // Sixteen events are wired here, against five in the incident, inspection and training
            // table classes, because this class also drops navigation and lookup procedures. A
            // handler added below has no effect until it is subscribed in this list.
            DropSelectCommand += LocationCodeTable_DropSelectCommand;
            DropUpdateCommand += LocationCodeTable_DropUpdateCommand;
            DropInsertCommand += LocationCodeTable_DropInsertCommand;
            DropDeleteCommand += LocationCodeTable_DropDeleteCommand;
            // The navigation, typing and validate handlers are named without the Drop prefix, but
            // they are subscribed to Drop events and drop procedures like the rest.
            DropFirstCommand += LocationCodeTable_FirstCommand;
            DropPreviousCommand += LocationCodeTable_PreviousCommand;
            DropNextCommand += LocationCodeTable_NextCommand;
            DropLastCommand += LocationCodeTable_LastCommand;
            DropTypingCommand += LocationCodeTable_TypingCommand;
            DropValidateCommand += LocationCodeTable_ValidateCommand;
            // DropGetIDCommand and DropIDCommand are separate events, dropping LocationGetID and
            // LocationIDLookup respectively. Swapping the handlers in these two lines would drop
            // each procedure on the other's event.
            DropGetIDCommand += LocationCodeTable_DropGetIDCommand;
            DropIDCommand += LocationCodeTable_DropIDCommand;
            DropUnknownCommand += LocationCodeTable_DropUnknownCommand;
            DropInsertFromLookup += LocationCodeTable_DropInsertFromLookup;
            DropReportCommands += LocationCodeTable_DropReportCommands;
            DropSpecialCommands += LocationCodeTable_DropSpecialCommands;
        }

        //================================================
        /// <summary>
        /// Drop the select commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropSelectCommand(object sender, EventArgs e)
        {
            // The select handler drops two procedures in sequence, each with its own new command
            // object.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The first drop removes LocationSelectFindFirst. If this ExecuteNonQuery throws, the
            // second drop below never runs and LocationSelectContains stays in place.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationSelectFindFirst]'))
                DROP PROCEDURE [dbo].[LocationSelectFindFirst];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // A second SqlCommand is created rather than changing CommandText on the first, so the
            // two drops share nothing but the connection.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Because both drops are guarded, rerunning the handler after a failure between them
            // is harmless. LocationSelectFindFirst, already removed, fails the EXISTS test and is
            // skipped, and only LocationSelectContains is dropped.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationSelectContains]'))
                DROP PROCEDURE [dbo].[LocationSelectContains];";
            sqlCommand.CommandTimeout = 800;
            // After this call, sqlCommand refers to the second command. The first is no longer
            // reachable through the field.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Update commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Procedure names in this class use the Location prefix rather than LocationCode. The
            // strings must match the database names exactly, since a mismatched name makes the
            // guard skip the drop without any error.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationUpdate]'))
                DROP PROCEDURE [dbo].[LocationUpdate];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Insert commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationInsert]'))
                DROP PROCEDURE [dbo].[LocationInsert];";
            sqlCommand.CommandTimeout = 800;
            // The insert event drops only LocationInsert. LocationInsertFromLookup has its own
            // event further down.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Delete commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationDelete]'))
                DROP PROCEDURE [dbo].[LocationDelete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop Special Commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The special drop removes LocationSelectByLocationID. It is separate from the two
            // procedures removed by the select handler and is tied to DropSpecialCommands instead.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationSelectByLocationID]'))
                DROP PROCEDURE [dbo].[LocationSelectByLocationID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        //================================================
        /// <summary>
        /// Drop First Commands
        /// </summary>
        //================================================
        private void LocationCodeTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // On a database where LocationFirstRecord was never created, OBJECT_ID returns NULL,
            // the IF EXISTS test fails, and ExecuteNonQuery completes with nothing dropped.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationFirstRecord]'))
                DROP PROCEDURE [dbo].[LocationFirstRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop Previous Commands
        /// </summary>
        //================================================
        private void LocationCodeTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationPreviousRecord]'))
                DROP PROCEDURE [dbo].[LocationPreviousRecord];";
            // Every drop in this class sets the same 800-second timeout on its own command,
            // because each new SqlCommand starts at the SqlClient default of 30 seconds.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop Next commands
        /// </summary>
        //================================================
        private void LocationCodeTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The four navigation procedures (first, previous, next, last) each have a separate
            // event and handler, so raising one event leaves the other three procedures untouched.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationNextRecord]'))
                DROP PROCEDURE [dbo].[LocationNextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Last Command
        /// </summary>
        //================================================
        private void LocationCodeTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationLastRecord]'))
                DROP PROCEDURE [dbo].[LocationLastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Typing Commands
        /// </summary>
        //================================================
        private void LocationCodeTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The typing procedure is dropped the same way. A missing LocationTypingRecord is not
            // an error.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationTypingRecord]'))
                DROP PROCEDURE [dbo].[LocationTypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the validate Commands
        /// </summary>
        //================================================
        private void LocationCodeTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LocationValidateRecord is guarded by name only. Any object in sys.objects under that
            // name satisfies the EXISTS test.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationValidateRecord]'))
                DROP PROCEDURE [dbo].[LocationValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the get id Commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropGetIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LocationGetID is removed here on DropGetIDCommand, while LocationIDLookup is removed
            // by the next handler on DropIDCommand.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationGetID]'))
                DROP PROCEDURE [dbo].[LocationGetID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the ID commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationIDLookup]'))
                DROP PROCEDURE [dbo].[LocationIDLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the unknown commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropUnknownCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LocationUnknownRecord goes through the same guard, so its absence does not stop the
            // handler.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationUnknownRecord]'))
                DROP PROCEDURE [dbo].[LocationUnknownRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the insert from lookup commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropInsertFromLookup(object sender, EventArgs e)
        {
            // LocationInsertFromLookup is dropped on its own event, separate from
            // DropInsertCommand, so raising only the insert event leaves this procedure in place.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationInsertFromLookup]'))
                DROP PROCEDURE [dbo].[LocationInsertFromLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the report commands
        /// </summary>
        //================================================
        private void LocationCodeTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The report procedure is LocationCodeReport, the only name in this class that uses
            // the full LocationCode prefix.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LocationCodeReport]'))
                DROP PROCEDURE [dbo].[LocationCodeReport];";
            sqlCommand.CommandTimeout = 800;
            // A failed drop surfaces as a SqlException from ExecuteNonQuery to the code that
            // raised DropReportCommands.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
