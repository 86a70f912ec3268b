/*
 * Installs the SQL Server stored procedures behind the inspection schedule table by running one
 * CREATE PROCEDURE statement per procedure over the inherited connection. The constructor
 * subscribes a handler to each creation event inherited from StoredProcedures, and each handler
 * builds its text in the shared sqlCommand field and runs it at once. The base-select handler
 * stores a shared column and join list in baseSelectCommand, which the select, update and insert
 * handlers splice into their own text. Those three therefore depend on CreateBaseSelectCommand
 * having fired first. Every procedure computes the next due date as LastDate plus ScheduleDays
 * days.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.InspectionTables
{
    /// <summary>
    /// Inherits the sqlCommand, SQLConnection and baseSelectCommand fields and the creation events
    /// used below; the class adds no state of its own.
    /// </summary>
    public class InspectionScheduleTable : StoredProcedureStandard.StoredProcedures
    {


        /// <summary>
        /// Only wires handlers; no SQL runs here. Nothing runs until the inherited events are
        /// raised, and the order they are raised in decides whether baseSelectCommand is filled
        /// before the procedures that embed it.
        /// </summary>
        public InspectionScheduleTable()
        {
            // Must precede the select, update and insert handlers being raised, since they read
            // baseSelectCommand when they run; run earlier, they would splice in whatever that
            // field held then.
            CreateBaseSelectCommand += InspectionScheduleTable_CreateBaseSelectCommand;
            CreateSelectCommand += InspectionScheduleTable_CreateSelectCommand;
            CreateUpdateCommand += InspectionScheduleTable_CreateUpdateCommand;
            CreateInsertCommand += InspectionScheduleTable_CreateInsertCommand;
            CreateDeleteCommand += InspectionScheduleTable_CreateDeleteCommand;
            CreateFirstCommand += InspectionScheduleTable_FirstCommand;
            CreatePreviousCommand += InspectionScheduleTable_PreviousCommand;
            CreateNextCommand += InspectionScheduleTable_NextCommand;
            CreateLastCommand += InspectionScheduleTable_LastCommand;
            CreateTypingCommand += InspectionScheduleTable_TypingCommand;
            CreateValidateCommand += InspectionScheduleTable_ValidateCommand;
            CreateReportCommands += InspectionScheduleTable_CreateReportCommands;
            CreateSpecialCommands += InspectionScheduleTable_CreateSpecialCommands;
        }

        #region CreateBaseSelectCommand

        void InspectionScheduleTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {

        // NextDate is derived, not stored: ScheduleDays of 30 gives a NextDate 30 days after
        // LastDate. The INNER JOINs drop any schedule whose LocationID or EmployeeID has no
        // matching lookup row, so such rows never appear in any procedure built from this text.
        baseSelectCommand = @"

                [InspectionScheduleTable].[InspectionScheduleID]
                , [InspectionScheduleTable].[LastDate]
                , [InspectionScheduleTable].[ScheduleDays]
                , DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]) AS NextDate
                , [InspectionScheduleTable].[LocationID]
                , [InspectionScheduleTable].[LocationDescription]
                , [InspectionScheduleTable].[EmployeeID]
                , [InspectionScheduleTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]



                FROM [dbo].[InspectionScheduleTable]
 



                INNER JOIN [dbo].[LocationCodeTable] ON 
                [InspectionScheduleTable].[LocationID] = [LocationCodeTable].[LocationID]


                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [InspectionScheduleTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                ";

        }

        #endregion

        #region CreateSelectCommand

        void InspectionScheduleTable_CreateSelectCommand(object sender, EventArgs e)
        {

        // A fresh SqlCommand is built for each procedure; a command whose connection is not open
        // makes ExecuteNonQuery throw InvalidOperationException.
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // Find-first by ID: with the default @InspectionScheduleID of 0 and default @MaxRecords,
        // it returns the first 100 schedules in ID order; with 50 it starts at ID 50 or the next
        // higher one.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByInspectionScheduleID] 

                @InspectionScheduleID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([InspectionScheduleTable].[InspectionScheduleID] >= @InspectionScheduleID) 
                Order By [InspectionScheduleTable].[InspectionScheduleID]; 

                END;
                ";
        // Timeout is in seconds, so each CREATE may run up to 800 seconds before the client gives
        // up.
        sqlCommand.CommandTimeout = 800;
        // CREATE PROCEDURE fails with a SqlException if a procedure of that name already exists,
        // so this handler only succeeds against a database that lacks these procedures; a failure
        // here stops the procedures after it from being created.
        sqlCommand.ExecuteNonQuery();
        
        
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // Filters and sorts on the same DATEADD expression that produces NextDate, so a given
        // @NextDate returns schedules due on or after it, soonest first, ties broken by location
        // code.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByNextDate] 

                @NextDate DateTime, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where (DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]) >= @NextDate)  
                Order By DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]), [LocationCodeTable].[LocationCode]; 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        
        
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // Starts at the first location code equal to or alphabetically after @Code, so a partial
        // code such as 'B' begins the list at the first code from B onward.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] >= @Code) 
                Order By [LocationCodeTable].[LocationCode], DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]); 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        
        
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // The procedure adds no wildcard, so the caller must supply one: 'AB%' matches every
        // location code starting with AB, while 'AB' matches only an exact AB.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_SelectLikeByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Like @Code) 
                Order By [LocationCodeTable].[LocationCode], DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]); 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        
        
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // Same start-at search as by location code, keyed on employee code; @Code is VarChar(20)
        // here against 30 for location codes, so longer input is truncated to 20 characters on
        // binding.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_SelectFindFirstByEmployeeCode] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([EmployeeMasterTable].[EmployeeCode] >= @Code)  
                Order By [EmployeeMasterTable].[EmployeeCode], DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]); 


                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        
        
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // Like the location Like search, the caller supplies any wildcard, and matches are ordered
        // by employee code then next due date.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_SelectLikeByEmployeeCode] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([EmployeeMasterTable].[EmployeeCode] Like @Code) 
                Order By [EmployeeMasterTable].[EmployeeCode], DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]); 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }
        #endregion

        #region CreateUpdateCommand
        /// <summary>
        /// Creates the update procedure, which applies new values only when the row still holds
        /// every original value the caller read, then returns the row again through the shared
        /// select.
        /// </summary>
        void InspectionScheduleTable_CreateUpdateCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // The WHERE clause compares ID, LastDate, ScheduleDays, LocationID, LocationDescription
        // and EmployeeID with their originals but not Notes, so a concurrent change to Notes alone
        // does not stop the update. If any compared column changed, zero rows are updated, yet the
        // trailing SELECT still returns the current stored row; a column equal to NULL never
        // matches, so a row holding NULL in a compared column is not updated.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_Update] 

                @InspectionScheduleID Int,  
                @LastDate DateTime,  
                @ScheduleDays Int,  
                @LocationID Int,  
                @LocationDescription VarChar(80),  
                @EmployeeID Int,  
                @Notes VarChar(Max),  


                @Original_InspectionScheduleID Int,  
                @Original_LastDate DateTime,  
                @Original_ScheduleDays Int,  
                @Original_LocationID Int,  
                @Original_LocationDescription VarChar(80),  
                @Original_EmployeeID Int  




                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[InspectionScheduleTable] 
                SET 
                [LastDate] = @LastDate, 
                [ScheduleDays] = @ScheduleDays, 
                [LocationID] = @LocationID, 
                [LocationDescription] = @LocationDescription, 
                [EmployeeID] = @EmployeeID, 
                [Notes] = @Notes 
                WHERE 
                (([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([LastDate] = @Original_LastDate) AND 
                ([ScheduleDays] = @Original_ScheduleDays) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([EmployeeID] = @Original_EmployeeID));

                SELECT " + baseSelectCommand + @" WHERE (InspectionScheduleID = @InspectionScheduleID); 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }
        #endregion

        #region CreateInsertCommand
        /// <summary>
        /// Creates the insert procedure, which adds one schedule and returns it in the same shape
        /// as the search procedures, including NextDate and the joined codes.
        /// </summary>
        void InspectionScheduleTable_CreateInsertCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // InspectionScheduleID is not in the column list, so the table generates it;
        // SCOPE_IDENTITY() returns the value generated by this procedure's own insert, which the
        // final SELECT uses to read the new row back. If the new row's location or employee has no
        // lookup row, the INNER JOINs leave that result empty even though the insert succeeded.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_Insert] 

                @LastDate DateTime,  
                @ScheduleDays Int,  
                @LocationID Int,  
                @LocationDescription VarChar(80),  
                @EmployeeID Int,  
                @Notes VarChar(Max)  


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[InspectionScheduleTable] 
                ([LastDate], 
                [ScheduleDays], 
                [LocationID], 
                [LocationDescription], 
                [EmployeeID], 
                [Notes]) 
                VALUES 
                (@LastDate, 
                @ScheduleDays, 
                @LocationID, 
                @LocationDescription, 
                @EmployeeID, 
                @Notes);


                SELECT " + baseSelectCommand + @" WHERE (InspectionScheduleID = SCOPE_IDENTITY());

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }
        #endregion

        #region CreateDeleteCommand
        /// <summary>
        /// Creates the delete procedure, which uses the same original-value check as the update,
        /// again leaving Notes out of the comparison.
        /// </summary>
        void InspectionScheduleTable_CreateDeleteCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // When any compared original value differs from the stored row, nothing is deleted and no
        // error is raised; the caller can only tell from the affected row count, which SET NOCOUNT
        // OFF leaves reported.
        sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[InspectionScheduleTable_Delete] 

                @Original_InspectionScheduleID Int,  
                @Original_LastDate DateTime,  
                @Original_ScheduleDays Int,  
                @Original_LocationID Int,  
                @Original_LocationDescription VarChar(80),  
                @Original_EmployeeID Int  

 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[InspectionScheduleTable] 
                WHERE 
                (([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([LastDate] = @Original_LastDate) AND 
                ([ScheduleDays] = @Original_ScheduleDays) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([EmployeeID] = @Original_EmployeeID));

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }
        #endregion

        #region CreateReportCommands

        /// <summary>
        /// Creates two report procedures on one SqlCommand: a detail report of schedules with their
        /// checklist items, and a list of inspections due by a given date.
        /// </summary>
        void InspectionScheduleTable_CreateReportCommands(object sender, EventArgs e)
        {
        // PRINT REPORT
        // Group By: InspectionScheduleID
        // Sort By: ItemNumber
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;
        // Returns one row per checklist item, so a schedule with three items appears three times;
        // schedules without checklist items are dropped by the INNER JOIN. BETWEEN is inclusive,
        // so @FirstCode 5 and @LastCode 7 covers IDs 5, 6 and 7. The checklist Notes column is
        // aliased ItemNotes to keep it apart from the schedule Notes column.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [InspectionScheduleTable_ReportByInspectionScheduleID]
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 

                Select [InspectionScheduleTable].[InspectionScheduleID]
                , [InspectionScheduleTable].[LastDate]
                , [InspectionScheduleTable].[ScheduleDays]
                , DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]) AS NextDate
                , [InspectionScheduleTable].[LocationID]
                , [InspectionScheduleTable].[LocationDescription]
                , [InspectionScheduleTable].[EmployeeID]
                , [InspectionScheduleTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]
                , [InspectionCheckListTable].[InspectionCheckListID]
                , [InspectionCheckListTable].[InspectionScheduleID]
                , [InspectionCheckListTable].[ItemNumber]
                , [InspectionCheckListTable].[ItemDescription]
                , [InspectionCheckListTable].[Notes] AS ItemNotes

                FROM [dbo].[InspectionScheduleTable]

                INNER JOIN  [dbo].[InspectionCheckListTable] ON 
                [InspectionScheduleTable].[InspectionScheduleID] = [InspectionCheckListTable].[InspectionScheduleID]

                INNER JOIN [dbo].[LocationCodeTable] ON 
                [InspectionScheduleTable].[LocationID] = [LocationCodeTable].[LocationID]

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [InspectionScheduleTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                Where ([InspectionScheduleTable].[InspectionScheduleID] Between @FirstCode AND @LastCode) 
                Order By [InspectionScheduleTable].[InspectionScheduleID], [InspectionCheckListTable].[ItemNumber]; 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        // Executed before CommandText is replaced below, so this CREATE must succeed for the
        // due-list procedure to be attempted.
        sqlCommand.ExecuteNonQuery();


        // PRINT REPORT
        // Group By: none
        // Sort By: NextDate, LocationCode
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [InspectionScheduleTable_DueInspectionList]
                @NextDate DateTime 
                


                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 

                Select [InspectionScheduleTable].[InspectionScheduleID]
                , [InspectionScheduleTable].[LastDate]
                , [InspectionScheduleTable].[ScheduleDays]
                , DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]) AS NextDate
                , [InspectionScheduleTable].[LocationID]
                , [InspectionScheduleTable].[LocationDescription]
                , [InspectionScheduleTable].[EmployeeID]
                , [InspectionScheduleTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]

                FROM [dbo].[InspectionScheduleTable]

                INNER JOIN [dbo].[LocationCodeTable] ON 
                [InspectionScheduleTable].[LocationID] = [LocationCodeTable].[LocationID]

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [InspectionScheduleTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                Where (DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]) <= @NextDate) 
                Order By DATEADD(Day, [InspectionScheduleTable].[ScheduleDays], [InspectionScheduleTable].[LastDate]), [LocationCodeTable].[LocationCode]; 

                END;

                ";
        // The same SqlCommand object is reused with only CommandText changed. The due list uses <=
        // @NextDate, so it includes every overdue schedule along with those due exactly on that
        // date.
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }

        #endregion

        #region CreateSpecialCommands

        /// <summary>
        /// Creates the procedure that opens an active inspection from a schedule, copying the
        /// schedule header and then its checklist items into the active tables.
        /// </summary>
        void InspectionScheduleTable_CreateSpecialCommands(object sender, EventArgs e)
        {

        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        // The header copy stamps ScheduledDate with the server's current time and InspectionStatus
        // 'OPEN'. Any @ActiveInspectionID passed in is overwritten with SCOPE_IDENTITY() from that
        // insert, which links the copied checklist rows to the new header. Each copied item starts
        // with Passed set to 1, in ItemNumber-independent insert order; the two inserts are not
        // wrapped in a transaction here.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [InspectionScheduleTable_CreateActiveInspection] 
                @InspectionScheduleID Int, 
                @ActiveInspectionID Int = 0 



                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                INSERT INTO [dbo].[ActiveInspectionTable] 
                ([InspectionScheduleID], 
                [ScheduledDate], 
                [InspectionStatus], 
                [LocationID], 
                [LocationDescription], 
                [EmployeeID], 
                [Notes]) 

                (
                Select [InspectionScheduleTable].[InspectionScheduleID]
                , GetDate() AS ScheduledDate 
                , 'OPEN' AS InspectionStatus
                , [InspectionScheduleTable].[LocationID]
                , [InspectionScheduleTable].[LocationDescription]
                , [InspectionScheduleTable].[EmployeeID]
                , [InspectionScheduleTable].[Notes]
                FROM [dbo].[InspectionScheduleTable]
                WHERE [InspectionScheduleTable].[InspectionScheduleID] = @InspectionScheduleID
                )

                ;
                Set @ActiveInspectionID = SCOPE_IDENTITY();


                INSERT INTO [dbo].[ActiveInspectionCheckListTable] 
                ([ActiveInspectionID], 
                [ItemNumber], 
                [ItemDescription], 
                [Passed], 
                [Notes]) 
                (

                Select @ActiveInspectionID

                , [InspectionCheckListTable].[ItemNumber]
                , [InspectionCheckListTable].[ItemDescription]
                , 1 AS Passed
                , [InspectionCheckListTable].[Notes]
                FROM [dbo].[InspectionCheckListTable]
                WHERE [InspectionCheckListTable].[InspectionScheduleID] = @InspectionScheduleID


                );



                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }
        #endregion

        #region Skip Navigation
        /// <summary>
        /// Creates the procedure that returns the lowest schedule ID, or no row on an empty table.
        /// </summary>
        void InspectionScheduleTable_FirstCommand(object sender, EventArgs e)
        {

        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        // The same ID column is selected twice, so every navigation procedure returns a two-column
        // row whose both values are the ID.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InspectionScheduleTable].[InspectionScheduleID], 
                [InspectionScheduleTable].[InspectionScheduleID] 
                From [dbo].[InspectionScheduleTable] 
                Order By [InspectionScheduleTable].[InspectionScheduleID]; 

                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();

        }
        /// <summary>
        /// Creates the step-back procedure, returning the highest ID below the current one.
        /// </summary>
        void InspectionScheduleTable_PreviousCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        // @Code is varchar but is compared with an int column, so SQL Server converts it to int:
        // '12' returns the highest ID below 12, and a non-numeric value such as 'A' raises a
        // conversion error. At the first record no row comes back.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InspectionScheduleTable].[InspectionScheduleID], 
                [InspectionScheduleTable].[InspectionScheduleID] 
                From [dbo].[InspectionScheduleTable] 
                Where ([InspectionScheduleTable].[InspectionScheduleID] < @Code) 
                Order By [InspectionScheduleTable].[InspectionScheduleID] DESC; 


                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();

        }
        /// <summary>
        /// Creates the step-forward procedure; '12' returns the lowest ID above 12, and no row is
        /// returned at the last record.
        /// </summary>
        void InspectionScheduleTable_NextCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InspectionScheduleTable].[InspectionScheduleID], 
                [InspectionScheduleTable].[InspectionScheduleID] 
                From [dbo].[InspectionScheduleTable] 
                Where ([InspectionScheduleTable].[InspectionScheduleID]  > @Code) 
                Order By [InspectionScheduleTable].[InspectionScheduleID] ASC; 


                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();

        }
        /// <summary>
        /// Creates the procedure that returns the highest schedule ID by sorting descending and
        /// taking the top row.
        /// </summary>
        void InspectionScheduleTable_LastCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InspectionScheduleTable].[InspectionScheduleID], 
                [InspectionScheduleTable].[InspectionScheduleID] 
                From [dbo].[InspectionScheduleTable] 
                Order By [InspectionScheduleTable].[InspectionScheduleID] DESC; 


                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();

        }
        /// <summary>
        /// Creates the lookup used while a value is being typed, returning the first ID that
        /// matches the partial input.
        /// </summary>
        void InspectionScheduleTable_TypingCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        // Like converts the int ID to text, so '1%' matches IDs 1, 10, 15, 100 and so on; ordering
        // stays numeric, so 1 is returned when it exists. Without a wildcard only an exact match
        // is found.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InspectionScheduleTable].[InspectionScheduleID], 
                [InspectionScheduleTable].[InspectionScheduleID] 
                From [dbo].[InspectionScheduleTable] 
                Where ([InspectionScheduleTable].[InspectionScheduleID] Like @Code) 
                Order By [InspectionScheduleTable].[InspectionScheduleID] ASC; 


                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();

        }
        /// <summary>
        /// Creates the existence check: a row comes back only when a schedule with exactly that ID
        /// exists.
        /// </summary>
        void InspectionScheduleTable_ValidateCommand(object sender, EventArgs e)
        {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = SQLConnection;

        // The equality again converts @Code to int, so '7' finds ID 7 if present, and an empty
        // result means the ID is unknown.
        sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionScheduleTable_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InspectionScheduleTable].[InspectionScheduleID], 
                [InspectionScheduleTable].[InspectionScheduleID] 
                From [dbo].[InspectionScheduleTable] 
                Where ([InspectionScheduleTable].[InspectionScheduleID] = @Code) 
                Order By [InspectionScheduleTable].[InspectionScheduleID] ASC; 


                END;
                ";
        sqlCommand.CommandTimeout = 800;
        sqlCommand.ExecuteNonQuery();
        }
        #endregion

    }
}
