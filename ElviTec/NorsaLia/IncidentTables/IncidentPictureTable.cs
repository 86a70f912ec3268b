/*
 * Removes from the database the stored procedures built for the IncidentPicture table, one
 * procedure per drop event that the class inherits from StoredProcedures. The constructor attaches
 * five handlers. When one of those events is raised, its handler creates a new SqlCommand on the
 * inherited SQLConnection and runs an IF EXISTS guarded DROP PROCEDURE for a single name. Every
 * handler stores its command in the shared sqlCommand field, so after a run that field holds only
 * the latest drop. SQLConnection must already be assigned and open, or ExecuteNonQuery throws.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.IncidentTables
{
    //================================================
    // AUTO GENERATED CLASS FOR THE TABLE IncidentPicture
    //================================================
    public class IncidentPictureTable : StoredProcedures
    {
        //================================================
        /// <summary>
        /// Construct the class
        /// </summary>
        //================================================
        public IncidentPictureTable()
        {
            // Subscribing in the constructor means the drops are wired as soon as the object
            // exists. The five events are separate, so the order of these lines does not decide
            // which procedure is dropped first.
            DropSelectCommand += IncidentPictureTable_DropSelectCommand;
            DropUpdateCommand += IncidentPictureTable_DropUpdateCommand;
            DropInsertCommand += IncidentPictureTable_DropInsertCommand;
            DropDeleteCommand += IncidentPictureTable_DropDeleteCommand;
            DropReportCommands += IncidentPictureTable_DropReportCommands;
        }

        //================================================
        /// <summary>
        /// Drop the DropSelect commands
        /// </summary>
        //================================================
        private void IncidentPictureTable_DropSelectCommand(object sender, EventArgs e)
        {
            // A fresh command replaces the one held in sqlCommand, so no text or timeout from an
            // earlier drop carries into this one.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The guard keeps the drop repeatable. OBJECT_ID yields NULL for an absent procedure,
            // so the subquery returns no row and nothing runs, whereas an unguarded DROP PROCEDURE
            // on a missing name raises an error. The [dbo] prefix fixes the lookup to that schema
            // instead of the caller's default schema.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPictureTable_SelectByIncidentMasterID]'))
                DROP PROCEDURE [dbo].[IncidentPictureTable_SelectByIncidentMasterID];";
            // CommandTimeout counts seconds, so 800 gives the drop about 13 minutes, for example
            // while it waits on a lock, before SqlClient raises a timeout exception.
            sqlCommand.CommandTimeout = 800;
            // A SqlException from this statement propagates out of the handler to whatever raised
            // the event.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the DropUpdate commands
        /// </summary>
        //================================================
        private void IncidentPictureTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The procedure name appears twice, once in OBJECT_ID and once in DROP PROCEDURE. Both
            // must be edited together, or the guard tests one object while the drop targets
            // another.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPictureTable_Update]'))
                DROP PROCEDURE [dbo].[IncidentPictureTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the DropInsert commands
        /// </summary>
        //================================================
        private void IncidentPictureTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPictureTable_Insert]'))
                DROP PROCEDURE [dbo].[IncidentPictureTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the DropDelete commands
        /// </summary>
        //================================================
        private void IncidentPictureTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPictureTable_Delete]'))
                DROP PROCEDURE [dbo].[IncidentPictureTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Report Commands
        /// </summary>
        //================================================
        private void IncidentPictureTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The report drop removes a procedure named ListByIncidentID, which is a different
            // object from the SelectByIncidentMasterID procedure removed by the select handler, so
            // renaming one string here does not affect the other.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentPictureTable_ListByIncidentID]'))
                DROP PROCEDURE [dbo].[IncidentPictureTable_ListByIncidentID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
