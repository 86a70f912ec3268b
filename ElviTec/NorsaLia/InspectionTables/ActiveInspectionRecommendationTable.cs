/*
 * Drops the stored procedures tied to the ActiveInspectionRecommendation table, responding to five
 * drop events inherited from StoredProcedures. The constructor subscribes one handler per event.
 * When its event is raised, each handler creates a new SqlCommand on SQLConnection, checks
 * sys.objects for a single procedure name and drops the procedure only if it is found. The select
 * and report procedures carry ActiveInspectionID in their names, while the others are named by
 * operation alone. All handlers reuse the inherited sqlCommand field and require an open
 * connection.
 */
using System;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.InspectionTables
{
    //================================================
    // AUTO GENERATED CLASS FOR THE TABLE ActiveInspectionRecommendation
    //================================================
    public class ActiveInspectionRecommendationTable : StoredProcedures
    {
        //================================================
        /// <summary>
        /// Construct the class
        /// </summary>
        //================================================
        public ActiveInspectionRecommendationTable()
        {
            // Each += adds a handler to an inherited event. This class subscribes nothing else, so
            // these five methods are all it contributes when the drop events fire.
            DropSelectCommand += ActiveInspectionRecommendationTable_DropSelectCommand;
            DropUpdateCommand += ActiveInspectionRecommendationTable_DropUpdateCommand;
            DropInsertCommand += ActiveInspectionRecommendationTable_DropInsertCommand;
            DropDeleteCommand += ActiveInspectionRecommendationTable_DropDeleteCommand;
            DropReportCommands += ActiveInspectionRecommendationTable_DropReportCommands;
        }

        //================================================
        /// <summary>
        /// Drop the select commands
        /// </summary>
        //================================================
        private void ActiveInspectionRecommendationTable_DropSelectCommand(object sender, EventArgs e)
        {
            // The connection is set before execution because a new SqlCommand has none, and
            // ExecuteNonQuery throws an InvalidOperationException without one.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The IF EXISTS wrapper makes the drop do nothing when the procedure is absent, so the
            // handler can run both before the procedure is first created and after.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionRecommendationTable_SelectByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionRecommendationTable_SelectByActiveInspectionID];";
            sqlCommand.CommandTimeout = 800;
            // Execution is synchronous. The handler returns only after SQL Server finishes the
            // drop or the 800-second timeout expires.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Update commands
        /// </summary>
        //================================================
        private void ActiveInspectionRecommendationTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // If the procedure exists, the statement removes
            // ActiveInspectionRecommendationTable_Update. If it does not, the same text runs and
            // changes nothing, so callers cannot tell the two cases apart.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionRecommendationTable_Update]'))
                DROP PROCEDURE [dbo].[ActiveInspectionRecommendationTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Insert commands
        /// </summary>
        //================================================
        private void ActiveInspectionRecommendationTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // No parameters are added because the whole statement, including the procedure name,
            // is written out in CommandText.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionRecommendationTable_Insert]'))
                DROP PROCEDURE [dbo].[ActiveInspectionRecommendationTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Delete commands
        /// </summary>
        //================================================
        private void ActiveInspectionRecommendationTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionRecommendationTable_Delete]'))
                DROP PROCEDURE [dbo].[ActiveInspectionRecommendationTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            // Any failure here surfaces as an exception to the code raising DropDeleteCommand. The
            // earlier drops, run by other events, are not undone.
            sqlCommand.ExecuteNonQuery();
        }

        //================================================
        /// <summary>
        /// Drop the Report commands
        /// </summary>
        //================================================
        private void ActiveInspectionRecommendationTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The report drop targets ListByActiveInspectionID. It and the select procedure share
            // the ActiveInspectionID key in their names, but they are separate objects dropped by
            // separate events.
            sqlCommand.CommandText =
                @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionRecommendationTable_ListByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionRecommendationTable_ListByActiveInspectionID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
