/*
 * Deletes the five stored procedures tied to this picture table, one per inherited drop event:
 * select-by-inspection, update, insert, delete and the list procedure. Each handler follows the
 * same three steps: a new SqlCommand goes into the shared sqlCommand field, it is bound to
 * SQLConnection, and it executes an existence-guarded DROP PROCEDURE. The handlers share no state
 * beyond that field and the connection. Repeating any of them is harmless once its procedure is
 * gone.
 */
using System;

namespace ElviTec.NorsaLia.InspectionTables
{
    public class ActiveInspectionPictureTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        public ActiveInspectionPictureTable()
        {
            // Each event gets exactly one handler here, so raising an event issues exactly one
            // DROP batch against the database.
            DropSelectCommand += ActiveInspectionPictureTable_DropSelectCommand;
            DropUpdateCommand += ActiveInspectionPictureTable_DropUpdateCommand;
            DropInsertCommand += ActiveInspectionPictureTable_DropInsertCommand;
            DropDeleteCommand += ActiveInspectionPictureTable_DropDeleteCommand;
            DropReportCommands += ActiveInspectionPictureTable_DropReportCommands;
        }

        private void ActiveInspectionPictureTable_DropSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The procedure name appears twice and both copies must match: the first feeds the
            // existence test and the second is what gets dropped, so editing only one would test
            // one object and drop another.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPictureTable_SelectByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPictureTable_SelectByActiveInspectionID];";
            sqlCommand.CommandTimeout = 800;
            // The batch returns no rows, and the value ExecuteNonQuery returns is ignored; success
            // shows only as the absence of an exception.
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPictureTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPictureTable_Update]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPictureTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPictureTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPictureTable_Insert]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPictureTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPictureTable_DropDeleteCommand(object sender, EventArgs e)
        {
            // After the handler returns, sqlCommand still refers to this command, so code that
            // reads the field later sees the delete drop rather than an earlier one.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPictureTable_Delete]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPictureTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPictureTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPictureTable_ListByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPictureTable_ListByActiveInspectionID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
