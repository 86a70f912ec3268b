/*
 * Drops the SQL Server stored procedures belonging to the active inspection table, with one
 * handler for each kind of command. The constructor subscribes every handler to an event inherited
 * from StoredProcedures. The drops therefore run only when those events are raised; nothing here
 * calls the handlers directly. Each handler builds a fresh SqlCommand in the inherited sqlCommand
 * field, points it at the inherited SQLConnection, and executes an IF EXISTS then DROP PROCEDURE
 * batch. That makes each drop a no-op when the procedure is already gone, so repeated runs
 * succeed. The connection must be open whenever the events fire.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec;
using ElviTec.NorsaLia;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.InspectionTables
{
	/// <summary>
	/// Every handler overwrites the same inherited sqlCommand field, so after any handler runs,
	/// that field holds the last command it executed.
	/// </summary>
	public class ActiveInspectionTable : StoredProcedures  
	{

		/// <summary>
		/// Each subscription is made once per instance. The order of these lines does not set the
		/// order in which the handlers run; that depends on the order in which the events are
		/// raised.
		/// </summary>
		public ActiveInspectionTable()
		{
			DropSelectCommand  += new EventHandler(ActiveInspectionTable_DropSelectCommand);
			DropUpdateCommand += new EventHandler(ActiveInspectionTable_DropUpdateCommand);
			DropInsertCommand += new EventHandler(ActiveInspectionTable_DropInsertCommand);
			DropDeleteCommand += new EventHandler(ActiveInspectionTable_DropDeleteCommand);
            // This handler and the four after it lack the Drop prefix in their names, but they are
            // wired to Drop events like the rest.
            DropFirstCommand += new EventHandler(ActiveInspectionTable_FirstCommand);
			DropPreviousCommand += new EventHandler(ActiveInspectionTable_PreviousCommand);
			DropNextCommand += new EventHandler(ActiveInspectionTable_NextCommand);
			DropLastCommand += new EventHandler(ActiveInspectionTable_LastCommand);
			DropTypingCommand += new EventHandler(ActiveInspectionTable_TypingCommand);
			DropValidateCommand += new EventHandler(ActiveInspectionTable_ValidateCommand);
			DropReportCommands += new EventHandler(ActiveInspectionTable_DropReportCommands);
			DropSpecialCommands += new EventHandler(ActiveInspectionTable_DropSpecialCommands);
		}

		/// <summary>
		/// Drops six lookup procedures in sequence: find-first by ID, scheduled date, location and
		/// employee, plus like-searches by location and employee. Each is its own batch, so an
		/// exception on one skips the rest of this handler.
		/// </summary>
		void ActiveInspectionTable_DropSelectCommand(object sender, EventArgs e)
		{
			// First Drop The Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			// OBJECT_ID resolves the schema-qualified name to an object id, or NULL when it finds
			// none. In that case the sys.objects match fails and the DROP is skipped. No space
			// precedes DROP, and T-SQL accepts that after the closing parenthesis.
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_SelectFindFirstByActiveInspectionID]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByActiveInspectionID];";
			// CommandTimeout is in seconds; 800 overrides SqlCommand's 30-second default and is
			// set on every command in this class.
			sqlCommand.CommandTimeout = 800;
			// The row count returned by ExecuteNonQuery is ignored; success means only that no
			// exception was raised.
			sqlCommand.ExecuteNonQuery();            

			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_SelectFindFirstByScheduledDate]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByScheduledDate];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_SelectFindFirstByLocationCode]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByLocationCode];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_SelectLikeByLocationCode]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_SelectLikeByLocationCode];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_SelectFindFirstByEmployeeCode]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByEmployeeCode];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();

			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_SelectLikeByEmployeeCode]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_SelectLikeByEmployeeCode];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Drops only the update procedure, using the same check-then-drop batch and timeout as
		/// above.
		/// </summary>
		void ActiveInspectionTable_DropUpdateCommand(object sender, EventArgs e)
		{
			// Drop The Update Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_Update]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_Update];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();
		}

		void ActiveInspectionTable_DropInsertCommand(object sender, EventArgs e)
		{
			// Drop The Insert Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				" (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_Insert]'))" +
				"DROP PROCEDURE [dbo].[ActiveInspectionTable_Insert];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();            
		}

		void ActiveInspectionTable_DropDeleteCommand(object sender, EventArgs e)
		{
			// Drop The Delete Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				" (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_Delete]'))" +
				"DROP PROCEDURE [dbo].[ActiveInspectionTable_Delete];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();                        
		}

		/// <summary>
		/// This is the only procedure dropped here whose name begins with
		/// ActiveInspectionScheduleTable rather than ActiveInspectionTable. A search by this
		/// table's prefix alone will not find it.
		/// </summary>
		void ActiveInspectionTable_DropSpecialCommands(object sender, EventArgs e)
		{
			// Drop the close inspection
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				" (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionScheduleTable_CloseInspection]'))" +
				"DROP PROCEDURE [dbo].[ActiveInspectionScheduleTable_CloseInspection];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();  
		}

		/// <summary>
		/// Drops the single report procedure keyed by ActiveInspectionID, using the same
		/// check-then-drop pattern.
		/// </summary>
		void ActiveInspectionTable_DropReportCommands(object sender, EventArgs e)
		{
			// Drop The Report Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				" (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_ReportByActiveInspectionID]'))" +
				"DROP PROCEDURE [dbo].[ActiveInspectionTable_ReportByActiveInspectionID];";
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();  
		}

		/// <summary>
		/// The four navigation handlers (first, previous, next, last) each drop one procedure named
		/// with the ActiveInspectionTable_ prefix followed by the record position.
		/// </summary>
		void ActiveInspectionTable_FirstCommand(object sender, EventArgs e)
		{
			// Drop The First Record Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_FirstRecord]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_FirstRecord];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();   
		}

		void ActiveInspectionTable_PreviousCommand(object sender, EventArgs e)
		{
			// Drop The Previous Record Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_PreviousRecord]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_PreviousRecord];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();         
		}

		void ActiveInspectionTable_NextCommand(object sender, EventArgs e)
		{
			// Drop The Next Record Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_NextRecord]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_NextRecord];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();         
		}

		void ActiveInspectionTable_LastCommand(object sender, EventArgs e)
		{
			// Drop The Last Record Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_LastRecord]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_LastRecord];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();         
		}

		/// <summary>
		/// Drops the typing procedure. Like every handler here it ignores sender and e, so it
		/// behaves the same whoever raises the event.
		/// </summary>
		void ActiveInspectionTable_TypingCommand(object sender, EventArgs e)
		{
			// Drop The Typing Record Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_TypingRecord]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_TypingRecord];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();      
		}

		/// <summary>
		/// Drops the validate procedure. If the connection is closed or null when this runs,
		/// ExecuteNonQuery throws and the exception reaches whoever raised the event.
		/// </summary>
		void ActiveInspectionTable_ValidateCommand(object sender, EventArgs e)
		{
			// Drop The Validate Record Stored Procedures
			sqlCommand = new SqlCommand();
			sqlCommand.Connection = SQLConnection;
			sqlCommand.CommandText = "IF EXISTS " +
				 "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ActiveInspectionTable_ValidateRecord]'))" +
				 "DROP PROCEDURE [dbo].[ActiveInspectionTable_ValidateRecord];"; 
			sqlCommand.CommandTimeout = 800;
			sqlCommand.ExecuteNonQuery();      
		}

	}
}
