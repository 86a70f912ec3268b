/*
 * Removes the stored procedures behind one table from a SQL Server database. The constructor
 * attaches five private handlers to events inherited from StoredProcedures. When the base raises
 * one of those events, the matching handler builds a new SqlCommand on the inherited
 * SQLConnection, stores it in the shared sqlCommand field, and runs a DROP PROCEDURE that is
 * guarded by IF EXISTS. Because of that guard, a handler gives the same end state whether or not
 * its procedure is still present.
 */
using System;
using System.Data.SqlClient;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.IncidentTables
{
    public class WitnessStatementTable : StoredProcedures
    {
        public WitnessStatementTable()
        {
            // Each instance subscribes its own handlers with +=. This class attaches nothing to
            // any other base event.
            DropSelectCommand += WitnessStatementTable_DropSelectCommand;
            DropUpdateCommand += WitnessStatementTable_DropUpdateCommand;
            DropInsertCommand += WitnessStatementTable_DropInsertCommand;
            DropDeleteCommand += WitnessStatementTable_DropDeleteCommand;
            DropReportCommands += WitnessStatementTable_DropReportCommands;
        }

        /// <summary>
        /// OBJECT_ID returns NULL for a name that does not exist, so no sys.objects row matches and
        /// EXISTS is false. The batch then does nothing, and running it against a schema that lacks
        /// the procedure still succeeds.
        /// </summary>
        private void WitnessStatementTable_DropSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[WitnessStatementTable_SelectByIncidentMasterID]'))
                DROP PROCEDURE [dbo].[WitnessStatementTable_SelectByIncidentMasterID];";
            // CommandTimeout is in seconds, so 800 allows the drop up to 13 min 20 s (800 / 60)
            // instead of the SqlClient default of 30 s.
            sqlCommand.CommandTimeout = 800;

            // This call needs SQLConnection to be open already, because nothing here opens it. Any
            // failure is thrown back to the code that raised the event.
            sqlCommand.ExecuteNonQuery();
        }

        private void WitnessStatementTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[WitnessStatementTable_Update]'))
                DROP PROCEDURE [dbo].[WitnessStatementTable_Update];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void WitnessStatementTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[WitnessStatementTable_Insert]'))
                DROP PROCEDURE [dbo].[WitnessStatementTable_Insert];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void WitnessStatementTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[WitnessStatementTable_Delete]'))
                DROP PROCEDURE [dbo].[WitnessStatementTable_Delete];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The name given to OBJECT_ID and the name after DROP PROCEDURE must stay identical.
        /// Otherwise the guard checks one object while the batch drops another.
        /// </summary>
        private void WitnessStatementTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[WitnessStatementTable_ListByIncidentID]'))
                DROP PROCEDURE [dbo].[WitnessStatementTable_ListByIncidentID];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }
    }
}
