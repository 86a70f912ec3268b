/*
 * Removes five stored procedures for active inspection check lists, one for each base-class drop
 * event wired in the constructor. Each handler replaces the inherited sqlCommand with a fresh
 * command on the inherited SQLConnection and wraps DROP PROCEDURE in an IF EXISTS test against
 * sys.objects. A missing procedure is therefore skipped instead of raising an error. The command
 * is allowed 800 seconds and runs at once. Nothing here opens SQLConnection, so it must already be
 * open whenever the base class raises these events.
 */
using System;

namespace ElviTec.NorsaLia.InspectionTables
{
	/// <summary>
	/// Drops the active inspection check list procedures that ValroRia creates: the list by
	/// ActiveInspectionID, update, insert, delete and report.
	/// </summary>
	public class ActiveInspectionCheckListTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		/// <summary>
		/// The constructor only subscribes. No SQL is sent until the base class fires each event,
		/// in whatever order it uses.
		/// </summary>
		public ActiveInspectionCheckListTable()
		{
			DropSelectCommand +=new EventHandler(ActiveInspectionCheckListTable_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(ActiveInspectionCheckListTable_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(ActiveInspectionCheckListTable_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(ActiveInspectionCheckListTable_DropDeleteCommand);
			DropReportCommands +=new EventHandler(ActiveInspectionCheckListTable_DropReportCommands);
		}

		private void ActiveInspectionCheckListTable_DropSelectCommand(object sender, EventArgs e)
		{
			// A new command for each drop keeps text and settings from a previous handler from
			// carrying over.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// OBJECT_ID returns NULL for an unknown name, so the EXISTS test fails and running the
			// drop a second time does nothing.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionCheckListTable_ByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionCheckListTable_ByActiveInspectionID];";
			// CommandTimeout is in seconds: 800 gives about 13 minutes before the client gives up.
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionCheckListTable_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionCheckListTable_Update]'))
                DROP PROCEDURE [dbo].[ActiveInspectionCheckListTable_Update];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionCheckListTable_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionCheckListTable_Insert]'))
                DROP PROCEDURE [dbo].[ActiveInspectionCheckListTable_Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionCheckListTable_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionCheckListTable_Delete]'))
                DROP PROCEDURE [dbo].[ActiveInspectionCheckListTable_Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionCheckListTable_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionCheckListTable_Report]'))
                DROP PROCEDURE [dbo].[ActiveInspectionCheckListTable_Report];";
			sqlCommand.CommandTimeout = 800;
			// A SqlException from ExecuteNonQuery leaves this handler and propagates to whoever
			// raised the event.
			sqlCommand.ExecuteNonQuery();
		}
	}
}
