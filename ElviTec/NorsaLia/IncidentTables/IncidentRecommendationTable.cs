/*
 * Drops the stored procedures that belong to the IncidentRecommendation table when the matching
 * events inherited from StoredProcedures are raised. The constructor attaches five handlers, one
 * each for select, update, insert, delete and report. Each handler builds a new SqlCommand on the
 * inherited SQLConnection, sets a guarded DROP PROCEDURE and executes it at once. The handlers
 * overwrite the shared sqlCommand field in turn and depend on the connection being open before the
 * event fires. Because of the IF EXISTS guard, raising the same event twice leaves the database as
 * it was after the first time.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.IncidentTables
{
    //================================================
    // AUTO GENERATED CLASS FOR THE TABLE IncidentRecommendation
    //================================================
    public class IncidentRecommendationTable : StoredProcedures
    {
        //================================================
        /// <summary>
        /// Construct the class
        /// </summary>
        //================================================
        public IncidentRecommendationTable()
        {
            // Only these five events get handlers from this class, so raising any other inherited
            // drop event runs none of the methods below.
            DropSelectCommand += IncidentRecommendationTable_DropSelectCommand;
            DropUpdateCommand += IncidentRecommendationTable_DropUpdateCommand;
            DropInsertCommand += IncidentRecommendationTable_DropInsertCommand;
            DropDeleteCommand += IncidentRecommendationTable_DropDeleteCommand;
            DropReportCommands += IncidentRecommendationTable_DropReportCommands;
        }

        //================================================
        /// <summary>
        /// Drop the DropSelect commands
        /// </summary>
        //================================================
        private void IncidentRecommendationTable_DropSelectCommand(object sender, EventArgs e)
        {
            // Creating the command anew each time avoids reusing a command whose CommandText names
            // another procedure.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Example: with the procedure present, the subquery finds its sys.objects row and the
            // DROP executes. On a second run OBJECT_ID returns NULL, no row matches, and the
            // statement completes without error.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentRecommendationTable_SelectByIncidentMasterID]'))
                DROP PROCEDURE [dbo].[IncidentRecommendationTable_SelectByIncidentMasterID];";
            sqlCommand.CommandTimeout = 800;
            // The row count that ExecuteNonQuery returns is ignored; for DDL such as DROP
            // PROCEDURE it is -1, so success shows only as the absence of an exception.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the DropUpdate commands
        /// </summary>
        //================================================
        private void IncidentRecommendationTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentRecommendationTable_Update]'))
                DROP PROCEDURE [dbo].[IncidentRecommendationTable_Update];";
            // The timeout applies to this command alone. The new SqlCommand built in the next
            // handler starts at the SqlClient default of 30 seconds until it too is set to 800.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the DropInsert commands
        /// </summary>
        //================================================
        private void IncidentRecommendationTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentRecommendationTable_Insert]'))
                DROP PROCEDURE [dbo].[IncidentRecommendationTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the DropDelete commands
        /// </summary>
        //================================================
        private void IncidentRecommendationTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // If the Delete procedure does not exist, the guarded statement does nothing, so this
            // handler can run on a database where the procedure was never created.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentRecommendationTable_Delete]'))
                DROP PROCEDURE [dbo].[IncidentRecommendationTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Report Commands
        /// </summary>
        //================================================
        private void IncidentRecommendationTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The report procedure carries IncidentID in its name, whereas the select procedure
            // uses IncidentMasterID. Each string must match the real procedure name exactly,
            // because a mismatch makes the guard find nothing and the drop is skipped without any
            // error.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentRecommendationTable_ListByIncidentID]'))
                DROP PROCEDURE [dbo].[IncidentRecommendationTable_ListByIncidentID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
