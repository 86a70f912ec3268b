/*
 * Drops the inspection-schedule stored procedures from a SQL Server database, one handler per
 * procedure group, each wired in the constructor to an event inherited from StoredProcedures.
 * Every handler repeats one pattern: create a new SqlCommand on the shared SQLConnection, set an
 * IF EXISTS ... DROP PROCEDURE batch, allow 800 seconds and run it with ExecuteNonQuery. The
 * inherited sqlCommand field is overwritten at each step, so after a handler returns it holds the
 * last drop statement run. SQLConnection must be open before any of these events is raised,
 * because ExecuteNonQuery throws on a closed connection; when and in what order the events fire is
 * up to the code that raises them.
 */
using System;
using System.Data.SqlClient;


using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.InspectionTables {
    /*======================================================================
    Class Definition
    =====================================================================*/
    public class InspectionScheduleTable : StoredProcedures {


        /*======================================================================
        Name:         InspectionScheduleTable
        Description:  Constructor for class. Establishes basic event handlers.
        ======================================================================*/
        public InspectionScheduleTable() {
            // Subscribing here, after the base constructor has run, means an event raised during
            // base construction reaches none of these handlers; += keeps any handlers already
            // attached, so they run as well.
            DropSelectCommand    += new EventHandler(InspectionScheduleTable_DropSelectCommand);
            DropUpdateCommand    += new EventHandler(InspectionScheduleTable_DropUpdateCommand);
            DropInsertCommand    += new EventHandler(InspectionScheduleTable_DropInsertCommand);
            DropDeleteCommand    += new EventHandler(InspectionScheduleTable_DropDeleteCommand);
            // The four navigation events use handlers named without the Drop prefix, but like the
            // rest they only remove a stored procedure.
            DropFirstCommand     += new EventHandler(InspectionScheduleTable_FirstCommand);
            DropPreviousCommand  += new EventHandler(InspectionScheduleTable_PreviousCommand);
            DropNextCommand      += new EventHandler(InspectionScheduleTable_NextCommand);
            DropLastCommand      += new EventHandler(InspectionScheduleTable_LastCommand);
            DropTypingCommand    += new EventHandler(InspectionScheduleTable_TypingCommand);
            DropValidateCommand  += new EventHandler(InspectionScheduleTable_ValidateCommand);
            // The report and special groups cover procedures outside the select, insert, update
            // and delete set: two report procedures and one that creates active inspections.
            DropReportCommands   += new EventHandler(InspectionScheduleTable_DropReportCommands);
            DropSpecialCommands  += new EventHandler(InspectionScheduleTable_DropSpecialCommands);
        }
        
        /// <summary>
        /// Drops the six lookup procedures one after another: find-first by schedule ID and by next
        /// date, then find-first and like variants for location code and for employee code. With no
        /// try/catch, a SqlException from one drop propagates and the later drops in this handler
        /// are skipped.
        /// </summary>
        private void InspectionScheduleTable_DropSelectCommand(object sender, EventArgs e) {
            // A fresh SqlCommand for each statement keeps one drop's text and timeout from
            // carrying into the next.
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            // OBJECT_ID yields NULL for a name that does not exist, so the EXISTS test finds no
            // row and the DROP is skipped; this lets the handler run on a database that never had
            // the procedure, or twice in a row, without a does-not-exist error.
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_SelectFindFirstByInspectionScheduleID]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByInspectionScheduleID];";
            // CommandTimeout is in seconds: each drop may take up to 800 seconds, a little over 13
            // minutes, before the client gives up and raises a SqlException.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery runs synchronously and its return value is ignored; success is shown
            // only by the absence of an exception.
            sqlCommand.ExecuteNonQuery();
            
            // Each block names a different procedure and reads no result from the block before it.
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_SelectFindFirstByNextDate]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByNextDate];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            // Location code gets both a find-first and a like procedure; both are dropped here so
            // neither is left behind.
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_SelectFindFirstByLocationCode]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            // Like-by-location follows find-first-by-location, and the same pair is repeated below
            // for employee code.
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_SelectLikeByLocationCode]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_SelectLikeByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_SelectFindFirstByEmployeeCode]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByEmployeeCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            // This is the last of the six drops; on success sqlCommand is left holding this
            // statement.
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_SelectLikeByEmployeeCode]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_SelectLikeByEmployeeCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }
        
        /// <summary>
        /// Removes only the update procedure; when that procedure is already gone the guard makes
        /// the batch do nothing.
        /// </summary>
        private void InspectionScheduleTable_DropUpdateCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_Update]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_Update];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Same single guarded drop as the update handler, for the insert procedure.
        /// </summary>
        private void InspectionScheduleTable_DropInsertCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_Insert]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_Insert];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the delete procedure with the same guard, timeout and shared sqlCommand field as
        /// the other single-drop handlers.
        /// </summary>
        private void InspectionScheduleTable_DropDeleteCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_Delete]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_Delete];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops two report procedures in order, the per-schedule report first and then the
        /// due-inspection list; a failure in the first leaves the second in place.
        /// </summary>
        private void InspectionScheduleTable_DropReportCommands(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_ReportByInspectionScheduleID]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_ReportByInspectionScheduleID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_DueInspectionList]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_DueInspectionList];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Only one special procedure, the active-inspection creator, is removed here.
        /// </summary>
        private void InspectionScheduleTable_DropSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_CreateActiveInspection]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_CreateActiveInspection];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Each of the four navigation handlers drops exactly one record-movement procedure named
        /// after its direction.
        /// </summary>
        private void InspectionScheduleTable_FirstCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_FirstRecord]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_FirstRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InspectionScheduleTable_PreviousCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_PreviousRecord]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_PreviousRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void InspectionScheduleTable_NextCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
           sqlCommand.CommandText = "IF EXISTS " +
                                        "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_NextRecord]'))" +
                                         "DROP PROCEDURE [dbo].[InspectionScheduleTable_NextRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The last-record drop uses the same 800-second limit as every other statement in this
        /// class.
        /// </summary>
        private void InspectionScheduleTable_LastCommand(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_LastRecord]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_LastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the typing-record procedure; like the others it assumes SQLConnection has already
        /// been assigned and opened.
        /// </summary>
        private void InspectionScheduleTable_TypingCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
           sqlCommand.CommandText = "IF EXISTS " +
                                        "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_TypingRecord]'))" +
                                         "DROP PROCEDURE [dbo].[InspectionScheduleTable_TypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the validate-record procedure, the last of the twelve handlers registered in the
        /// constructor.
        /// </summary>
        private void InspectionScheduleTable_ValidateCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[InspectionScheduleTable_ValidateRecord]'))" +
                                           "DROP PROCEDURE [dbo].[InspectionScheduleTable_ValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();        
        }
    }
}
