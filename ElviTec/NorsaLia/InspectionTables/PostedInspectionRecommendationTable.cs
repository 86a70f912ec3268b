/*
 * Holds two classes that each remove five stored procedures from a SQL Server database: one for
 * posted inspection recommendations and one for the inspection checklist. Both classes subscribe
 * private handlers to the select, update, insert, delete and report drop events inherited from
 * StoredProcedures. Each handler creates a new SqlCommand in the inherited sqlCommand field,
 * attaches it to SQLConnection and runs an existence-guarded DROP PROCEDURE. The two classes share
 * no state with each other. Each relies only on its own inherited connection and command field.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ElviTec.NorsaLia.InspectionTables
{
    /// <summary>
    /// Drops the recommendation table's procedures. The names differ from the picture table's only
    /// in their prefix.
    /// </summary>
    public class PostedInspectionRecommendationTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        #region Public Methods


        /// <summary>
        /// One handler per inherited event. If an event has no subscriber, its procedure is simply
        /// not dropped.
        /// </summary>
        public PostedInspectionRecommendationTable()
        {
            DropSelectCommand += new EventHandler(PostedInspectionRecommendationTable_DropSelectCommand);

            DropUpdateCommand += new EventHandler(PostedInspectionRecommendationTable_DropUpdateCommand);

            DropInsertCommand += new EventHandler(PostedInspectionRecommendationTable_DropInsertCommand);

            DropDeleteCommand += new EventHandler(PostedInspectionRecommendationTable_DropDeleteCommand);

            DropReportCommands += new EventHandler(PostedInspectionRecommendationTable_DropReportCommands);


        }
        #endregion

        #region Error functions
        /// <summary>
        /// Removes the select-by-posted-inspection procedure for recommendations. The IF EXISTS
        /// guard lets this run any number of times.
        /// </summary>
        private void PostedInspectionRecommendationTable_DropSelectCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID returns NULL when the name is unknown, so the EXISTS subquery finds no row
            // and the DROP is skipped.
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionRecommendationTable_SelectByPostedInspectionID]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionRecommendationTable_SelectByPostedInspectionID];";
            // Allows up to 800 seconds, which matters if the drop must wait on locks held by other
            // sessions.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the recommendation update procedure under the same guard.
        /// </summary>
        private void PostedInspectionRecommendationTable_DropUpdateCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionRecommendationTable_Update]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionRecommendationTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the recommendation insert procedure. A new SqlCommand replaces whatever the field
        /// held before.
        /// </summary>
        private void PostedInspectionRecommendationTable_DropInsertCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionRecommendationTable_Insert]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionRecommendationTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The delete handler follows the same four steps: new command, connection, guarded text,
        /// timeout, then execute.
        /// </summary>
        private void PostedInspectionRecommendationTable_DropDeleteCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionRecommendationTable_Delete]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionRecommendationTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The report procedure for recommendations is the list keyed by posted inspection ID.
        /// </summary>
        private void PostedInspectionRecommendationTable_DropReportCommands(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionRecommendationTable_ListByPostedInspectionID]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionRecommendationTable_ListByPostedInspectionID];";
            sqlCommand.CommandTimeout = 800;
            // An exception here propagates to the code that raised DropReportCommands.
            sqlCommand.ExecuteNonQuery();
        }

        #endregion
    }
    /// <summary>
    /// Second class in this file, for the inspection checklist. It is independent of the
    /// recommendation class above and gets its connection from its own StoredProcedures base.
    /// </summary>
    public class InspectionCheckListTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        #region Public Methods


        /// <summary>
        /// Wires the same five events to checklist-specific handlers.
        /// </summary>
        public InspectionCheckListTable()
        {
            DropSelectCommand += new EventHandler(InspectionCheckListTable_DropSelectCommand);

            DropUpdateCommand += new EventHandler(InspectionCheckListTable_DropUpdateCommand);

            DropInsertCommand += new EventHandler(InspectionCheckListTable_DropInsertCommand);

            DropDeleteCommand += new EventHandler(InspectionCheckListTable_DropDeleteCommand);

            DropReportCommands += new EventHandler(InspectionCheckListTable_DropReportCommands);


        }
        #endregion


        #region Error functions
        /// <summary>
        /// The select drop here removes a procedure keyed by inspection schedule ID. Its name has
        /// no Select word, so a rename must match this exact text.
        /// </summary>
        private void InspectionCheckListTable_DropSelectCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionCheckListTable_ByInspectionScheduleID]'))\r\n                DROP PROCEDURE [dbo].[InspectionCheckListTable_ByInspectionScheduleID];";
            // Seconds, as with every command in these classes.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the checklist update procedure only if it is present.
        /// </summary>
        private void InspectionCheckListTable_DropUpdateCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionCheckListTable_Update]'))\r\n                DROP PROCEDURE [dbo].[InspectionCheckListTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the checklist insert procedure. Running it twice leaves the same result.
        /// </summary>
        private void InspectionCheckListTable_DropInsertCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionCheckListTable_Insert]'))\r\n                DROP PROCEDURE [dbo].[InspectionCheckListTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The checklist delete procedure is removed under the existence check.
        /// </summary>
        private void InspectionCheckListTable_DropDeleteCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionCheckListTable_Delete]'))\r\n                DROP PROCEDURE [dbo].[InspectionCheckListTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// For the checklist, the report event drops one procedure, the one named Report.
        /// </summary>
        private void InspectionCheckListTable_DropReportCommands(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionCheckListTable_Report]'))\r\n                DROP PROCEDURE [dbo].[InspectionCheckListTable_Report];";
            sqlCommand.CommandTimeout = 800;
            // Requires an open SQLConnection. A closed one makes ExecuteNonQuery throw before
            // anything is sent.
            sqlCommand.ExecuteNonQuery();
        }
        #endregion

    }

}
