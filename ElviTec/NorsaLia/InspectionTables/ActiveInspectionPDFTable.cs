/*
 * Removes the stored procedures for the active inspection PDF table from the SQL Server database.
 * Five handlers are attached to drop events inherited from the StoredProcedures base. Each handler
 * builds a new command on the inherited SQLConnection, stores it in the inherited sqlCommand field
 * and runs a DROP PROCEDURE guarded by an existence check, so an already-missing procedure is
 * skipped. Only the select, update, insert, delete and report events get handlers in this class.
 */
using System;

namespace ElviTec.NorsaLia.InspectionTables
{
	public class ActiveInspectionPDFTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		public ActiveInspectionPDFTable()
		{
			DropSelectCommand +=new EventHandler(ActiveInspectionPDFTable_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(ActiveInspectionPDFTable_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(ActiveInspectionPDFTable_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(ActiveInspectionPDFTable_DropDeleteCommand);
			DropReportCommands +=new EventHandler(ActiveInspectionPDFTable_DropReportCommands);
			
		}

		private void ActiveInspectionPDFTable_DropSelectCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// OBJECT_ID yields NULL for a name that does not exist. The EXISTS test then fails and
			// nothing is dropped.
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPDFTable_SelectByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPDFTable_SelectByActiveInspectionID];";
			// The timeout is in seconds, so 800 lets the DROP run for up to about 13 minutes 20
			// seconds.
			sqlCommand.CommandTimeout = 800;
			// This throws if SQLConnection is not open. Nothing here catches it, so the exception
			// passes out to whatever raised the event.
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionPDFTable_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPDFTable_Update]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPDFTable_Update];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionPDFTable_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPDFTable_Insert]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPDFTable_Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void ActiveInspectionPDFTable_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPDFTable_Delete]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPDFTable_Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// The report event here drops the list-by-active-inspection procedure, so the report and
		/// list roles share this one event.
		/// </summary>
		private void ActiveInspectionPDFTable_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionPDFTable_ListByActiveInspectionID]'))
                DROP PROCEDURE [dbo].[ActiveInspectionPDFTable_ListByActiveInspectionID];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}
		
	}
}
