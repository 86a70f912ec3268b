/*
 * Removes the stored procedures for the posted inspection PDF table from the SQL Server database.
 * Five handlers are wired to drop events inherited from the StoredProcedures base. When the base
 * raises one, its handler puts a new command on the inherited SQLConnection into the inherited
 * sqlCommand field and executes a DROP PROCEDURE that runs only if the name exists. A procedure
 * that is already gone is passed over without error. Navigation, lookup and other drop events get
 * no handler in this class.
 */
using System;

namespace ElviTec.NorsaLia.InspectionTables
{
	public class PostedInspectionPDFTable : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		public PostedInspectionPDFTable()
		{
			DropSelectCommand +=new EventHandler(PostedInspectionPDFTable_DropSelectCommand);
			DropUpdateCommand +=new EventHandler(PostedInspectionPDFTable_DropUpdateCommand);
			DropInsertCommand +=new EventHandler(PostedInspectionPDFTable_DropInsertCommand);
			DropDeleteCommand +=new EventHandler(PostedInspectionPDFTable_DropDeleteCommand);
			DropReportCommands +=new EventHandler(PostedInspectionPDFTable_DropReportCommands);
			
		}

		/// <summary>
		/// Targets the select-by-posted-inspection procedure. The name in the OBJECT_ID lookup and
		/// in the DROP must both match exactly, or the check finds nothing and the procedure stays.
		/// </summary>
		private void PostedInspectionPDFTable_DropSelectCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPDFTable_SelectByPostedInspectionID]'))
                DROP PROCEDURE [dbo].[PostedInspectionPDFTable_SelectByPostedInspectionID];";
			// 800 seconds, about 13 minutes 20 seconds, before the client abandons the statement.
			sqlCommand.CommandTimeout = 800;
			// This requires an open connection. Any failure leaves this handler at once and
			// reaches whoever raised DropSelectCommand.
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionPDFTable_DropUpdateCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPDFTable_Update]'))
                DROP PROCEDURE [dbo].[PostedInspectionPDFTable_Update];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionPDFTable_DropInsertCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPDFTable_Insert]'))
                DROP PROCEDURE [dbo].[PostedInspectionPDFTable_Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		private void PostedInspectionPDFTable_DropDeleteCommand(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPDFTable_Delete]'))
                DROP PROCEDURE [dbo].[PostedInspectionPDFTable_Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Drops the list-by-posted-inspection procedure on the report event. The list procedure is
		/// removed only when DropReportCommands fires.
		/// </summary>
		private void PostedInspectionPDFTable_DropReportCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PostedInspectionPDFTable_ListByPostedInspectionID]'))
                DROP PROCEDURE [dbo].[PostedInspectionPDFTable_ListByPostedInspectionID];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}
		
	}
}
