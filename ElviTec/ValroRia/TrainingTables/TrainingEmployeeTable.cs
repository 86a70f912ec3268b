/*
 * Builds and runs the CREATE PROCEDURE statements for TrainingEmployeeTable, which records
 * employees booked on a training schedule together with a pass flag and copies of their contact
 * details. The base-select handler first stores a column list and FROM clause in the inherited
 * baseSelectCommand field. The select, update, insert and listing handlers then splice that text
 * into their own procedures, so it must be set before they run. Each handler replaces the
 * inherited sqlCommand with a fresh SqlCommand on SQLConnection and runs it once. The update and
 * delete procedures use the values the caller originally read to decide which row they touch.
 */
namespace ElviTec.ValroRia.TrainingTables
{
    using System.Data.SqlClient;
    using ElviTec.ValroRia.StoredProcedureStandard;

    public class TrainingEmployeeTable : StoredProcedures
    {
        /// <summary>
        /// Only subscribes the handlers to the base class events, and nothing is created until
        /// those events are raised. CreateBaseSelectCommand must come first, because four of the
        /// other handlers read the baseSelectCommand text it produces.
        /// </summary>
        public TrainingEmployeeTable()
        {
            this.CreateBaseSelectCommand += new System.EventHandler(TrainingEmployeeTable_CreateBaseSelectCommand);
            this.CreateSelectCommand += new System.EventHandler(TrainingEmployeeTable_CreateSelectCommand);
            this.CreateUpdateCommand += new System.EventHandler(TrainingEmployeeTable_CreateUpdateCommand);
            this.CreateInsertCommand += new System.EventHandler(TrainingEmployeeTable_CreateInsertCommand);
            this.CreateDeleteCommand += new System.EventHandler(TrainingEmployeeTable_CreateDeleteCommand);
            this.CreateReportCommands += new System.EventHandler(TrainingEmployeeTable_CreateReportCommands);
        }

