/*
 * Installs on a SQL Server database the stored procedures used to read, page through, write,
 * report on and close records of ActiveInspectionTable. The constructor attaches one handler to
 * each command event of the base class. Each handler builds a CREATE PROCEDURE statement, puts it
 * in a new SqlCommand held in the shared sqlCommand field, and runs it on SQLConnection. The
 * select, update and insert procedures splice in baseSelectCommand, which the
 * CreateBaseSelectCommand handler assigns, so that handler has to run before them. No rows are
 * read or written here; the installed procedures do that later when called.
 */
namespace ElviTec.ValroRia.InspectionTables
{
    /// <summary>
    /// Takes the command events, the sqlCommand and baseSelectCommand fields and SQLConnection from
    /// StoredProcedureStandard.StoredProcedures; this class only supplies the SQL text for each
    /// event.
    /// </summary>
    public class ActiveInspectionTable : StoredProcedureStandard.StoredProcedures
    {

        /// <summary>
        /// Only subscribes handlers; no SQL reaches the server until the base class raises the
        /// matching events.
        /// </summary>
        public ActiveInspectionTable()
        {
            // Builds the shared column list and joins once, so every select-style procedure
            // returns the same ten columns in the same order.
            CreateBaseSelectCommand += (sender, e) =>
            {
                // The text has no SELECT keyword, so each user prefixes "SELECT" or "SELECT
                // Top(@MaxRecords)" and appends its own WHERE and ORDER BY; the trailing
                // whitespace keeps an appended "Where" apart from the last join. Both joins are
                // INNER, so an inspection whose LocationID or EmployeeID has no match in its
                // lookup table is left out of every result built on this text.
                baseSelectCommand = @"

                [ActiveInspectionTable].[ActiveInspectionID]
                ,[ActiveInspectionTable].[InspectionScheduleID]
                , [ActiveInspectionTable].[ScheduledDate]
                , [ActiveInspectionTable].[InspectionStatus]
                , [ActiveInspectionTable].[LocationID]
                , [ActiveInspectionTable].[LocationDescription]
                , [ActiveInspectionTable].[EmployeeID]
                , [ActiveInspectionTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]
                FROM [dbo].[ActiveInspectionTable]

                INNER JOIN [dbo].[LocationCodeTable] ON 
                [ActiveInspectionTable].[LocationID] = [LocationCodeTable].[LocationID]


                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [ActiveInspectionTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                ";
            };

            // Creates six search procedures one after another on the same connection; each one
            // reads baseSelectCommand as it stands when this handler runs.
            CreateSelectCommand += (sender, e) =>
            {

                // A fresh SqlCommand per statement leaves no parameters or text behind from the
                // previous procedure.
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Returns rows from a starting ID upward, e.g. @ActiveInspectionID = 50 with the
                // default @MaxRecords gives at most 100 rows with ID 50 or higher, ascending. The
                // quoted '100' default converts to the int 100, and omitting @ActiveInspectionID
                // starts from 0.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByActiveInspectionID] 

                @ActiveInspectionID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([ActiveInspectionTable].[ActiveInspectionID] >= @ActiveInspectionID) 
                Order By [ActiveInspectionTable].[ActiveInspectionID]; 

                END;
                ";

                // CommandTimeout is in seconds, so a CREATE PROCEDURE call may wait up to 800
                // seconds before the client gives up.
                sqlCommand.CommandTimeout = 800;
                // ExecuteNonQuery needs SQLConnection to be open. If a procedure with this name
                // already exists, SQL Server rejects the CREATE and a SqlException is thrown, so
                // the remaining procedures in this handler are not created.
                sqlCommand.ExecuteNonQuery();


                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Starts at a date and pages forward. Rows with the same ScheduledDate are ordered
                // by LocationCode, so @ScheduledDate = midnight of a day returns that day's
                // inspections grouped by location, followed by later days.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByScheduledDate] 

                @ScheduledDate DateTime, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([ActiveInspectionTable].[ScheduledDate] >= @ScheduledDate)  
                Order By [ActiveInspectionTable].[ScheduledDate], [LocationCodeTable].[LocationCode]; 

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();



                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // The string comparison follows the database collation, so @Code = 'B' starts at
                // the first location code that sorts at or after 'B'. Inspections at the same
                // location are listed by ScheduledDate.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] >= @Code) 
                Order By [LocationCodeTable].[LocationCode], [ActiveInspectionTable].[ScheduledDate]; 

                END;
                ";


                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();






                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // The caller supplies the LIKE wildcards: @Code = 'WH%' matches every location
                // code starting with WH, while a value without wildcards matches that exact code
                // only.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_SelectLikeByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Like @Code) 
                Order By [LocationCodeTable].[LocationCode], [ActiveInspectionTable].[ScheduledDate]; 

                END;
                ";


                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Same paging as the location search, keyed on EmployeeCode. The parameter is
                // VarChar(20) rather than 30, so a longer value is cut to 20 characters before the
                // comparison.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_SelectFindFirstByEmployeeCode] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([EmployeeMasterTable].[EmployeeCode] >= @Code)  
                Order By [EmployeeMasterTable].[EmployeeCode], [ActiveInspectionTable].[ScheduledDate]; 


                END;
                ";


                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();






                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Pattern search on employee code; as with the location version, wildcards come
                // from the caller, and results are ordered by code and then ScheduledDate.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_SelectLikeByEmployeeCode] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([EmployeeMasterTable].[EmployeeCode] Like @Code) 
                Order By [EmployeeMasterTable].[EmployeeCode], [ActiveInspectionTable].[ScheduledDate]; 

                END;
                ";


                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();


            };

            // Installs the update procedure, which both writes the row and returns it in the
            // joined shape of baseSelectCommand.
            CreateUpdateCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // The WHERE repeats every original value except Notes, so the update changes a row
                // only if no compared column has changed since the caller read it; otherwise zero
                // rows change. The closing SELECT still returns the row currently stored under
                // @ActiveInspectionID, so the caller gets fresh values either way.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_Update] 

                @ActiveInspectionID Int,  
                @InspectionScheduleID Int,  
                @ScheduledDate DateTime,  
                @InspectionStatus VarChar(10),  
                @LocationID Int,  
                @LocationDescription VarChar(80),  
                @EmployeeID Int,  
                @Notes VarChar(Max),  


                @Original_ActiveInspectionID Int,  
                @Original_InspectionScheduleID Int,  
                @Original_ScheduledDate DateTime,  
                @Original_InspectionStatus VarChar(10),  
                @Original_LocationID Int,  
                @Original_LocationDescription VarChar(80),  
                @Original_EmployeeID Int  




                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[ActiveInspectionTable] 
                SET 
                [InspectionScheduleID] = @InspectionScheduleID, 
                [ScheduledDate] = @ScheduledDate, 
                [InspectionStatus] = @InspectionStatus, 
                [LocationID] = @LocationID, 
                [LocationDescription] = @LocationDescription, 
                [EmployeeID] = @EmployeeID, 
                [Notes] = @Notes 
                WHERE 
                (([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([ScheduledDate] = @Original_ScheduledDate) AND 
                ([InspectionStatus] = @Original_InspectionStatus) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([EmployeeID] = @Original_EmployeeID));

                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionID = @ActiveInspectionID); 

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            // Installs the insert procedure; ActiveInspectionID is not in the column list, so the
            // database supplies it.
            CreateInsertCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // The follow-up SELECT finds the new row through SCOPE_IDENTITY(), the identity
                // value produced by this INSERT in this scope. Because the SELECT uses the INNER
                // JOINs of baseSelectCommand, a new row whose LocationID or EmployeeID has no
                // lookup match is stored but not returned.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_Insert] 

                @InspectionScheduleID Int,  
                @ScheduledDate DateTime,  
                @InspectionStatus VarChar(10),  
                @LocationID Int,  
                @LocationDescription VarChar(80),  
                @EmployeeID Int,  
                @Notes VarChar(Max)  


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
                VALUES 
                (@InspectionScheduleID, 
                @ScheduledDate, 
                @InspectionStatus, 
                @LocationID, 
                @LocationDescription, 
                @EmployeeID, 
                @Notes);


                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionID = SCOPE_IDENTITY());

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            // Installs the delete procedure, which takes only the original values and returns no
            // rows.
            CreateDeleteCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Like the update, the delete matches every original column except Notes, so a row
                // changed by someone else since it was read is not deleted (zero rows affected).
                // Rows in the checklist, PDF, picture and recommendation tables are not touched
                // here.
                sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[ActiveInspectionTable_Delete] 

                @Original_ActiveInspectionID Int,  
                @Original_InspectionScheduleID Int,  
                @Original_ScheduledDate DateTime,  
                @Original_InspectionStatus VarChar(10),  
                @Original_LocationID Int,  
                @Original_LocationDescription VarChar(80),  
                @Original_EmployeeID Int  

 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[ActiveInspectionTable] 
                WHERE 
                (([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([ScheduledDate] = @Original_ScheduledDate) AND 
                ([InspectionStatus] = @Original_InspectionStatus) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([EmployeeID] = @Original_EmployeeID));

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            // Installs the report procedure, which reads a range of inspections together with
            // their checklist items.
            CreateReportCommands += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Returns one row per checklist item, with the inspection columns repeated on
                // each. Because the checklist join is INNER, an inspection with no items does not
                // appear. BETWEEN includes both ends, so @FirstCode = 5 and @LastCode = 7 covers
                // IDs 5, 6 and 7, ordered by ID and then ItemNumber. The item's Notes is renamed
                // ItemNotes so it does not clash with the inspection's Notes.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [ActiveInspectionTable_ReportByActiveInspectionID]
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                SELECT [ActiveInspectionTable].[ActiveInspectionID]
                ,[ActiveInspectionTable].[InspectionScheduleID]
                , [ActiveInspectionTable].[ScheduledDate]
                , [ActiveInspectionTable].[InspectionStatus]
                , [ActiveInspectionTable].[LocationID]
                , [ActiveInspectionTable].[LocationDescription]
                , [ActiveInspectionTable].[EmployeeID]
                , [ActiveInspectionTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]
                , [ActiveInspectionCheckListTable].[ActiveInspectionID]
                , [ActiveInspectionCheckListTable].[ItemNumber]
                , [ActiveInspectionCheckListTable].[ItemDescription]
                , [ActiveInspectionCheckListTable].[Passed]
                , [ActiveInspectionCheckListTable].[Notes] AS ItemNotes



                FROM [dbo].[ActiveInspectionTable]

                INNER JOIN  [dbo].[ActiveInspectionCheckListTable] ON 
                [ActiveInspectionTable].[ActiveInspectionID] = [ActiveInspectionCheckListTable].[ActiveInspectionID]


                INNER JOIN [dbo].[LocationCodeTable] ON 
                [ActiveInspectionTable].[LocationID] = [LocationCodeTable].[LocationID]


                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [ActiveInspectionTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                WHERE [ActiveInspectionTable].[ActiveInspectionID] Between @FirstCode AND @LastCode
                ORDER BY [ActiveInspectionTable].[ActiveInspectionID],  [ActiveInspectionCheckListTable].[ItemNumber];

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();


            };

            // Installs the close procedure, which moves an active inspection and its child rows
            // into the Posted tables.
            CreateSpecialCommands += (sender, e) =>
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // The header is copied first with @CompletedDate added and InspectionStatus
                // dropped; SCOPE_IDENTITY() then replaces the @PostedInspectionID default of 0
                // with the new posted ID, which each child copy (checklist, PDFs, pictures,
                // recommendations) uses as its parent key. The deletes run only after every copy,
                // and they remove the active child rows. The ActiveInspectionTable row itself is
                // left in place by this procedure.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [ActiveInspectionScheduleTable_CloseInspection] 
                @ActiveInspectionID Int, 
                @PostedInspectionID Int = 0,
                @CompletedDate DateTime 



                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                INSERT INTO [dbo].[PostedInspectionTable] 
                ([InspectionScheduleID], 
                [ScheduledDate], 
                [CompletedDate], 
                [LocationID], 
                [LocationDescription], 
                [EmployeeID], 
                [Notes]) 

                (

                Select [ActiveInspectionTable].[InspectionScheduleID]
                , [ActiveInspectionTable].[ScheduledDate]
                , @CompletedDate
                , [ActiveInspectionTable].[LocationID]
                , [ActiveInspectionTable].[LocationDescription]
                , [ActiveInspectionTable].[EmployeeID]
                , [ActiveInspectionTable].[Notes]
                FROM [dbo].[ActiveInspectionTable]
                WHERE [ActiveInspectionTable].[ActiveInspectionID] = @ActiveInspectionID


                );



                Set @PostedInspectionID = SCOPE_IDENTITY();



                INSERT INTO [dbo].[PostedInspectionCheckListTable] 
                ([PostedInspectionID], 
                [ItemNumber], 
                [ItemDescription], 
                [Passed], 
                [Notes]) 


                (

                Select @PostedInspectionID

                , [ActiveInspectionCheckListTable].[ItemNumber]
                , [ActiveInspectionCheckListTable].[ItemDescription]
                , [ActiveInspectionCheckListTable].[Passed]
                , [ActiveInspectionCheckListTable].[Notes]
                FROM [dbo].[ActiveInspectionCheckListTable]
                WHERE [ActiveInspectionCheckListTable].[ActiveInspectionID] = @ActiveInspectionID


                );




                INSERT INTO [dbo].[PostedInspectionPDFTable] 
                ([PostedInspectionID], 
                [PDFDateTime], 
                [PDFType], 
                [PDFDescription], 
                [PDFFileName]) 


                (

                Select @PostedInspectionID

                , [ActiveInspectionPDFTable].[PDFDateTime]
                , [ActiveInspectionPDFTable].[PDFType]
                , [ActiveInspectionPDFTable].[PDFDescription]
                , [ActiveInspectionPDFTable].[PDFFileName]
                FROM [dbo].[ActiveInspectionPDFTable] 
                WHERE [ActiveInspectionPDFTable].[ActiveInspectionID] = @ActiveInspectionID


                );




                INSERT INTO [dbo].[PostedInspectionPictureTable] 
                ([PostedInspectionID], 
                [PictureDateTime], 
                [PictureDescription], 
                [PictureFileName]) 


                (

                Select @PostedInspectionID

                , [ActiveInspectionPictureTable].[PictureDateTime]
                , [ActiveInspectionPictureTable].[PictureDescription]
                , [ActiveInspectionPictureTable].[PictureFileName]
                FROM [dbo].[ActiveInspectionPictureTable] 


                WHERE [ActiveInspectionPictureTable].[ActiveInspectionID] = @ActiveInspectionID


                );





                INSERT INTO [dbo].[PostedInspectionRecommendationTable] 
                ([PostedInspectionID], 
                [RecommendationDateTime], 
                [Completed], 
                [CompletedDateTime], 
                [EmployeeID], 
                [PostedInspectionRecommendation]) 


                (

                Select @PostedInspectionID

                , [ActiveInspectionRecommendationTable].[RecommendationDateTime]
                , [ActiveInspectionRecommendationTable].[Completed]
                , [ActiveInspectionRecommendationTable].[CompletedDateTime]
                , [ActiveInspectionRecommendationTable].[EmployeeID]
                , [ActiveInspectionRecommendationTable].[ActiveInspectionRecommendation]
                FROM [dbo].[ActiveInspectionRecommendationTable] 


                WHERE [ActiveInspectionRecommendationTable].[ActiveInspectionID] = @ActiveInspectionID


                );

        
                DELETE  FROM [dbo].[ActiveInspectionCheckListTable]
                WHERE [ActiveInspectionCheckListTable].[ActiveInspectionID] = @ActiveInspectionID;

                DELETE  FROM [dbo].[ActiveInspectionPDFTable] 
                WHERE [ActiveInspectionPDFTable].[ActiveInspectionID] = @ActiveInspectionID;

                DELETE FROM [dbo].[ActiveInspectionPictureTable] 
                WHERE [ActiveInspectionPictureTable].[ActiveInspectionID] = @ActiveInspectionID;

                DELETE FROM [dbo].[ActiveInspectionRecommendationTable] 
                WHERE [ActiveInspectionRecommendationTable].[ActiveInspectionID] = @ActiveInspectionID;

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            // The navigation procedures below each return a single row that carries
            // ActiveInspectionID in two columns.
            CreateFirstCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Returns the lowest ActiveInspectionID, or no row when the table is empty.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [ActiveInspectionTable].[ActiveInspectionID], 
                [ActiveInspectionTable].[ActiveInspectionID] 
                From [dbo].[ActiveInspectionTable] 
                Order By [ActiveInspectionTable].[ActiveInspectionID]; 

                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            CreatePreviousCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // @Code is varchar and the column is int, so SQL Server converts @Code to int
                // before comparing, and a non-numeric value raises a conversion error. With IDs 3,
                // 8 and 12, @Code = '12' returns 8, and @Code = '3' returns no row.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [ActiveInspectionTable].[ActiveInspectionID], 
                [ActiveInspectionTable].[ActiveInspectionID] 
                From [dbo].[ActiveInspectionTable] 
                Where ([ActiveInspectionTable].[ActiveInspectionID] < @Code) 
                Order By [ActiveInspectionTable].[ActiveInspectionID] DESC; 


                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            CreateNextCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Mirror of the previous-record procedure: with IDs 3, 8 and 12, @Code = '8'
                // returns 12, and @Code = '12' returns nothing. The same varchar-to-int conversion
                // applies.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [ActiveInspectionTable].[ActiveInspectionID], 
                [ActiveInspectionTable].[ActiveInspectionID] 
                From [dbo].[ActiveInspectionTable] 
                Where ([ActiveInspectionTable].[ActiveInspectionID]  > @Code) 
                Order By [ActiveInspectionTable].[ActiveInspectionID] ASC; 


                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            CreateLastCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Returns the highest ActiveInspectionID by sorting descending and keeping one
                // row; an empty table gives no row.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [ActiveInspectionTable].[ActiveInspectionID], 
                [ActiveInspectionTable].[ActiveInspectionID] 
                From [dbo].[ActiveInspectionTable] 
                Order By [ActiveInspectionTable].[ActiveInspectionID] DESC; 


                END;
                ";


                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            CreateTypingCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // LIKE turns the int ID into text, so a pattern such as '12%' matches 12, 120 and
                // 1234. The numeric ascending order then returns the smallest match, 12. Without a
                // wildcard only the exact ID matches.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [ActiveInspectionTable].[ActiveInspectionID], 
                [ActiveInspectionTable].[ActiveInspectionID] 
                From [dbo].[ActiveInspectionTable] 
                Where ([ActiveInspectionTable].[ActiveInspectionID] Like @Code) 
                Order By [ActiveInspectionTable].[ActiveInspectionID] ASC; 


                END;
                ";

                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            };

            CreateValidateCommand += (sender, e) =>
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                // Checks that an ID exists: it returns one row when @Code equals an existing
                // ActiveInspectionID and no row otherwise. The ORDER BY has no effect, because the
                // key is unique, and @Code is converted to int as in the navigation procedures.
                sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionTable_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [ActiveInspectionTable].[ActiveInspectionID], 
                [ActiveInspectionTable].[ActiveInspectionID] 
                From [dbo].[ActiveInspectionTable] 
                Where ([ActiveInspectionTable].[ActiveInspectionID] = @Code) 
                Order By [ActiveInspectionTable].[ActiveInspectionID] ASC; 


                END;
                ";



                sqlCommand.CommandTimeout = 800;
                // Like every handler here, this runs once per raised event and fails with a
                // SqlException if ActiveInspectionTable_ValidateRecord already exists.
                sqlCommand.ExecuteNonQuery();


            };








        }

    }
}
