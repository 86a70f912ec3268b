/*
 * Removes the five stored procedures behind the posted inspection picture table when the matching
 * inherited drop events fire. The constructor subscribes one private handler per event. Each
 * handler replaces the shared sqlCommand with a new command on SQLConnection and executes an IF
 * EXISTS … DROP PROCEDURE batch, so repeated runs leave the database in the same state. No handler
 * returns a value, and failures surface only as exceptions from ExecuteNonQuery.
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
    /// Carries no state of its own. All database access goes through members inherited from
    /// StoredProcedures.
    /// </summary>
    public class PostedInspectionPictureTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        #region Public Methods


        /// <summary>
        /// Links the base class's select, update, insert, delete and report drop events to the
        /// handlers below.
        /// </summary>
        public PostedInspectionPictureTable()
        {
            DropSelectCommand += new EventHandler(PostedInspectionPictureTable_DropSelectCommand);

            DropUpdateCommand += new EventHandler(PostedInspectionPictureTable_DropUpdateCommand);

            DropInsertCommand += new EventHandler(PostedInspectionPictureTable_DropInsertCommand);

            DropDeleteCommand += new EventHandler(PostedInspectionPictureTable_DropDeleteCommand);

            DropReportCommands += new EventHandler(PostedInspectionPictureTable_DropReportCommands);


        }
        #endregion

        #region Error functions
        /// <summary>
        /// The select drop targets the procedure keyed by posted inspection ID.
        /// </summary>
        private void PostedInspectionPictureTable_DropSelectCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The \r\n and spaces inside the literal only lay out the T-SQL batch. The N prefix
            // passes the bracketed dbo-qualified name to OBJECT_ID as a Unicode string.
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPictureTable_SelectByPostedInspectionID]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionPictureTable_SelectByPostedInspectionID];";
            // The 800-second limit applies to this command only, not to the connection.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The update procedure is dropped only when sys.objects already lists it.
        /// </summary>
        private void PostedInspectionPictureTable_DropUpdateCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPictureTable_Update]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionPictureTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Handles the insert drop. If the procedure is absent, the batch executes without error.
        /// </summary>
        private void PostedInspectionPictureTable_DropInsertCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPictureTable_Insert]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionPictureTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Handles the delete drop in the same way.
        /// </summary>
        private void PostedInspectionPictureTable_DropDeleteCommand(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPictureTable_Delete]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionPictureTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The report drop removes the list-by-posted-inspection procedure.
        /// </summary>
        private void PostedInspectionPictureTable_DropReportCommands(System.Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPictureTable_ListByPostedInspectionID]'))\r\n                DROP PROCEDURE [dbo].[PostedInspectionPictureTable_ListByPostedInspectionID];";
            sqlCommand.CommandTimeout = 800;
            // The result count from ExecuteNonQuery is discarded, so success is known only by the
            // absence of an exception.
            sqlCommand.ExecuteNonQuery();
        }
        #endregion


    }

}
