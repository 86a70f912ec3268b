/*
 * Removes the stored procedures for the incident master table from the SQL Server database. The
 * constructor attaches one handler to each drop event inherited from the StoredProcedures base, so
 * nothing is dropped until the base raises those events. Every handler replaces the inherited
 * sqlCommand field with a new command on the inherited SQLConnection and runs a DROP PROCEDURE
 * behind an existence check. Because of that check, a handler run against a database where its
 * procedure is already gone finishes without error. The field is left holding the last command
 * run.
 */
using System;

namespace ElviTec.NorsaLia.IncidentTables
{
	public class IncidentMasterTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		public IncidentMasterTable()
		{
			// Each line pairs one inherited event with one handler. A drop event with no
			// subscription here leaves its procedures in the database when it fires. Eleven events
			// are wired, and no others are.
			DropSelectCommand +=new EventHandler(IncidentMasterTable_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(IncidentMasterTable_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(IncidentMasterTable_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(IncidentMasterTable_DropDeleteCommand);
			DropFirstCommand += new EventHandler(IncidentMasterTable_FirstCommand);
			DropPreviousCommand += new EventHandler(IncidentMasterTable_PreviousCommand);
			DropNextCommand += new EventHandler(IncidentMasterTable_NextCommand);
			DropLastCommand += new EventHandler(IncidentMasterTable_LastCommand);
			DropTypingCommand += new EventHandler(IncidentMasterTable_TypingCommand);
			DropValidateCommand += new EventHandler(IncidentMasterTable_ValidateCommand);
			DropReportCommands += new EventHandler(IncidentMasterTable_DropReportCommands);
			
		}

		/// <summary>
		/// Drops the four lookup procedures one after another, each on its own command. If an
		/// execution throws, the later ones in this handler are not attempted, so the later
		/// procedures stay in the database.
		/// </summary>
		private void IncidentMasterTable_DropSelectCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// OBJECT_ID returns NULL when no object has this schema-qualified name. The EXISTS
			// subquery then finds no row and the DROP is skipped rather than raising an error.
			// Both copies of the name must match the database object exactly for the drop to
			// happen.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_SelectFindFirstByIncidentMasterID]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_SelectFindFirstByIncidentMasterID];";
			// CommandTimeout is in seconds, so 800 gives the statement about 13 minutes 20 seconds
			// before the client stops waiting.
			sqlCommand.CommandTimeout = 800;
			// SqlCommand.ExecuteNonQuery needs SQLConnection to be open already. This class
			// neither opens nor closes it.
			sqlCommand.ExecuteNonQuery();

			// Reassigning the field replaces the previous command. After the handler returns, only
			// the last of the four commands is left in sqlCommand.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_SelectFindFirstByIncidentDateTime]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_SelectFindFirstByIncidentDateTime];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_SelectFindFirstByLocationCode]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_SelectFindFirstByLocationCode];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_SelectLikeByLocationCode]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_SelectLikeByLocationCode];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Drops only the update procedure. The insert, delete and select procedures have their own
		/// events, so raising this one leaves them in place.
		/// </summary>
		private void IncidentMasterTable_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_Update]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_Update];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void IncidentMasterTable_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_Insert]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void IncidentMasterTable_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_Delete]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// The first, previous, next and last handlers each drop a single procedure and share no
		/// state beyond the reused field. They can therefore be raised in any order.
		/// </summary>
		private void IncidentMasterTable_FirstCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_FirstRecord]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_FirstRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void IncidentMasterTable_PreviousCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_PreviousRecord]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_PreviousRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void IncidentMasterTable_NextCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_NextRecord]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_NextRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void IncidentMasterTable_LastCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_LastRecord]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_LastRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void IncidentMasterTable_TypingCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_TypingRecord]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_TypingRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Drops the validate-record procedure. If it is already absent, the existence check makes
		/// this a no-op.
		/// </summary>
		private void IncidentMasterTable_ValidateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_ValidateRecord]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_ValidateRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}


		/// <summary>
		/// Attached to the plural DropReportCommands event. For this table it removes a single
		/// report procedure.
		/// </summary>
		private void IncidentMasterTable_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[IncidentMasterTable_Report]'))
                DROP PROCEDURE [dbo].[IncidentMasterTable_Report];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}
		

	}
}