        private void TrainingEmployeeTable_CreateBaseSelectCommand(object sender, System.EventArgs e)
        {
            // The query reads every column from TrainingEmployeeTable but uses an INNER JOIN to
            // EmployeeMasterTable on EmployeeID. A training row whose EmployeeID has no matching
            // master row is therefore left out of every select, update result, insert result and
            // listing built from this text. No master-table columns are returned. The join only
            // filters the rows. The text ends after the join condition with trailing whitespace,
            // so callers can append "Where ..." directly.
            baseSelectCommand =
            @"

                  [TrainingEmployeeTable].[TrainingEmployeeID]
                , [TrainingEmployeeTable].[TrainingScheduleID]
                , [TrainingEmployeeTable].[Passed]
                , [TrainingEmployeeTable].[EmployeeID]
                , [TrainingEmployeeTable].[EmployeeNumber]
                , [TrainingEmployeeTable].[FirstName]
                , [TrainingEmployeeTable].[MiddleInitial]
                , [TrainingEmployeeTable].[LastName]
                , [TrainingEmployeeTable].[JobTitleCode]
                , [TrainingEmployeeTable].[WorkPhone]
                , [TrainingEmployeeTable].[CellPhone]
                , [TrainingEmployeeTable].[EMail]
                , [TrainingEmployeeTable].[Notes]
                  FROM [dbo].[TrainingEmployeeTable] 
                INNER JOIN [EmployeeMasterTable] ON 
                [TrainingEmployeeTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 



                ";
        }
        private void TrainingEmployeeTable_CreateSelectCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns the attendees of one training schedule sorted by LastName and then
            // FirstName. For example, Adams, Zoe comes before Baker, Ann. Leaving out
            // @TrainingScheduleID makes it 0, so only rows stored with schedule 0 are returned.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[TrainingEmployeeTable_SelectByTrainingScheduleID] 

                @TrainingScheduleID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([TrainingEmployeeTable].[TrainingScheduleID] = @TrainingScheduleID)
                Order By [TrainingEmployeeTable].[LastName], [TrainingEmployeeTable].[FirstName]; 

                END;
                ";
            // The timeout is in seconds, so the CREATE may run for 800 seconds before it is
            // cancelled.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery requires an open SQLConnection. CREATE PROCEDURE fails with a
            // SqlException if a procedure of that name already exists.
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingEmployeeTable_CreateUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The procedure takes twelve Original_ parameters but thirteen new values. Notes, a
            // VarChar(Max) column, is written but is not part of the WHERE match. A concurrent
            // edit that touched only Notes is therefore overwritten, while a change to any of the
            // other twelve columns makes the update affect zero rows. The final SELECT rereads the
            // row by @TrainingEmployeeID through the joined base query.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[TrainingEmployeeTable_Update] 

                @TrainingEmployeeID Int, 
                @TrainingScheduleID Int, 
                @Passed Bit, 
                @EmployeeID Int, 
                @EmployeeNumber VarChar(10), 
                @FirstName VarChar(15), 
                @MiddleInitial VarChar(1), 
                @LastName VarChar(20), 
                @JobTitleCode VarChar(30), 
                @WorkPhone VarChar(14), 
                @CellPhone VarChar(14), 
                @EMail VarChar(40), 
                @Notes VarChar(Max), 

                @Original_TrainingEmployeeID Int, 
                @Original_TrainingScheduleID Int, 
                @Original_Passed Bit, 
                @Original_EmployeeID Int, 
                @Original_EmployeeNumber VarChar(10), 
                @Original_FirstName VarChar(15), 
                @Original_MiddleInitial VarChar(1), 
                @Original_LastName VarChar(20), 
                @Original_JobTitleCode VarChar(30), 
                @Original_WorkPhone VarChar(14), 
                @Original_CellPhone VarChar(14), 
                @Original_EMail VarChar(40) 


                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[TrainingEmployeeTable] SET 
                [TrainingScheduleID] = @TrainingScheduleID, 
                [Passed] = @Passed, 
                [EmployeeID] = @EmployeeID, 
                [EmployeeNumber] = @EmployeeNumber, 
                [FirstName] = @FirstName, 
                [MiddleInitial] = @MiddleInitial, 
                [LastName] = @LastName, 
                [JobTitleCode] = @JobTitleCode, 
                [WorkPhone] = @WorkPhone, 
                [CellPhone] = @CellPhone, 
                [EMail] = @EMail, 
                [Notes] = @Notes 
                WHERE 
                (([TrainingEmployeeID] = @Original_TrainingEmployeeID) AND 
                ([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([Passed] = @Original_Passed) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([EmployeeNumber] = @Original_EmployeeNumber) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([JobTitleCode] = @Original_JobTitleCode) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([EMail] = @Original_EMail));



                SELECT " + baseSelectCommand + " WHERE (TrainingEmployeeID = @TrainingEmployeeID); \r\n" + @"

                END;
                ";
            // The value is in seconds and matches the timeout used by every other CREATE in this
            // class.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingEmployeeTable_CreateInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Inserts one attendee with all twelve non-key columns and lets the table assign
            // TrainingEmployeeID. It then returns the new row by matching SCOPE_IDENTITY(), the
            // identity produced in this procedure's scope. Because that SELECT uses the joined
            // base query, a new row whose EmployeeID has no master record is still inserted but is
            // not returned.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[TrainingEmployeeTable_Insert] 

                @TrainingScheduleID Int, 
                @Passed Bit, 
                @EmployeeID Int, 
                @EmployeeNumber VarChar(10), 
                @FirstName VarChar(15), 
                @MiddleInitial VarChar(1), 
                @LastName VarChar(20), 
                @JobTitleCode VarChar(30), 
                @WorkPhone VarChar(14), 
                @CellPhone VarChar(14), 
                @EMail VarChar(40), 
                @Notes VarChar(Max) 



                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 



                INSERT INTO [dbo].[TrainingEmployeeTable] 
                ([TrainingScheduleID], 
                [Passed], 
                [EmployeeID], 
                [EmployeeNumber], 
                [FirstName], 
                [MiddleInitial], 
                [LastName], 
                [JobTitleCode], 
                [WorkPhone], 
                [CellPhone], 
                [EMail], 
                [Notes]) 
                VALUES 
                (@TrainingScheduleID, 
                @Passed, 
                @EmployeeID, 
                @EmployeeNumber, 
                @FirstName, 
                @MiddleInitial, 
                @LastName, 
                @JobTitleCode, 
                @WorkPhone, 
                @CellPhone, 
                @EMail, 
                @Notes);



                SELECT " + baseSelectCommand + " WHERE (TrainingEmployeeID = SCOPE_IDENTITY());\r\n" + @"

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // This runs the CREATE once. Calling it again against the same database raises a
            // SqlException, because the procedure already exists.
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingEmployeeTable_CreateDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Deletes only when the twelve compared columns all equal their Original_ values, with
            // Notes again left out of the match. If any of them has changed since the caller read
            // the row, nothing is deleted. No result set is returned, so the affected-row count is
            // the only signal.
            sqlCommand.CommandText =
            @"


                CREATE PROCEDURE [dbo].[TrainingEmployeeTable_Delete] 

                @Original_TrainingEmployeeID Int, 
                @Original_TrainingScheduleID Int, 
                @Original_Passed Bit, 
                @Original_EmployeeID Int, 
                @Original_EmployeeNumber VarChar(10), 
                @Original_FirstName VarChar(15), 
                @Original_MiddleInitial VarChar(1), 
                @Original_LastName VarChar(20), 
                @Original_JobTitleCode VarChar(30), 
                @Original_WorkPhone VarChar(14), 
                @Original_CellPhone VarChar(14), 
                @Original_EMail VarChar(40) 


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[TrainingEmployeeTable] 
                WHERE 
                (([TrainingEmployeeID] = @Original_TrainingEmployeeID) AND 
                ([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([Passed] = @Original_Passed) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([EmployeeNumber] = @Original_EmployeeNumber) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([JobTitleCode] = @Original_JobTitleCode) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([EMail] = @Original_EMail));


                END;
                ";
            // The CommandTimeout is in seconds, so 800 allows over thirteen minutes for the CREATE
            // to complete.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingEmployeeTable_CreateReportCommands(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Lists attendees for an inclusive range of schedule IDs. The rows are grouped by
            // TrainingScheduleID and sorted by name within each schedule. For example, @FirstCode
            // 10 and @LastCode 12 return schedules 10, 11 and 12 in that order. A reversed range,
            // such as 12 to 10, returns nothing.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[TrainingEmployeeTable_ListByTrainingScheduleID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([TrainingEmployeeTable].[TrainingScheduleID] Between @FirstCode And @LastCode)
                Order By [TrainingEmployeeTable].[TrainingScheduleID], [TrainingEmployeeTable].[LastName], [TrainingEmployeeTable].[FirstName]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // The report procedure is created on the same open connection. A name collision with
            // an existing procedure surfaces here as a SqlException.
            sqlCommand.ExecuteNonQuery();


        }
    }
}
