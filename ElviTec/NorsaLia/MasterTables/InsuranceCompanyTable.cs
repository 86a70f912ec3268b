/*
 * Drops seventeen stored procedures named InsuranceCompany..., each through a handler on one of
 * sixteen events inherited from StoredProcedures. The constructor pairs each event with its
 * handler. When the base class raises an event, the handler builds a new SqlCommand on the shared
 * SQLConnection, stores it in the inherited sqlCommand field and runs a DROP PROCEDURE behind an
 * existence check. The select handler is the one that drops two procedures, one after the other.
 * Nothing in this class recreates a procedure; it only removes them.
 */
using System;
using System.Data.SqlClient;
using ElviTec.NorsaLia.StoredProcedureStandard;
namespace ElviTec.NorsaLia.MasterTables
{
    public class InsuranceCompanyTable : StoredProcedures
    {
        /// <summary>
        /// Each of the sixteen events gets exactly one handler, so raising one event removes only
        /// the procedures named in that handler. Some handler names (FirstCommand, PreviousCommand,
        /// NextCommand, LastCommand, TypingCommand, ValidateCommand) lack the Drop prefix their
        /// events carry. Which handler answers which event is set only by these lines.
        /// </summary>
        public InsuranceCompanyTable()
        { 
            DropSelectCommand += new System.EventHandler(InsuranceCompanyTable_DropSelectCommand);
            DropUpdateCommand += new System.EventHandler(InsuranceCompanyTable_DropUpdateCommand);
            DropInsertCommand += new System.EventHandler(InsuranceCompanyTable_DropInsertCommand);
            DropDeleteCommand += new System.EventHandler(InsuranceCompanyTable_DropDeleteCommand);
            DropFirstCommand += new System.EventHandler(InsuranceCompanyTable_FirstCommand);
            DropPreviousCommand += new System.EventHandler(InsuranceCompanyTable_PreviousCommand);
            DropNextCommand += new System.EventHandler(InsuranceCompanyTable_NextCommand);
            DropLastCommand += new System.EventHandler(InsuranceCompanyTable_LastCommand);
            DropTypingCommand += new System.EventHandler(InsuranceCompanyTable_TypingCommand);
            DropValidateCommand += new System.EventHandler(InsuranceCompanyTable_ValidateCommand);
            DropGetIDCommand += new System.EventHandler(InsuranceCompanyTable_DropGetIDCommand);
            DropIDCommand += new System.EventHandler(InsuranceCompanyTable_DropIDCommand);
            DropUnknownCommand += new System.EventHandler(InsuranceCompanyTable_DropUnknownCommand);
            DropInsertFromLookup += new System.EventHandler(InsuranceCompanyTable_DropInsertFromLookup);
            DropReportCommands += new System.EventHandler(InsuranceCompanyTable_DropReportCommands);
            DropSpecialCommands += new System.EventHandler(InsuranceCompanyTable_DropSpecialCommands);
        }
        
        /// <summary>
        /// Drops InsuranceCompanySelect_FindFirst and then InsuranceCompanySelect_Contains in two
        /// separate round trips. If the first ExecuteNonQuery throws, the exception leaves the
        /// handler and the second procedure stays in place.
        /// </summary>
        private void InsuranceCompanyTable_DropSelectCommand(Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // OBJECT_ID gives NULL for a name that does not exist, so the WHERE matches no row and
            // the DROP is skipped without error.
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompanySelect_FindFirst]'))
                DROP PROCEDURE [dbo].[InsuranceCompanySelect_FindFirst];";
            // The timeout is in seconds; 800 seconds is about 13 minutes.
            sqlCommand.CommandTimeout = 800;
            // SQLConnection must already be open, because ExecuteNonQuery does not open it.
            sqlCommand.ExecuteNonQuery();

            // Reassigning sqlCommand drops the reference to the first command, so after this
            // handler the field holds the Contains drop.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompanySelect_Contains]'))
                DROP PROCEDURE [dbo].[InsuranceCompanySelect_Contains];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropUpdateCommand with a single guarded drop. The steps match the select handler
        /// but name only InsuranceCompany_Update.
        /// </summary>
        private void InsuranceCompanyTable_DropUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_Update]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropInsertCommand. Only InsuranceCompany_Insert goes;
        /// InsuranceCompany_InsertFromLookup has its own event further down.
        /// </summary>
        private void InsuranceCompanyTable_DropInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_Insert]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropDeleteCommand and removes InsuranceCompany_Delete if it is present.
        /// </summary>
        private void InsuranceCompanyTable_DropDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_Delete]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropSpecialCommands. DatabaseMaintenance subscribes to the same event name, but
        /// each instance fires only its own handlers, so this drop touches only
        /// InsuranceCompanySelect_ByInsuranceID.
        /// </summary>
        private void InsuranceCompanyTable_DropSpecialCommands(Object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompanySelect_ByInsuranceID]'))
                DROP PROCEDURE [dbo].[InsuranceCompanySelect_ByInsuranceID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// First, Previous, Next and Last each sit on their own event, so a caller can remove any
        /// one of these four procedures without touching the others.
        /// </summary>
        private void InsuranceCompanyTable_FirstCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_FirstRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_FirstRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropPreviousCommand; on failure the exception leaves the handler and the other
        /// three record procedures are unaffected.
        /// </summary>
        private void InsuranceCompanyTable_PreviousCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_PreviousRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_PreviousRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropNextCommand with the same guarded single drop.
        /// </summary>
        private void InsuranceCompanyTable_NextCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_NextRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_NextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropLastCommand, the fourth of the record-stepping drops.
        /// </summary>
        private void InsuranceCompanyTable_LastCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_LastRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_LastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropTypingCommand and removes InsuranceCompany_TypingRecord if it exists.
        /// </summary>
        private void InsuranceCompanyTable_TypingCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_TypingRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_TypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropValidateCommand and removes InsuranceCompany_ValidateRecord if it exists.
        /// </summary>
        private void InsuranceCompanyTable_ValidateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_ValidateRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_ValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropGetIDCommand. It is a different event from DropIDCommand below, and each
        /// drops a different procedure (InsuranceCompany_GetID here, InsuranceCompany_IDLookup
        /// there).
        /// </summary>
        private void InsuranceCompanyTable_DropGetIDCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_GetID]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_GetID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropIDCommand and removes InsuranceCompany_IDLookup. Confusing this with the
        /// GetID handler would leave one of the two procedures in place.
        /// </summary>
        private void InsuranceCompanyTable_DropIDCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_IDLookup]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_IDLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropUnknownCommand and removes InsuranceCompany_UnknownRecord if it exists.
        /// </summary>
        private void InsuranceCompanyTable_DropUnknownCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_UnknownRecord]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_UnknownRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Answers DropInsertFromLookup, kept apart from the plain insert drop so that either can
        /// be removed alone.
        /// </summary>
        private void InsuranceCompanyTable_DropInsertFromLookup(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_InsertFromLookup]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_InsertFromLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Answers DropReportCommands. IncidentPDFTable answers the same event name on its own
        /// instances with a different procedure.
        /// </summary>
        private void InsuranceCompanyTable_DropReportCommands(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InsuranceCompany_Report]'))
                DROP PROCEDURE [dbo].[InsuranceCompany_Report];";
            // The same 800-second limit as every other drop in this class.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
