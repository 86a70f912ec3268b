/*
 * Removes the employee stored procedures from a SQL Server database through sixteen handlers, each
 * attached in the constructor to an event inherited from StoredProcedures. Beside the select,
 * insert, update, delete and record-navigation groups, it also handles ID retrieval, ID lookup,
 * unknown-record, insert-from-lookup, report and special groups. Every handler creates a new
 * SqlCommand on the shared SQLConnection, sets an IF EXISTS ... DROP PROCEDURE batch guarded by a
 * sys.objects lookup, allows 800 seconds and calls ExecuteNonQuery. The inherited sqlCommand field
 * is replaced at every step, so code reading it after an event sees only the last drop run, and
 * the connection must be open before any event fires.
 */
using System;
using System.Data.SqlClient;

using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.MasterTables
{
    /// <summary>
    /// Holds no fields of its own; every statement uses the sqlCommand and SQLConnection members of
    /// StoredProcedures.
    /// </summary>
    public class EmployeeMasterTable : StoredProcedures
    {
        public EmployeeMasterTable() {
            // Handlers are attached after the base constructor completes, so none of them can run
            // during base construction; += leaves any earlier subscribers in place.
            DropSelectCommand        += new EventHandler(EmployeeMasterTable_DropSelectCommand);
            DropUpdateCommand        += new EventHandler(EmployeeMasterTable_DropUpdateCommand);
            DropInsertCommand        += new EventHandler(EmployeeMasterTable_DropInsertCommand);
            DropDeleteCommand        += new EventHandler(EmployeeMasterTable_DropDeleteCommand);
            // The navigation events map to handlers without the Drop prefix, yet each still only
            // drops one procedure.
            DropFirstCommand         += new EventHandler(EmployeeMasterTable_FirstCommand);
            DropPreviousCommand      += new EventHandler(EmployeeMasterTable_PreviousCommand);
            DropNextCommand          += new EventHandler(EmployeeMasterTable_NextCommand);
            DropLastCommand          += new EventHandler(EmployeeMasterTable_LastCommand);
            DropTypingCommand        += new EventHandler(EmployeeMasterTable_TypingCommand);
            DropValidateCommand      += new EventHandler(EmployeeMasterTable_ValidateCommand);
            // These four events are handled here but not in the inspection-schedule class; they
            // cover ID retrieval, ID lookup, the unknown record and inserting from a lookup.
            DropGetIDCommand         += new EventHandler(EmployeeMasterTable_DropGetIDCommand);
            DropIDCommand            += new EventHandler(EmployeeMasterTable_DropIDCommand);
            DropUnknownCommand       += new EventHandler(EmployeeMasterTable_DropUnknownCommand);
            DropInsertFromLookup     += new EventHandler(EmployeeMasterTable_DropInsertFromLookup);
            DropReportCommands       += new EventHandler(EmployeeMasterTable_DropReportCommands);
            DropSpecialCommands      += new EventHandler(EmployeeMasterTable_DropSpecialCommands);
        }
        
        /// <summary>
        /// Drops eight search procedures in four pairs, find-first and contains, for employee,
        /// department, location and job title codes. No exception handling is present, so a
        /// SqlException from one drop stops the handler and leaves the later procedures in the
        /// database.
        /// </summary>
        private void EmployeeMasterTable_DropSelectCommand(object sender, EventArgs e)
        {
            // Each drop gets its own SqlCommand so that text and timeout from one statement never
            // carry into the next.
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            // OBJECT_ID returns NULL when no object has that name, so EXISTS is false and DROP is
            // not run; the handler therefore succeeds on a database missing the procedure. This
            // batch has no trailing semicolon, which SQL Server accepts.
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectFindFirstByEmployeeCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectFindFirstByEmployeeCode]";
            // Timeout is in seconds, so a drop can run for up to 800 seconds (13 minutes 20
            // seconds) before the client aborts it with a SqlException.
            sqlCommand.CommandTimeout = 800;
            // The count returned by ExecuteNonQuery is discarded; completion without an exception
            // is the only success signal.
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectContainsByEmployeeCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectContainsByEmployeeCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            
            // Department code pair: find-first first, then contains; the two drops name different
            // procedures and use no result from each other.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectFindFirstByDepartmentCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectFindFirstByDepartmentCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectContainsByDepartmentCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectContainsByDepartmentCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            // Location code pair, dropped the same way as the employee and department pairs.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectFindFirstByLocationCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectFindFirstByLocationCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // Contains-by-location is dropped right after its find-first counterpart, the same
            // pairing as the other codes.
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectContainsByLocationCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectContainsByLocationCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            // Job title pair closes the select group; after the last contains drop sqlCommand
            // still refers to that statement.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectFindFirstByJobTitleCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectFindFirstByJobTitleCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectContainsByJobTitleCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectContainsByJobTitleCode]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        /// <summary>
        /// Single guarded drop of the update procedure; running it when the procedure is already
        /// gone does nothing.
        /// </summary>
        private void EmployeeMasterTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeUpdate]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeUpdate]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the insert procedure alone; the insert-from-lookup procedure is handled by its own
        /// event below.
        /// </summary>
        private void EmployeeMasterTable_DropInsertCommand(object sender, EventArgs e)
        {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeInsert]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeInsert]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete drop, same pattern as update and insert.
        /// </summary>
        private void EmployeeMasterTable_DropDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeDelete]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeDelete]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Two special procedures are dropped in order: select by employee ID, then training
        /// history by employee ID; if the first throws, the second remains.
        /// </summary>
        private void EmployeeMasterTable_DropSpecialCommands(object sender, EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeSelectByEmployeeID]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeSelectByEmployeeID]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // Second special drop; reached only when the select-by-employee-ID drop completed
            // without an exception.
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeTrainingHistoryEmployeeID]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeTrainingHistoryEmployeeID]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        
        /// <summary>
        /// Drops the first-record procedure; the batch lacks a trailing semicolon, unlike the
        /// last-record drop further down, and both forms run the same.
        /// </summary>
        private void EmployeeMasterTable_FirstCommand(object sender, System.EventArgs e) {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeFirstRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeFirstRecord]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Previous and next handlers follow the first-record pattern, one procedure each.
        /// </summary>
        private void EmployeeMasterTable_PreviousCommand(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeePreviousRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeePreviousRecord]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        private void EmployeeMasterTable_NextCommand(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeNextRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeNextRecord]";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Last-record drop, ending the four navigation handlers.
        /// </summary>
        private void EmployeeMasterTable_LastCommand(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeLastRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeLastRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the typing-record procedure with the same guard, so an absent procedure is not an
        /// error.
        /// </summary>
        private void EmployeeMasterTable_TypingCommand(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeTypingRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeTypingRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the validate-record procedure; like every handler it depends on SQLConnection
        /// already being open.
        /// </summary>
        private void EmployeeMasterTable_ValidateCommand(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeValidateRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeValidateRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Drops the get-ID procedure, a separate object from the ID-lookup procedure dropped by
        /// the next handler.
        /// </summary>
        private void EmployeeMasterTable_DropGetIDCommand(object sender, EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeGetID]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeGetID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        
        /// <summary>
        /// Drops the ID-lookup procedure only; the get-ID procedure has its own handler above.
        /// </summary>
        private void EmployeeMasterTable_DropIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeIDLookup]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeIDLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        

        /// <summary>
        /// Drops the unknown-record procedure under the same IF EXISTS guard, so repeated runs do
        /// not fail.
        /// </summary>
        private void EmployeeMasterTable_DropUnknownCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeUnknownRecord]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeUnknownRecord];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        
        /// <summary>
        /// Drops the insert-from-lookup procedure, kept apart from the plain insert drop so each
        /// event removes only its own procedure.
        /// </summary>
        private void EmployeeMasterTable_DropInsertFromLookup(object sender, System.EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeInsertFromLookup]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeInsertFromLookup];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Drops four report procedures keyed by department, location, job title and employee code,
        /// in that order; a failure at any step leaves the remaining reports in place.
        /// </summary>
        private void EmployeeMasterTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeCodeReportByDepartmentCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeCodeReportByDepartmentCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeCodeReportByLocationCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeCodeReportByLocationCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // Third report drop; its name follows the EmployeeCodeReportBy pattern shared by all
            // four report procedures.
            sqlCommand             = new SqlCommand();
            sqlCommand.Connection  = SQLConnection;
            
            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeCodeReportByJobTitleCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeCodeReportByJobTitleCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // Employee code report is dropped last, so on success sqlCommand is left holding this
            // statement.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = "IF EXISTS " +
                                          "(SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmployeeCodeReportByEmployeeCode]'))" +
                                           "DROP PROCEDURE [dbo].[EmployeeCodeReportByEmployeeCode];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        
        }
    }
}
