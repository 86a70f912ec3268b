/*
 * Drops the five posted inspection check list procedures, one per base-class event: the list by
 * PostedInspectionID, update, insert, delete and report. Every handler follows the same steps. It
 * builds a fresh SqlCommand on the inherited SQLConnection, guards the DROP with an IF EXISTS
 * lookup in sys.objects, sets an 800-second timeout and executes it. The connection is taken as-is
 * and never opened here, so it must be open before the base class raises the events.
 */
using System;

namespace ElviTec.NorsaLia.InspectionTables
{
	/// <summary>
	/// Drops the posted inspection check list procedures that ValroRia creates: the list by
	/// PostedInspectionID, update, insert, delete and report.
	/// </summary>
	public class PostedInspectionCheckListTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		/// <summary>
		/// Only handlers are attached here. The base class raises the events and so controls when
		/// each drop runs.
		/// </summary>
		public PostedInspectionCheckListTable()
		{
			DropSelectCommand +=new EventHandler(PostedInspectionCheckListTable_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(PostedInspectionCheckListTable_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(PostedInspectionCheckListTable_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(PostedInspectionCheckListTable_DropDeleteCommand);
			DropReportCommands +=new EventHandler(PostedInspectionCheckListTable_DropReportCommands);
		}

		private void PostedInspectionCheckListTable_DropSelectCommand(object sender, EventArgs e)
		{
			// The inherited sqlCommand field is overwritten on every drop. After the handlers run,
			// it holds only the last command built.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// The guarded form lets the drop run against a database that never had this procedure,
			// or had it removed already, without an error.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionCheckListTable_ByPostedInspectionID]'))
                DROP PROCEDURE [dbo].[PostedInspectionCheckListTable_ByPostedInspectionID];";
			// The timeout is measured in seconds, so 800 is just over 13 minutes.
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionCheckListTable_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionCheckListTable_Update]'))
                DROP PROCEDURE [dbo].[PostedInspectionCheckListTable_Update];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionCheckListTable_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionCheckListTable_Insert]'))
                DROP PROCEDURE [dbo].[PostedInspectionCheckListTable_Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionCheckListTable_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionCheckListTable_Delete]'))
                DROP PROCEDURE [dbo].[PostedInspectionCheckListTable_Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionCheckListTable_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionCheckListTable_Report]'))
                DROP PROCEDURE [dbo].[PostedInspectionCheckListTable_Report];";
			sqlCommand.CommandTimeout = 800;
			// Errors from ExecuteNonQuery are not caught here, so a failed drop surfaces to the
			// caller that raised the report event.
			sqlCommand.ExecuteNonQuery();
		}
	}
}
