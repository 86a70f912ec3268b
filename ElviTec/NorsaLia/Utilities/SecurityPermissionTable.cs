/*
 * Drops the stored procedures behind the SecurityPermission table through four handlers, which the
 * constructor attaches to the select, update, insert and special drop events inherited from
 * StoredProcedures. The select, update and insert handlers each remove one procedure. The special
 * handler removes four, one after another, each with its own new SqlCommand on SQLConnection.
 * Every statement is an IF EXISTS guarded DROP PROCEDURE with an 800-second timeout, and each
 * overwrites the shared sqlCommand field. No handler here is attached to a delete or report event.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.Utilities
{
    //================================================
    // AUTO GENERATED CLASS FOR THE TABLE SecurityPermission
    //================================================
    public class SecurityPermissionTable : StoredProcedures
    {
        //================================================
        /// <summary>
        /// Construct the class
        /// </summary>
        //================================================
        public SecurityPermissionTable()
        {
            // The handler names end in Procedure or Special rather than matching the event names.
            // These += lines are what tie each method to its event.
            DropSelectCommand += SecurityPermissionTable_SelectProcedure;
            DropUpdateCommand += SecurityPermissionTable_UpdateProcedure;
            DropInsertCommand += SecurityPermissionTable_InsertProcedure;
            DropSpecialCommands += SecurityPermissionTable_Special;
        }

        //================================================
        /// <summary>
        /// Drop special commands
        /// </summary>
        //================================================
        private void SecurityPermissionTable_Special(object sender, EventArgs e)
        {
            // The four special drops run in the order shown. An exception from any one ends the
            // handler and leaves the later procedures in place.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityReadOnlyPermissionSelect]'))
                DROP PROCEDURE [dbo].[SecurityReadOnlyPermissionSelect];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // If the special event is raised again after a partial failure, the guards skip
            // procedures already dropped. For example, after a failure on the third drop, a rerun
            // finds the first two absent and proceeds to SecurityIndividualPermissionInsert.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityAllowedPermissionSelect]'))
                DROP PROCEDURE [dbo].[SecurityAllowedPermissionSelect];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Each drop gets its own new command, so CommandText and timeout are set afresh rather
            // than inherited from the drop before.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityIndividualPermissionInsert]'))
                DROP PROCEDURE [dbo].[SecurityIndividualPermissionInsert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // ListBoxGetReadOnlyStatus is dropped on the special event along with the Security
            // procedures, although its name does not carry the Security prefix.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ListBoxGetReadOnlyStatus]'))
                DROP PROCEDURE [dbo].[ListBoxGetReadOnlyStatus];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the select command
        /// </summary>
        //================================================
        private void SecurityPermissionTable_SelectProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The select drop removes SecurityPermissionTableSelect. It is distinct from the two
            // read-only and allowed permission selects removed on the special event.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityPermissionTableSelect]'))
                DROP PROCEDURE [dbo].[SecurityPermissionTableSelect];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the insert command
        /// </summary>
        //================================================
        private void SecurityPermissionTable_InsertProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The insert drop removes SecurityPermissionTableInsert only.
            // SecurityIndividualPermissionInsert is dropped by the special handler instead.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityPermissionTableInsert]'))
                DROP PROCEDURE [dbo].[SecurityPermissionTableInsert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the update command
        /// </summary>
        //================================================
        private void SecurityPermissionTable_UpdateProcedure(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SecurityPermissionTableUpdate]'))
                DROP PROCEDURE [dbo].[SecurityPermissionTableUpdate];";
            sqlCommand.CommandTimeout = 800;
            // As in the other handlers, the row count from ExecuteNonQuery is discarded, since for
            // a DROP PROCEDURE statement it would be -1.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
