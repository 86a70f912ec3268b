/*
 * Installs SQL Server stored procedures that search, page through, report on, validate and update
 * rows of dbo.TrainingHistoryTable. The constructor attaches one handler to each creation event
 * the class inherits, and each handler builds a CREATE PROCEDURE batch and runs it at once on the
 * inherited SQLConnection. The handlers share two inherited fields. baseSelectCommand holds a
 * column list plus a FROM clause that the search, update and report procedures splice in, and
 * sqlCommand is replaced with a new command by every handler. The splice reads baseSelectCommand
 * at the moment a handler runs, so the base-select handler must run before those three.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.TrainingTables
{
    public class TrainingHistoryTable : StoredProcedureStandard.StoredProcedures
    {
        public TrainingHistoryTable()
        {
            // Subscribing only records the handlers. No SQL runs here, and none runs until the
            // inherited events are raised.
            CreateBaseSelectCommand += TrainingHistoryTable_CreateBaseSelectCommand;
            CreateSelectCommand += TrainingHistoryTable_CreateSelectCommand;
            CreateUpdateCommand += TrainingHistoryTable_CreateUpdateCommand;
            CreateFirstCommand += TrainingHistoryTable_FirstCommand;
            CreatePreviousCommand += TrainingHistoryTable_PreviousCommand;
            CreateNextCommand += TrainingHistoryTable_NextCommand;
            CreateLastCommand += TrainingHistoryTable_LastCommand;
            CreateTypingCommand += TrainingHistoryTable_TypingCommand;
            CreateValidateCommand += TrainingHistoryTable_ValidateCommand;
            CreateReportCommands += TrainingHistoryTable_CreateReportCommands;
        }

        private void TrainingHistoryTable_CreateBaseSelectCommand(Object sender, EventArgs e)
        {
            // The trailing newlines and spaces matter. The first search procedure appends "Where"
            // with no leading space, and this whitespace is what keeps it apart from the table
            // name.
            baseSelectCommand = @"

                 [TrainingHistoryTable].[TrainingHistoryID]
                , [TrainingHistoryTable].[TrainingScheduleID]
                , [TrainingHistoryTable].[StartDateTime]
                , [TrainingHistoryTable].[EndDateTime]
                , [TrainingHistoryTable].[LocationCode]
                , [TrainingHistoryTable].[LocationDescription]
                , [TrainingHistoryTable].[TrainingClassCode]
                , [TrainingHistoryTable].[LeaderIsEmployee]
                , [TrainingHistoryTable].[LeaderLastName]
                , [TrainingHistoryTable].[LeaderFirstName]
                , [TrainingHistoryTable].[LeaderTitle]
                , [TrainingHistoryTable].[LeaderPhone]
                , [TrainingHistoryTable].[LeaderCell]
                , [TrainingHistoryTable].[ClassNotes]
                , [TrainingHistoryTable].[Passed]
                , [TrainingHistoryTable].[EmployeeID]
                , [TrainingHistoryTable].[EmployeeNumber]
                , [TrainingHistoryTable].[FirstName]
                , [TrainingHistoryTable].[MiddleInitial]
                , [TrainingHistoryTable].[LastName]
                , [TrainingHistoryTable].[JobTitleCode]
                , [TrainingHistoryTable].[EmployeeNotes]
                  FROM [dbo].[TrainingHistoryTable] 


                ";
        }

        /// <summary>
        /// Creates eight search procedures, one per SqlCommand. CREATE PROCEDURE has to be the only
        /// statement in its batch, so they cannot share one command. If a procedure of the same
        /// name already exists, SQL Server rejects the CREATE and ExecuteNonQuery throws, and the
        /// procedures after it in this method are then not created.
        /// </summary>
        private void TrainingHistoryTable_CreateSelectCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Seek-style search. It returns up to @MaxRecords rows whose schedule ID is at or
            // after @Code. The string default '100' is converted to int. For example, with IDs 3,
            // 5 and 8 and @Code 4, it returns the rows for 5 and 8, sorted within each ID by last
            // name and then first name.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByTrainingScheduleID] 

                @Code Int, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([TrainingHistoryTable].[TrainingScheduleID] >= @Code)  
                Order By [TrainingHistoryTable].[TrainingScheduleID] 
                , [TrainingHistoryTable].[LastName] 
                , [TrainingHistoryTable].[FirstName]; 

                END;
                ";

            // The timeout is in seconds and covers only the CREATE statement, not later calls to
            // the procedure.
            sqlCommand.CommandTimeout = 800;
            // Executing only stores the procedure definition and reads no rows. The connection
            // must already be open, or ExecuteNonQuery throws.
            sqlCommand.ExecuteNonQuery();


            // Same seek pattern keyed on StartDateTime. Rows starting at or after the given moment
            // come back in time order, with TrainingHistoryID breaking ties.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByStartDateTime] 

                @StartDateTime DateTime, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([TrainingHistoryTable].[StartDateTime] >= @StartDateTime)  
                Order By [TrainingHistoryTable].[StartDateTime] 
                , [TrainingHistoryTable].[TrainingHistoryID]
                , [TrainingHistoryTable].[LastName]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Seek on LocationCode. The comparison is on text, so 'B' returns codes from 'B'
            // upward, such as 'B1' and 'C', but not 'A9'.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingHistoryTable].[LocationCode] >= @Code) 
                Order By [TrainingHistoryTable].[LocationCode]
                , [TrainingHistoryTable].[TrainingHistoryID]
                , [TrainingHistoryTable].[LastName]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Pattern match on LocationCode. The caller supplies any wildcards: 'NO%' matches
            // every code beginning with NO, while a value with no % or _ matches only that exact
            // code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectLikeByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingHistoryTable].[LocationCode] Like @Code) 
                Order By [TrainingHistoryTable].[LocationCode]
                , [TrainingHistoryTable].[TrainingHistoryID]
                , [TrainingHistoryTable].[LastName]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Despite the name, only LeaderLastName is compared. The first name is used only for
            // ordering. The VarChar(20) parameter has the same size as the LeaderLastName
            // parameter of the update procedure.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByLeaderName] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingHistoryTable].[LeaderLastName] >= @Code)  
                Order By [TrainingHistoryTable].[LeaderLastName]
                , [TrainingHistoryTable].[LeaderFirstName]
                , [TrainingHistoryTable].[TrainingScheduleID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Pattern form of the leader search. It filters on the leader's last name and orders
            // by last name, first name and then schedule ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectLikeByLeaderName] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingHistoryTable].[LeaderLastName] Like @Code) 
                Order By [TrainingHistoryTable].[LeaderLastName]
                , [TrainingHistoryTable].[LeaderFirstName]
                , [TrainingHistoryTable].[TrainingScheduleID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Seek on the trainee's LastName. Equal last names are ordered by first name and then
            // schedule ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectFindFirstByEmployeeName] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingHistoryTable].[LastName] >= @Code)  
                Order By [TrainingHistoryTable].[LastName]
                , [TrainingHistoryTable].[FirstName]
                , [TrainingHistoryTable].[TrainingScheduleID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Pattern form of the trainee search. It takes the same wildcard rules as the location
            // pattern search.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_SelectLikeByEmployeeName] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingHistoryTable].[LastName] Like @Code) 
                Order By [TrainingHistoryTable].[LastName]
                , [TrainingHistoryTable].[FirstName]
                , [TrainingHistoryTable].[TrainingScheduleID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        private void TrainingHistoryTable_CreateUpdateCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The WHERE clause compares every original value except ClassNotes, EmployeeNotes and
            // EmployeeID. If another writer has changed any compared column since the caller read
            // the row, no row matches and nothing is updated. TrainingHistoryID and EmployeeID are
            // never assigned, and the trailing SELECT, which has no TOP, returns the row as it
            // stands after the UPDATE.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_Update] 

                @TrainingHistoryID Int,  
                @TrainingScheduleID Int,  
                @StartDateTime DateTime,  
                @EndDateTime DateTime,  
                @LocationCode VarChar(30),  
                @LocationDescription VarChar(80),  
                @TrainingClassCode VarChar(30),  
                @LeaderIsEmployee Bit,  
                @LeaderLastName VarChar(20),  
                @LeaderFirstName VarChar(15),  
                @LeaderTitle VarChar(30),  
                @LeaderPhone VarChar(14),  
                @LeaderCell VarChar(14),  
                @ClassNotes VarChar(Max),  
                @Passed Bit,  
                @EmployeeNumber VarChar(10),  
                @FirstName VarChar(15),  
                @MiddleInitial VarChar(1),  
                @LastName VarChar(20),  
                @JobTitleCode VarChar(30),  
                @EmployeeNotes VarChar(Max),  


                @Original_TrainingHistoryID Int,  
                @Original_TrainingScheduleID Int,  
                @Original_StartDateTime DateTime,  
                @Original_EndDateTime DateTime,  
                @Original_LocationCode VarChar(30),  
                @Original_LocationDescription VarChar(80),  
                @Original_TrainingClassCode VarChar(30),  
                @Original_LeaderIsEmployee Bit,  
                @Original_LeaderLastName VarChar(20),  
                @Original_LeaderFirstName VarChar(15),  
                @Original_LeaderTitle VarChar(30),  
                @Original_LeaderPhone VarChar(14),  
                @Original_LeaderCell VarChar(14),  
                @Original_Passed Bit,  
                @Original_EmployeeNumber VarChar(10),  
                @Original_FirstName VarChar(15),  
                @Original_MiddleInitial VarChar(1),  
                @Original_LastName VarChar(20),  
                @Original_JobTitleCode VarChar(30)  
  







                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[TrainingHistoryTable] 
                SET 
                [TrainingScheduleID] = @TrainingScheduleID, 
                [StartDateTime] = @StartDateTime, 
                [EndDateTime] = @EndDateTime, 
                [LocationCode] = @LocationCode, 
                [LocationDescription] = @LocationDescription, 
                [TrainingClassCode] = @TrainingClassCode, 
                [LeaderIsEmployee] = @LeaderIsEmployee, 
                [LeaderLastName] = @LeaderLastName, 
                [LeaderFirstName] = @LeaderFirstName, 
                [LeaderTitle] = @LeaderTitle, 
                [LeaderPhone] = @LeaderPhone, 
                [LeaderCell] = @LeaderCell, 
                [ClassNotes] = @ClassNotes, 
                [Passed] = @Passed, 
                [EmployeeNumber] = @EmployeeNumber, 
                [FirstName] = @FirstName, 
                [MiddleInitial] = @MiddleInitial, 
                [LastName] = @LastName, 
                [JobTitleCode] = @JobTitleCode, 
                [EmployeeNotes] = @EmployeeNotes 
                WHERE 
                (([TrainingHistoryID] = @Original_TrainingHistoryID) AND 
                ([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([StartDateTime] = @Original_StartDateTime) AND 
                ([EndDateTime] = @Original_EndDateTime) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([TrainingClassCode] = @Original_TrainingClassCode) AND 
                ([LeaderIsEmployee] = @Original_LeaderIsEmployee) AND 
                ([LeaderLastName] = @Original_LeaderLastName) AND 
                ([LeaderFirstName] = @Original_LeaderFirstName) AND 
                ([LeaderTitle] = @Original_LeaderTitle) AND 
                ([LeaderPhone] = @Original_LeaderPhone) AND 
                ([LeaderCell] = @Original_LeaderCell) AND 
                ([Passed] = @Original_Passed) AND 
                ([EmployeeNumber] = @Original_EmployeeNumber) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([MiddleInitial] = @Original_MiddleInitial) AND 
                ([LastName] = @Original_LastName) AND 
                ([JobTitleCode] = @Original_JobTitleCode));



                SELECT " + baseSelectCommand + @" WHERE (TrainingHistoryID = @TrainingHistoryID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        private void TrainingHistoryTable_CreateReportCommands(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE TrainingHistoryTable_Report
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([TrainingHistoryTable].[TrainingScheduleID] Between @FirstCode AND @LastCode) 
                Order By [TrainingHistoryTable].[TrainingScheduleID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Creates the first-record procedure. It returns the smallest TrainingScheduleID in the
        /// table, repeated in two result columns, and returns no row when the table is empty.
        /// Distinct collapses the many history rows that share one schedule ID.
        /// </summary>
        private void TrainingHistoryTable_FirstCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Distinct Top 1 
                [TrainingHistoryTable].[TrainingScheduleID], 
                [TrainingHistoryTable].[TrainingScheduleID] 
                From [dbo].[TrainingHistoryTable] 
                Order By [TrainingHistoryTable].[TrainingScheduleID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        private void TrainingHistoryTable_PreviousCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Distinct Top 1 
                [TrainingHistoryTable].[TrainingScheduleID], 
                [TrainingHistoryTable].[TrainingScheduleID] 
                From [dbo].[TrainingHistoryTable] 
                Where ([TrainingHistoryTable].[TrainingScheduleID] < @Code) 
                Order By [TrainingHistoryTable].[TrainingScheduleID] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Mirror of the previous-record procedure. With IDs 3, 7 and 9, '7' returns 9, and '9'
        /// returns no row. Because the comparison is numeric, '10' ranks after '9'.
        /// </summary>
        private void TrainingHistoryTable_NextCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Distinct Top 1 
                [TrainingHistoryTable].[TrainingScheduleID], 
                [TrainingHistoryTable].[TrainingScheduleID] 
                From [dbo].[TrainingHistoryTable] 
                Where ([TrainingHistoryTable].[TrainingScheduleID]  > @Code) 
                Order By [TrainingHistoryTable].[TrainingScheduleID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Creates the last-record procedure. It returns the largest TrainingScheduleID in both
        /// columns, or no row for an empty table.
        /// </summary>
        private void TrainingHistoryTable_LastCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Distinct Top 1 
                [TrainingHistoryTable].[TrainingScheduleID], 
                [TrainingHistoryTable].[TrainingScheduleID] 
                From [dbo].[TrainingHistoryTable] 
                Order By [TrainingHistoryTable].[TrainingScheduleID] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Creates the typing-lookup procedure. LIKE works on text, so the int ID is converted to
        /// characters before matching, while the sort stays numeric. For example, '12%' matches 12,
        /// 120 and 1234, and 12 is returned because it is smallest.
        /// </summary>
        private void TrainingHistoryTable_TypingCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Distinct Top 1 
                [TrainingHistoryTable].[TrainingScheduleID], 
                [TrainingHistoryTable].[TrainingScheduleID] 
                From [dbo].[TrainingHistoryTable] 
                Where ([TrainingHistoryTable].[TrainingScheduleID] Like @Code) 
                Order By [TrainingHistoryTable].[TrainingScheduleID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        private void TrainingHistoryTable_ValidateCommand(Object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingHistoryTable_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Distinct Top 1 
                [TrainingHistoryTable].[TrainingScheduleID], 
                [TrainingHistoryTable].[TrainingScheduleID] 
                From [dbo].[TrainingHistoryTable] 
                Where ([TrainingHistoryTable].[TrainingScheduleID] = @Code) 
                Order By [TrainingHistoryTable].[TrainingScheduleID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

    }
}
