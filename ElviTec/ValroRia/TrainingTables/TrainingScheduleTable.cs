/*
 * Builds and installs the SQL Server stored procedures that read, page through, change, report on
 * and archive rows of TrainingScheduleTable. The constructor wires one handler to each creation
 * event of the StoredProcedures base class. Each handler then runs a CREATE PROCEDURE statement
 * through a fresh SqlCommand on the shared SQLConnection. The base-select handler fills the shared
 * baseSelectCommand field with a column list and joins. The select, update and insert handlers
 * splice that field into their procedure text at the moment they run, so it must be filled before
 * they are raised.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.TrainingTables 
{
    /// <summary>
    /// Holds no state of its own. It writes the inherited baseSelectCommand and sqlCommand fields
    /// and uses the inherited SQLConnection, and the base class decides when each creation event is
    /// raised.
    /// </summary>
    public class TrainingScheduleTable : ValroRia.StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Only subscribes handlers and runs no SQL. Nothing is created until the base class raises
        /// the matching events.
        /// </summary>
        public TrainingScheduleTable()
        {
            // Subscribes the five handlers that create the base select text and the find, update,
            // insert and delete procedures. The base-select handler must run before the others
            // that use baseSelectCommand, or those procedures are built from whatever text the
            // field held at that moment.
            CreateBaseSelectCommand += new System.EventHandler(TrainingScheduleTable_CreateBaseSelectCommand);
            CreateSelectCommand += new System.EventHandler(TrainingScheduleTable_CreateSelectCommand);
            CreateUpdateCommand += new System.EventHandler(TrainingScheduleTable_CreateUpdateCommand);
            CreateInsertCommand += new System.EventHandler(TrainingScheduleTable_CreateInsertCommand);
            CreateDeleteCommand += new System.EventHandler(TrainingScheduleTable_CreateDeleteCommand);

            // Subscribes the navigation and lookup handlers. Each of these returns only
            // TrainingScheduleID, so none of them depends on baseSelectCommand.
            CreateFirstCommand += new System.EventHandler(TrainingScheduleTable_FirstCommand);
            CreatePreviousCommand += new System.EventHandler(TrainingScheduleTable_PreviousCommand);
            CreateNextCommand += new System.EventHandler(TrainingScheduleTable_NextCommand);
            CreateLastCommand += new System.EventHandler(TrainingScheduleTable_LastCommand);
            CreateTypingCommand += new System.EventHandler(TrainingScheduleTable_TypingCommand);
            CreateValidateCommand += new System.EventHandler(TrainingScheduleTable_ValidateCommand);

            // Subscribes the report and the history procedure handlers. Both write their own full
            // SELECT and do not use the shared base text.
            CreateReportCommands += new System.EventHandler(TrainingScheduleTable_CreateReportCommands);
            CreateSpecialCommands += new System.EventHandler(TrainingScheduleTable_CreateSpecialCommands);
        }
        #region --- create base select command ---

        /// <summary>
        /// Creates no database object and only stores text in the inherited field. Callers read
        /// that field later when they concatenate it.
        /// </summary>
        private void TrainingScheduleTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {

            // The text has no SELECT keyword and no WHERE clause. Callers add "SELECT" or "SELECT
            // Top(@MaxRecords)" in front and a WHERE or ORDER BY after. The trailing whitespace
            // keeps an appended "Where" from running into the last join. Because all three joins
            // are INNER, a schedule row is left out of every result built on this text when its
            // LocationID, EmployeeID or TrainingClassID has no matching row in the joined table.
            // TrainingClassCode is the only column taken from a joined table.
            baseSelectCommand = @"

                [TrainingScheduleTable].[TrainingScheduleID]
                , [TrainingScheduleTable].[StartDateTime]
                , [TrainingScheduleTable].[EndDateTime]
                , [TrainingScheduleTable].[ClassStatus]
                , [TrainingScheduleTable].[LocationID]
                , [TrainingScheduleTable].[LocationCode]
                , [TrainingScheduleTable].[LocationDescription]
                , [TrainingScheduleTable].[TrainingClassID]
                , [TrainingScheduleTable].[LeaderIsEmployee]
                , [TrainingScheduleTable].[EmployeeID]
                , [TrainingScheduleTable].[LeaderLastName]
                , [TrainingScheduleTable].[LeaderFirstName]
                , [TrainingScheduleTable].[LeaderTitle]
                , [TrainingScheduleTable].[LeaderPhone]
                , [TrainingScheduleTable].[LeaderCell]
                , [TrainingScheduleTable].[Notes]
                , [TrainingClassCodeTable].[TrainingClassCode] 
                FROM [dbo].[TrainingScheduleTable]  

                INNER JOIN [dbo].[LocationCodeTable] ON 
                [TrainingScheduleTable].[LocationID] = [LocationCodeTable].[LocationID] 

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [TrainingScheduleTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                INNER JOIN [dbo].[TrainingClassCodeTable] ON 
                [TrainingScheduleTable].[TrainingClassID] = [TrainingClassCodeTable].[TrainingClassID] 

                ";
        }

        #endregion
        #region --- create select command ---

        private void TrainingScheduleTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // A new SqlCommand is assigned for each procedure so that no text or setting carries
            // over from the previous statement. The connection must already be open, or
            // ExecuteNonQuery throws.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // ">=" returns the requested ID and the rows after it, not only an exact match. For
            // example, @TrainingScheduleID 40 with the default cap gives IDs 40, 41 and so on, up
            // to 100 rows. With the default 0, it starts from the lowest ID. The string default
            // '100' for @MaxRecords is converted to the int 100.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByTrainingScheduleID] 

                @TrainingScheduleID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([TrainingScheduleTable].[TrainingScheduleID] >= @TrainingScheduleID) 
                Order By [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            // CommandTimeout is in seconds, so the CREATE may run up to 800 seconds before the
            // client gives up.
            sqlCommand.CommandTimeout = 800;
            // CREATE PROCEDURE raises an error when a procedure with this name already exists. In
            // that case, this call throws a SqlException.
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @StartDateTime has no default, so every caller must pass it. Rows are ordered by
            // start time and then by ID, so two classes starting at the same moment come back in
            // ID order.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByStartDateTime] 

                @StartDateTime DateTime, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([TrainingScheduleTable].[StartDateTime] >= @StartDateTime)  
                Order By [TrainingScheduleTable].[StartDateTime], [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The filter compares the code from the joined LocationCodeTable, while the sort uses
            // the LocationCode column copied onto the schedule row. @Code is VarChar(30), the same
            // length as the stored code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] >= @Code) 
                Order By [TrainingScheduleTable].[LocationCode], [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LIKE with no wildcard in @Code acts as an exact match, so the caller supplies any %
            // or _. For example, 'BLD%' matches every location code starting with BLD.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_SelectLikeByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Like @Code) 
                Order By [TrainingScheduleTable].[LocationCode], [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Searches on LeaderLastName only, although the procedure is named for an employee
            // name. LeaderFirstName serves only as a tie-breaker in the sort. @Code is
            // VarChar(20), matching the width of LeaderLastName.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_SelectFindFirstByEmployeeName] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingScheduleTable].[LeaderLastName] >= @Code)  
                Order By [TrainingScheduleTable].[LeaderLastName], [TrainingScheduleTable].[LeaderFirstName], [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Pattern form of the last-name search. For example, @Code 'SMI%' matches 'Smith' and
            // 'Smithers', sorted by last name, then first name, then ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_SelectLikeByEmployeeName] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingScheduleTable].[LeaderLastName] Like @Code) 
                Order By [TrainingScheduleTable].[LeaderLastName], [TrainingScheduleTable].[LeaderFirstName], [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        #endregion
        #region --- create update command ---

        /// <summary>
        /// Creates the update procedure, which uses optimistic concurrency. The row is changed only
        /// when every listed column still equals the value the caller first read. The procedure
        /// then returns the row as it now stands.
        /// </summary>
        private void TrainingScheduleTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The SET list covers every column except the key, but Notes has no @Original_
            // parameter, so a change to Notes made by someone else does not block this update. If
            // any compared column changed since it was read, zero rows are updated and the final
            // SELECT returns the current stored values. Under the default ANSI null handling, a
            // column holding NULL never equals its original value, so such a row is not updated.
            // The final SELECT uses the new @TrainingScheduleID, so for an unchanged key it
            // returns the same row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_Update] 

                @TrainingScheduleID Int, 
                @StartDateTime DateTime, 
                @EndDateTime DateTime, 
                @ClassStatus VarChar(10), 
                @LocationID Int, 
                @LocationCode VarChar(30), 
                @LocationDescription VarChar(80), 
                @TrainingClassID Int, 
                @LeaderIsEmployee Bit, 
                @EmployeeID Int, 
                @LeaderLastName VarChar(20), 
                @LeaderFirstName VarChar(15), 
                @LeaderTitle VarChar(30), 
                @LeaderPhone VarChar(14), 
                @LeaderCell VarChar(14), 
                @Notes VarChar(Max), 


                @Original_TrainingScheduleID Int, 
                @Original_StartDateTime DateTime, 
                @Original_EndDateTime DateTime, 
                @Original_ClassStatus VarChar(10), 
                @Original_LocationID Int, 
                @Original_LocationCode VarChar(30), 
                @Original_LocationDescription VarChar(80), 
                @Original_TrainingClassID Int, 
                @Original_LeaderIsEmployee Bit, 
                @Original_EmployeeID Int, 
                @Original_LeaderLastName VarChar(20), 
                @Original_LeaderFirstName VarChar(15), 
                @Original_LeaderTitle VarChar(30), 
                @Original_LeaderPhone VarChar(14), 
                @Original_LeaderCell VarChar(14) 




                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[TrainingScheduleTable] 
                SET 
                [StartDateTime] = @StartDateTime, 
                [EndDateTime] = @EndDateTime, 
                [ClassStatus] = @ClassStatus, 
                [LocationID] = @LocationID, 
                [LocationCode] = @LocationCode, 
                [LocationDescription] = @LocationDescription, 
                [TrainingClassID] = @TrainingClassID, 
                [LeaderIsEmployee] = @LeaderIsEmployee, 
                [EmployeeID] = @EmployeeID, 
                [LeaderLastName] = @LeaderLastName, 
                [LeaderFirstName] = @LeaderFirstName, 
                [LeaderTitle] = @LeaderTitle, 
                [LeaderPhone] = @LeaderPhone, 
                [LeaderCell] = @LeaderCell, 
                [Notes] = @Notes 
                WHERE 
                (([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([StartDateTime] = @Original_StartDateTime) AND 
                ([EndDateTime] = @Original_EndDateTime) AND 
                ([ClassStatus] = @Original_ClassStatus) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([TrainingClassID] = @Original_TrainingClassID) AND 
                ([LeaderIsEmployee] = @Original_LeaderIsEmployee) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([LeaderLastName] = @Original_LeaderLastName) AND 
                ([LeaderFirstName] = @Original_LeaderFirstName) AND 
                ([LeaderTitle] = @Original_LeaderTitle) AND 
                ([LeaderPhone] = @Original_LeaderPhone) AND 
                ([LeaderCell] = @Original_LeaderCell));

                SELECT " + baseSelectCommand + @" WHERE (TrainingScheduleID = @TrainingScheduleID); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        #endregion
        #region --- create insert command ---

        /// <summary>
        /// Creates the insert procedure. It adds one schedule row and returns it with the same
        /// columns and joins as the search procedures.
        /// </summary>
        private void TrainingScheduleTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // TrainingScheduleID is not inserted, so the final SELECT finds the new row by
            // matching it to SCOPE_IDENTITY(), the identity value generated by this insert in this
            // scope. Because the returned row goes through the INNER joins, nothing is returned if
            // the new row's LocationID, EmployeeID or TrainingClassID has no match, even though
            // the insert itself succeeded.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_Insert] 

                @StartDateTime DateTime, 
                @EndDateTime DateTime, 
                @ClassStatus VarChar(10), 
                @LocationID Int, 
                @LocationCode VarChar(30), 
                @LocationDescription VarChar(80), 
                @TrainingClassID Int, 
                @LeaderIsEmployee Bit, 
                @EmployeeID Int, 
                @LeaderLastName VarChar(20), 
                @LeaderFirstName VarChar(15), 
                @LeaderTitle VarChar(30), 
                @LeaderPhone VarChar(14), 
                @LeaderCell VarChar(14), 
                @Notes VarChar(Max) 


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[TrainingScheduleTable] 
                ([StartDateTime], 
                [EndDateTime], 
                [ClassStatus], 
                [LocationID], 
                [LocationCode], 
                [LocationDescription], 
                [TrainingClassID], 
                [LeaderIsEmployee], 
                [EmployeeID], 
                [LeaderLastName], 
                [LeaderFirstName], 
                [LeaderTitle], 
                [LeaderPhone], 
                [LeaderCell], 
                [Notes]) 
                VALUES 
                (@StartDateTime, 
                @EndDateTime, 
                @ClassStatus, 
                @LocationID, 
                @LocationCode, 
                @LocationDescription, 
                @TrainingClassID, 
                @LeaderIsEmployee, 
                @EmployeeID, 
                @LeaderLastName, 
                @LeaderFirstName, 
                @LeaderTitle, 
                @LeaderPhone, 
                @LeaderCell, 
                @Notes);


                SELECT " + baseSelectCommand + @" WHERE (TrainingScheduleID = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        #endregion
        #region --- create delete command ---

        /// <summary>
        /// Creates the delete procedure, which follows the same all-original-values check as the
        /// update procedure.
        /// </summary>
        private void TrainingScheduleTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The row is removed only when the key and all fourteen other compared columns still
            // hold the values the caller read. Notes is not compared. If another user changed any
            // compared column, zero rows are deleted, and the procedure returns no result set to
            // signal this.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[TrainingScheduleTable_Delete] 

                @Original_TrainingScheduleID Int, 
                @Original_StartDateTime DateTime, 
                @Original_EndDateTime DateTime, 
                @Original_ClassStatus VarChar(10), 
                @Original_LocationID Int, 
                @Original_LocationCode VarChar(30), 
                @Original_LocationDescription VarChar(80), 
                @Original_TrainingClassID Int, 
                @Original_LeaderIsEmployee Bit, 
                @Original_EmployeeID Int, 
                @Original_LeaderLastName VarChar(20), 
                @Original_LeaderFirstName VarChar(15), 
                @Original_LeaderTitle VarChar(30), 
                @Original_LeaderPhone VarChar(14), 
                @Original_LeaderCell VarChar(14) 
 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[TrainingScheduleTable] 
                WHERE 
                (([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([StartDateTime] = @Original_StartDateTime) AND 
                ([EndDateTime] = @Original_EndDateTime) AND 
                ([ClassStatus] = @Original_ClassStatus) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([TrainingClassID] = @Original_TrainingClassID) AND 
                ([LeaderIsEmployee] = @Original_LeaderIsEmployee) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([LeaderLastName] = @Original_LeaderLastName) AND 
                ([LeaderFirstName] = @Original_LeaderFirstName) AND 
                ([LeaderTitle] = @Original_LeaderTitle) AND 
                ([LeaderPhone] = @Original_LeaderPhone) AND 
                ([LeaderCell] = @Original_LeaderCell));

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }
        #endregion

        #region --- special commands ---

        /// <summary>
        /// Creates the report procedure. It returns one row per employee enrolled in each schedule
        /// inside an ID range, with the schedule columns repeated on every employee row.
        /// </summary>
        private void TrainingScheduleTable_CreateReportCommands(object sender, EventArgs e)
        {

            // The INNER JOIN to TrainingEmployeeTable means a schedule with no enrolled employees
            // does not appear in the report at all. The result carries two columns named Notes,
            // one from the schedule and one from the employee row, so a reader that looks up
            // columns by name must tell them apart by position.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN includes both ends. @FirstCode 5 and @LastCode 7 return schedules 5, 6 and 7.
            // If @FirstCode is greater than @LastCode, no rows are returned.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE TrainingScheduleTable_Report
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                SELECT [TrainingScheduleTable].[TrainingScheduleID]
                , [TrainingScheduleTable].[StartDateTime]
                , [TrainingScheduleTable].[EndDateTime]
                , [TrainingScheduleTable].[ClassStatus]
                , [TrainingScheduleTable].[LocationID]
                , [TrainingScheduleTable].[LocationCode]
                , [TrainingScheduleTable].[LocationDescription]
                , [TrainingScheduleTable].[TrainingClassID]
                , [TrainingScheduleTable].[LeaderIsEmployee]
                , [TrainingScheduleTable].[EmployeeID]
                , [TrainingScheduleTable].[LeaderLastName]
                , [TrainingScheduleTable].[LeaderFirstName]
                , [TrainingScheduleTable].[LeaderTitle]
                , [TrainingScheduleTable].[LeaderPhone]
                , [TrainingScheduleTable].[LeaderCell]
                , [TrainingScheduleTable].[Notes]
                , [TrainingClassCodeTable].[TrainingClassCode] 
                , [TrainingEmployeeTable].[Passed]
                , [TrainingEmployeeTable].[EmployeeNumber]
                , [TrainingEmployeeTable].[FirstName]
                , [TrainingEmployeeTable].[MiddleInitial]
                , [TrainingEmployeeTable].[LastName]
                , [TrainingEmployeeTable].[JobTitleCode]
                , [TrainingEmployeeTable].[WorkPhone]
                , [TrainingEmployeeTable].[CellPhone]
                , [TrainingEmployeeTable].[EMail]
                , [TrainingEmployeeTable].[Notes]


                FROM [dbo].[TrainingScheduleTable]  


                INNER JOIN [dbo].[TrainingEmployeeTable] ON 
                [TrainingScheduleTable].[TrainingScheduleID] = [TrainingEmployeeTable].[TrainingScheduleID] 

                INNER JOIN [dbo].[LocationCodeTable] ON 
                [TrainingScheduleTable].[LocationID] = [LocationCodeTable].[LocationID] 

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [TrainingScheduleTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                INNER JOIN [dbo].[TrainingClassCodeTable] ON 
                [TrainingScheduleTable].[TrainingClassID] = [TrainingClassCodeTable].[TrainingClassID] 

                Where ([TrainingScheduleTable].[TrainingScheduleID] Between @FirstCode AND @LastCode) 
                Order By [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the history procedure, which archives a class and then clears its enrollment
        /// data. It does not delete the TrainingScheduleTable row itself.
        /// </summary>
        private void TrainingScheduleTable_CreateSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The order of statements matters. The INSERT reads TrainingEmployeeTable, so it must
            // run before that table's rows are deleted, or nothing would be copied. One history
            // row is written per enrolled employee. A schedule with no employees, or with no
            // matching class code, adds no history but still has its PDF and employee rows
            // deleted. The default @TrainingScheduleID of 0 targets ID 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_CreateHistory] 

                @TrainingScheduleID int = 0


                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[TrainingHistoryTable]
                    ([TrainingScheduleID]
                    ,[StartDateTime]
                    ,[EndDateTime]
                    ,[LocationCode]
                    ,[LocationDescription]
                    ,[TrainingClassCode]
                    ,[LeaderIsEmployee]
                    ,[LeaderLastName]
                    ,[LeaderFirstName]
                    ,[LeaderTitle]
                    ,[LeaderPhone]
                    ,[LeaderCell]
                    ,[ClassNotes]
                    ,[Passed]
                    ,[EmployeeID]
                    ,[EmployeeNumber]
                    ,[FirstName]
                    ,[MiddleInitial]
                    ,[LastName]
                    ,[JobTitleCode]
                    ,[EmployeeNotes])
                    (
                    SELECT  [TrainingScheduleTable].[TrainingScheduleID]
                    , [TrainingScheduleTable].[StartDateTime]
                    , [TrainingScheduleTable].[EndDateTime]
                    , [TrainingScheduleTable].[LocationCode]
                    , [TrainingScheduleTable].[LocationDescription]
                    , [TrainingClassCodeTable].[TrainingClassCode]
                    , [TrainingScheduleTable].[LeaderIsEmployee]
                    , [TrainingScheduleTable].[LeaderLastName]
                    , [TrainingScheduleTable].[LeaderFirstName]
                    , [TrainingScheduleTable].[LeaderTitle]
                    , [TrainingScheduleTable].[LeaderPhone]
                    , [TrainingScheduleTable].[LeaderCell]
                    , [TrainingScheduleTable].[Notes] AS ClassNotes
                    , [TrainingEmployeeTable].[Passed]
                    , [TrainingEmployeeTable].[EmployeeID]
                    , [TrainingEmployeeTable].[EmployeeNumber]
                    , [TrainingEmployeeTable].[FirstName]
                    , [TrainingEmployeeTable].[MiddleInitial]
                    , [TrainingEmployeeTable].[LastName]
                    , [TrainingEmployeeTable].[JobTitleCode]
                    , [TrainingEmployeeTable].[Notes] AS EmployeeNotes
                    FROM [dbo].[TrainingScheduleTable]


                    INNER JOIN  [TrainingEmployeeTable] ON 
                    [TrainingScheduleTable].[TrainingScheduleID] = [TrainingEmployeeTable].[TrainingScheduleID]

                    INNER JOIN  [TrainingClassCodeTable] ON 
                    [TrainingScheduleTable].[TrainingClassID] = [TrainingClassCodeTable].[TrainingClassID]


                    Where ([TrainingScheduleTable].[TrainingScheduleID] = @TrainingScheduleID) 

                    );


                    Delete From [dbo].[TrainingPDFTable]
                    Where [TrainingPDFTable].[TrainingScheduleID] = @TrainingScheduleID;

                    Delete From [dbo].[TrainingEmployeeTable]
                    Where [TrainingEmployeeTable].[TrainingScheduleID] = @TrainingScheduleID;


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // After this call, the procedure exists but nothing has run. Archiving happens only
            // when a caller executes TrainingScheduleTable_CreateHistory with an ID.
            sqlCommand.ExecuteNonQuery();

        }
        # endregion


        #region --- create first, next, previous, last, typing commands ---

        /// <summary>
        /// Creates the procedure that finds the lowest ID. On an empty table, it returns no row.
        /// </summary>
        private void TrainingScheduleTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The ID is selected twice, so the single result row has two columns holding the same
            // value.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingScheduleTable].[TrainingScheduleID], 
                [TrainingScheduleTable].[TrainingScheduleID] 
                From [dbo].[TrainingScheduleTable] 
                Order By [TrainingScheduleTable].[TrainingScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the procedure that steps back one record. It returns the largest ID below the
        /// given one, for example 15 leads to 14, or to 12 if 13 and 14 are gone.
        /// </summary>
        private void TrainingScheduleTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @Code is varchar, but comparing it with the int ID converts it to int, so text that
            // is not a whole number makes the procedure fail with a conversion error. At the
            // lowest ID, no row is returned.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingScheduleTable].[TrainingScheduleID], 
                [TrainingScheduleTable].[TrainingScheduleID] 
                From [dbo].[TrainingScheduleTable] 
                Where ([TrainingScheduleTable].[TrainingScheduleID] < @Code) 
                Order By [TrainingScheduleTable].[TrainingScheduleID] DESC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingScheduleTable].[TrainingScheduleID], 
                [TrainingScheduleTable].[TrainingScheduleID] 
                From [dbo].[TrainingScheduleTable] 
                Where ([TrainingScheduleTable].[TrainingScheduleID]  > @Code) 
                Order By [TrainingScheduleTable].[TrainingScheduleID] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the procedure that finds the highest ID, returned in two identical columns. On
        /// an empty table, it returns no row.
        /// </summary>
        private void TrainingScheduleTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingScheduleTable].[TrainingScheduleID], 
                [TrainingScheduleTable].[TrainingScheduleID] 
                From [dbo].[TrainingScheduleTable] 
                Order By [TrainingScheduleTable].[TrainingScheduleID] DESC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the lookup used while typing, which returns the lowest ID whose digits match a
        /// pattern.
        /// </summary>
        private void TrainingScheduleTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LIKE works on text, so the int ID is converted to characters before matching. For
            // example, @Code '12%' matches 12, 120 and 1234, and the lowest of these, 12, is
            // returned. Without a wildcard, only an exact ID matches.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [TrainingScheduleTable].[TrainingScheduleID], 
                [TrainingScheduleTable].[TrainingScheduleID] 
                From [dbo].[TrainingScheduleTable] 
                Where ([TrainingScheduleTable].[TrainingScheduleID] Like @Code) 
                Order By [TrainingScheduleTable].[TrainingScheduleID] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void TrainingScheduleTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @Code is converted to int for the equality test, so '007' finds ID 7, and
            // non-numeric text fails with a conversion error. Because IDs are compared exactly,
            // Top 1 and the ORDER BY change nothing when IDs are unique.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingScheduleTable_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingScheduleTable].[TrainingScheduleID], 
                [TrainingScheduleTable].[TrainingScheduleID] 
                From [dbo].[TrainingScheduleTable] 
                Where ([TrainingScheduleTable].[TrainingScheduleID] = @Code) 
                Order By [TrainingScheduleTable].[TrainingScheduleID] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        
        #endregion
    }

}
