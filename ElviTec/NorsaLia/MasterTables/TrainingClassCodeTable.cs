/*
 * Removes every stored procedure for the training class code table from the SQL Server database.
 * Fifteen handlers are attached to drop events inherited from the StoredProcedures base, and
 * between them they drop sixteen procedures, two of them in the select handler. Each handler
 * places a new command on the inherited SQLConnection into the inherited sqlCommand field and runs
 * a DROP PROCEDURE guarded by an existence check, so procedures that are already gone are skipped.
 * The procedure names carry a TrainingClass prefix rather than the full class name.
 */
using System;

namespace ElviTec.NorsaLia.MasterTables
{
	public class TrainingClassCodeTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		/// <summary>
		/// Fifteen subscriptions, one per handler. The base decides when each event fires, so
		/// constructing this object touches no database.
		/// </summary>
		public TrainingClassCodeTable()
		{
			DropSelectCommand += new EventHandler(TrainingClassCodeTable_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(TrainingClassCodeTable_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(TrainingClassCodeTable_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(TrainingClassCodeTable_DropDeleteCommand);
			DropFirstCommand += new EventHandler(TrainingClassCodeTable_FirstCommand);
			DropPreviousCommand += new EventHandler(TrainingClassCodeTable_PreviousCommand);
			DropNextCommand += new EventHandler(TrainingClassCodeTable_NextCommand);
			DropLastCommand += new EventHandler(TrainingClassCodeTable_LastCommand);
			DropTypingCommand += new EventHandler(TrainingClassCodeTable_TypingCommand);
			DropValidateCommand += new EventHandler(TrainingClassCodeTable_ValidateCommand);
			DropGetIDCommand += new EventHandler(TrainingClassCodeTable_DropGetIDCommand);
			DropIDCommand += new EventHandler(TrainingClassCodeTable_DropIDCommand);
			DropUnknownCommand += new EventHandler(TrainingClassCodeTable_DropUnknownCommand);
			DropInsertFromLookup += new EventHandler(TrainingClassCodeTable_DropInsertFromLookup);
			DropReportCommands += new EventHandler(TrainingClassCodeTable_DropReportCommands);
			
		}

		/// <summary>
		/// Drops the find-first and contains search procedures in sequence. If the first execution
		/// throws, the second is never tried.
		/// </summary>
		private void TrainingClassCodeTable_DropSelectCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The names here use the TrainingClass prefix without CodeTable. A procedure renamed
			// in the database must also be renamed in both the OBJECT_ID argument and the DROP, or
			// it silently stays.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassSelectFindFirst]'))
                DROP PROCEDURE [dbo].[TrainingClassSelectFindFirst];";
			// Seconds, so 800 allows about 13 minutes 20 seconds per statement.
			sqlCommand.CommandTimeout = 800;
			// This needs SQLConnection already open. An exception stops this handler before the
			// contains procedure is dropped.
			sqlCommand.ExecuteNonQuery();
			
			// A fresh command replaces the previous one in the shared field. Only this second
			// command remains in sqlCommand afterwards.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassSelectContains]'))
                DROP PROCEDURE [dbo].[TrainingClassSelectContains];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassUpdate]'))
                DROP PROCEDURE [dbo].[TrainingClassUpdate];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassInsert]'))
                DROP PROCEDURE [dbo].[TrainingClassInsert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassDelete]'))
                DROP PROCEDURE [dbo].[TrainingClassDelete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// First, previous, next and last each drop one navigation procedure on their own event.
		/// Raising only some of these events leaves the rest of the navigation procedures in the
		/// database.
		/// </summary>
		private void TrainingClassCodeTable_FirstCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassFirstRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassFirstRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_PreviousCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassPreviousRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassPreviousRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_NextCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassNextRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassNextRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_LastCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassLastRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassLastRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Drops the typing-record procedure. When it is missing, the existence check turns this
		/// into a no-op.
		/// </summary>
		private void TrainingClassCodeTable_TypingCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassTypingRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassTypingRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void TrainingClassCodeTable_ValidateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassValidateRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassValidateRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// GetID and IDLookup are separate procedures dropped by separate events. Raising
		/// DropGetIDCommand leaves TrainingClassIDLookup in place.
		/// </summary>
		private void TrainingClassCodeTable_DropGetIDCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassGetID]'))
                DROP PROCEDURE [dbo].[TrainingClassGetID];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

		}

		/// <summary>
		/// Drops the ID lookup procedure only when DropIDCommand fires, independent of the GetID
		/// handler.
		/// </summary>
		private void TrainingClassCodeTable_DropIDCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassIDLookup]'))
                DROP PROCEDURE [dbo].[TrainingClassIDLookup];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Drops the unknown-record procedure on DropUnknownCommand, independently of the other
		/// handlers.
		/// </summary>
		private void TrainingClassCodeTable_DropUnknownCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassUnknownRecord]'))
                DROP PROCEDURE [dbo].[TrainingClassUnknownRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Insert-from-lookup is dropped on its own event, separate from the plain insert procedure
		/// that DropInsertCommand removes.
		/// </summary>
		private void TrainingClassCodeTable_DropInsertFromLookup(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassInsertFromLookup]'))
                DROP PROCEDURE [dbo].[TrainingClassInsertFromLookup];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

		}

		/// <summary>
		/// The report event drops the single code report procedure. Like the other handlers, it
		/// does nothing when that procedure does not exist.
		/// </summary>
		private void TrainingClassCodeTable_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[TrainingClassCodeReport]'))
                DROP PROCEDURE [dbo].[TrainingClassCodeReport];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

	}
}
