/*
 * Removes six purge stored procedures, all from a single handler attached to the base class's
 * special-commands event. The handler runs the drops one after another, each with a fresh
 * SqlCommand on the inherited SQLConnection, an IF EXISTS check in sys.objects and an 800-second
 * timeout. SQLConnection has to be open before the event is raised, since nothing here opens it.
 */
using System;

namespace ElviTec.NorsaLia.Utilities
{
	/// <summary>
	/// Drops the purge procedures ValroRia creates from its special-commands event.
	/// </summary>
	public class PurgeTableCommands : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
	{
		/// <summary>
		/// Only the special-commands event gets a handler here.
		/// </summary>
		public PurgeTableCommands()
		{
			DropSpecialCommands +=new EventHandler(PurgeTableCommands_DropSpecialCommands);
		}

		/// <summary>
		/// The six drops run in a fixed order with no error handling. An exception stops the rest:
		/// if the third drop fails, the quick receive, repair order and return procedures stay in
		/// place.
		/// </summary>
		private void PurgeTableCommands_DropSpecialCommands(object sender, EventArgs e)
		{
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PurgeAdjustmentTables]'))
                DROP PROCEDURE [dbo].[PurgeAdjustmentTables];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			// Each drop gets its own command object. Only the procedure name in the text changes
			// from one drop to the next.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PurgeInventoryTransactionTable]'))
                DROP PROCEDURE [dbo].[PurgeInventoryTransactionTable];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PurgePostedFluidTicketTable]'))
                DROP PROCEDURE [dbo].[PurgePostedFluidTicketTable];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PurgeQuickReceiveTables]'))
                DROP PROCEDURE [dbo].[PurgeQuickReceiveTables];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			// Because of the IF EXISTS guard, a database without this procedure moves on to the
			// next drop instead of failing.
			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PurgeRepairOrderTables]'))
                DROP PROCEDURE [dbo].[PurgeRepairOrderTables];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new System.Data.SqlClient.SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PurgeReturnTables]'))
                DROP PROCEDURE [dbo].[PurgeReturnTables];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}
	}
}
