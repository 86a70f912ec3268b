/*
 * Removes the procedures of one code table whose names all begin with RootName. Each of fourteen
 * handlers is subscribed in the constructor to a base-class drop event, and the select handler
 * drops two procedures, so a full pass removes up to fifteen. Every name is built as "[dbo].[" +
 * rootName + suffix + "]" at the moment the handler runs. Each drop uses a new SqlCommand on the
 * inherited SQLConnection, an IF EXISTS guard on sys.objects and an 800-second timeout. RootName
 * must be set, and the connection open, before the base class raises the events.
 */
using System;

namespace ElviTec.NorsaLia.MasterTables
{
	/// <summary>
	/// Drops the procedures ValroRia's BasicTables creates for the code table named by RootName
	/// (Department, JobTitle); the names are built when each handler runs.
	/// </summary>
	public class BasicTables : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		/// <summary>
		/// Read each time a handler runs, not at construction, so RootName may be set after the
		/// constructor but must be set before any drop event fires.
		/// </summary>
		private string rootName;
		public string RootName
		{
			get { return rootName; }
			set { rootName = value; }
		}

		/// <summary>
		/// The subscription order here does not fix the order of the drops; that depends on when
		/// the base class raises each event.
		/// </summary>
		public BasicTables()
		{
			DropSelectCommand +=new EventHandler(BasicTables_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(BasicTables_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(BasicTables_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(BasicTables_DropDeleteCommand);
			DropFirstCommand +=new EventHandler(BasicTables_DropFirstCommand);
			DropPreviousCommand +=new EventHandler(BasicTables_DropPreviousCommand);
			DropNextCommand +=new EventHandler(BasicTables_DropNextCommand);
			DropLastCommand +=new EventHandler(BasicTables_DropLastCommand);
			DropTypingCommand +=new EventHandler(BasicTables_DropTypingCommand);
			DropValidateCommand +=new EventHandler(BasicTables_DropValidateCommand);
			DropIDCommand +=new EventHandler(BasicTables_DropIDCommand);
			DropUnknownCommand +=new EventHandler(BasicTables_DropUnknownCommand);
			DropInsertFromLookup +=new EventHandler(BasicTables_DropInsertFromLookup);
			DropReportCommands +=new EventHandler(BasicTables_DropReportCommands);
		}

		/// <summary>
		/// Two drops run in sequence. If the first throws, the SelectContains procedure is not
		/// attempted.
		/// </summary>
		private void BasicTables_DropSelectCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// With RootName "Department", this tests for and drops
			// [dbo].[DepartmentSelectFindFirst]. A null RootName concatenates as an empty string,
			// giving [dbo].[SelectFindFirst].
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"SelectFindFirst]'))
                DROP PROCEDURE [dbo].[" + rootName + @"SelectFindFirst];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			// A second command object replaces the first rather than reusing it with new text.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"SelectContains]'))
                DROP PROCEDURE [dbo].[" + rootName + @"SelectContains];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The same prefix-plus-suffix pattern gives, for example, [dbo].[JobTitleUpdate] when
			// RootName is "JobTitle".
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"Update]'))
                DROP PROCEDURE [dbo].[" + rootName + @"Update];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"Insert]'))
                DROP PROCEDURE [dbo].[" + rootName + @"Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"Delete]'))
                DROP PROCEDURE [dbo].[" + rootName + @"Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// First, Previous, Next and Last each have their own event and drop a procedure with the
		/// matching Record suffix, for example DepartmentFirstRecord.
		/// </summary>
		private void BasicTables_DropFirstCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"FirstRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"FirstRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropPreviousCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"PreviousRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"PreviousRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropNextCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"NextRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"NextRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropLastCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"LastRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"LastRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropTypingCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The suffix here is TypingRecord. RootName is placed both inside the N'...' literal
			// given to OBJECT_ID and inside the bracketed DROP name, so both refer to the same
			// object.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"TypingRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"TypingRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropValidateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"ValidateRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"ValidateRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropIDCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The ID lookup procedure carries the suffix IDLookup, for example DepartmentIDLookup.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"IDLookup]'))
                DROP PROCEDURE [dbo].[" + rootName + @"IDLookup];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropUnknownCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// Dropped by its own event, separately from the validate and ID lookups.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"UnknownRecord]'))
                DROP PROCEDURE [dbo].[" + rootName + @"UnknownRecord];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropInsertFromLookup(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The guard keeps this drop harmless for code tables that never received an
			// InsertFromLookup procedure.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"InsertFromLookup]'))
                DROP PROCEDURE [dbo].[" + rootName + @"InsertFromLookup];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void BasicTables_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The report suffix is CodeReport, so with RootName "Department" the procedure dropped
			// is DepartmentCodeReport.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[" + rootName + @"CodeReport]'))
                DROP PROCEDURE [dbo].[" + rootName + @"CodeReport];";
			// The same 800-second limit applies to every drop in this class.
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}
	}
}
