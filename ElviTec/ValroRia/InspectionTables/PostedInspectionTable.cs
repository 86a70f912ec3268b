/*
 * Creates the stored procedures behind posted inspection records: six searches, an insert, an
 * optimistic update and delete, a checklist report, and six single-ID lookups (first, previous,
 * next, last, pattern and exact match). The constructor only wires handlers to the
 * StoredProcedures base-class events. Every handler except the base-select one builds a fresh
 * SqlCommand on SQLConnection and runs CREATE PROCEDURE through ExecuteNonQuery. The base-select
 * handler fills baseSelectCommand, which is joined into the search, update and insert procedures,
 * so it must run before them; the report and lookup procedures carry their own column lists.
 */
namespace ElviTec.ValroRia.InspectionTables
{
    using System;
    
    
    public class PostedInspectionTable : StoredProcedureStandard.StoredProcedures
    {

        /// <summary>
        /// Attaches twelve handlers, including the navigation, typing and validate events that
        /// ActiveInspectionPictureTable does not handle. Nothing runs until the base class raises
        /// these events.
        /// </summary>
        public PostedInspectionTable()
        {
            CreateBaseSelectCommand += new EventHandler(PostedInspectionTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(PostedInspectionTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(PostedInspectionTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(PostedInspectionTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(PostedInspectionTable_CreateDeleteCommand);
            CreateFirstCommand +=new EventHandler(PostedInspectionTable_FirstCommand);
            CreatePreviousCommand+= new EventHandler(PostedInspectionTable_PreviousCommand);
            CreateNextCommand += new EventHandler(PostedInspectionTable_NextCommand);
            CreateLastCommand +=new EventHandler(PostedInspectionTable_LastCommand);
            CreateTypingCommand += new EventHandler(PostedInspectionTable_TypingCommand);
            CreateValidateCommand += new EventHandler(PostedInspectionTable_ValidateCommand);
            CreateReportCommands +=new EventHandler(PostedInspectionTable_CreateReportCommands);

        }

        private void PostedInspectionTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {

            // This column list uses two INNER JOINs to add LocationCode and EmployeeCode. A posted
            // inspection whose LocationID or EmployeeID has no match in LocationCodeTable or
            // EmployeeMasterTable is therefore missing from every procedure built on it. The
            // string ends after the joins so that a WHERE can follow.
            baseSelectCommand = @"

                [PostedInspectionTable].[PostedInspectionID]
                ,[PostedInspectionTable].[InspectionScheduleID]
                , [PostedInspectionTable].[ScheduledDate]
                , [PostedInspectionTable].[CompletedDate]
                , [PostedInspectionTable].[LocationID]
                , [PostedInspectionTable].[LocationDescription]
                , [PostedInspectionTable].[EmployeeID]
                , [PostedInspectionTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]
                FROM [dbo].[PostedInspectionTable]

                INNER JOIN [dbo].[LocationCodeTable] ON 
                [PostedInspectionTable].[LocationID] = [LocationCodeTable].[LocationID]


                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [PostedInspectionTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                ";

        }



        private void PostedInspectionTable_CreateSelectCommand(object sender, EventArgs e)
        {


            // Creates six procedures one after another, each replacing sqlCommand. An exception
            // from any CREATE ends the handler, so the procedures after it are not created.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns at most @MaxRecords rows from @PostedInspectionID upward: with 250 and 20 it
            // returns the 20 lowest IDs that are at least 250. The default '100' is a string
            // literal converted to the int 100, and the default ID of 0 starts the scan at 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByPostedInspectionID] 

                @PostedInspectionID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([PostedInspectionTable].[PostedInspectionID] >= @PostedInspectionID) 
                Order By [PostedInspectionTable].[PostedInspectionID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @ScheduledDate has no default, so every call must pass it. Rows on the same date are
            // ordered by location code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByScheduledDate] 

                @ScheduledDate DateTime, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([PostedInspectionTable].[ScheduledDate] >= @ScheduledDate)  
                Order By [PostedInspectionTable].[ScheduledDate], [LocationCodeTable].[LocationCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The >= on LocationCode is a string comparison under the column's collation. 'B'
            // returns codes from 'B' onward in that order, for example 'B1' and 'C' but not 'A9';
            // ties are ordered by date.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + this.baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] >= @Code) 
                Order By [LocationCodeTable].[LocationCode], [PostedInspectionTable].[ScheduledDate]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LIKE uses whatever wildcards the caller passes. 'AB%' matches codes that start with
            // AB, and a value without wildcards acts as an exact match.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_SelectLikeByLocationCode] 

                @Code VarChar(30), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + this.baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Like @Code) 
                Order By [LocationCodeTable].[LocationCode], [PostedInspectionTable].[ScheduledDate]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Works like the location-code search but over EmployeeCode with a 20-character @Code.
            // It returns up to @MaxRecords rows from the given code onward, with ties ordered by
            // date.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_SelectFindFirstByEmployeeCode] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + this.baseSelectCommand + @" Where ([EmployeeMasterTable].[EmployeeCode] >= @Code)  
                Order By [EmployeeMasterTable].[EmployeeCode], [PostedInspectionTable].[ScheduledDate]; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Pattern form of the employee search: 'J%' lists the inspections of every employee
            // code that starts with J, ordered by code and then date.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_SelectLikeByEmployeeCode] 

                @Code VarChar(20), 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + this.baseSelectCommand + @" Where ([EmployeeMasterTable].[EmployeeCode] Like @Code) 
                Order By [EmployeeMasterTable].[EmployeeCode], [PostedInspectionTable].[ScheduledDate]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }


        private void PostedInspectionTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Matches on the Original_ values of seven columns. Notes has no Original_ parameter,
            // so a changed Notes does not block the update, while a change or a NULL in any other
            // compared column leaves the row untouched. The closing SELECT reruns the joined base
            // query by @PostedInspectionID, so it returns no row when the location or employee has
            // no match.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_Update] 

                @PostedInspectionID Int,  
                @InspectionScheduleID Int,  
                @ScheduledDate DateTime,  
                @CompletedDate DateTime,  
                @LocationID Int,  
                @LocationDescription VarChar(80),  
                @EmployeeID Int,  
                @Notes VarChar(Max),  


                @Original_PostedInspectionID Int,  
                @Original_InspectionScheduleID Int,  
                @Original_ScheduledDate DateTime,  
                @Original_CompletedDate DateTime,  
                @Original_LocationID Int,  
                @Original_LocationDescription VarChar(80),  
                @Original_EmployeeID Int  




                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[PostedInspectionTable] 
                SET 
                [InspectionScheduleID] = @InspectionScheduleID, 
                [ScheduledDate] = @ScheduledDate, 
                [CompletedDate] = @CompletedDate, 
                [LocationID] = @LocationID, 
                [LocationDescription] = @LocationDescription, 
                [EmployeeID] = @EmployeeID, 
                [Notes] = @Notes 
                WHERE 
                (([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([ScheduledDate] = @Original_ScheduledDate) AND 
                ([CompletedDate] = @Original_CompletedDate) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([EmployeeID] = @Original_EmployeeID));

                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionID = @PostedInspectionID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }



        private void PostedInspectionTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The new ID comes from the identity column and is read back through SCOPE_IDENTITY().
            // The read-back goes through the INNER JOINs, so a LocationID or EmployeeID without a
            // matching row still inserts the record but returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_Insert] 

                @InspectionScheduleID Int,  
                @ScheduledDate DateTime,  
                @CompletedDate DateTime,  
                @LocationID Int,  
                @LocationDescription VarChar(80),  
                @EmployeeID Int,  
                @Notes VarChar(Max)  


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
                VALUES 
                (@InspectionScheduleID, 
                @ScheduledDate, 
                @CompletedDate, 
                @LocationID, 
                @LocationDescription, 
                @EmployeeID, 
                @Notes);


                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();



        }


        private void PostedInspectionTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Deletes only when the seven compared columns still hold the Original_ values; Notes
            // is again excluded. If any of those columns changed, zero rows are affected and no
            // error is raised.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[PostedInspectionTable_Delete] 

                @Original_PostedInspectionID Int,  
                @Original_InspectionScheduleID Int,  
                @Original_ScheduledDate DateTime,  
                @Original_CompletedDate DateTime,  
                @Original_LocationID Int,  
                @Original_LocationDescription VarChar(80),  
                @Original_EmployeeID Int  

 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[PostedInspectionTable] 
                WHERE 
                (([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([ScheduledDate] = @Original_ScheduledDate) AND 
                ([CompletedDate] = @Original_CompletedDate) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationDescription] = @Original_LocationDescription) AND 
                ([EmployeeID] = @Original_EmployeeID));

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();



        }


        private void PostedInspectionTable_CreateReportCommands(object sender, EventArgs e)
        {


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Joins the checklist table and returns one row per checklist item: an inspection with
            // three items gives three rows that repeat its header columns, and an inspection with
            // no items is left out. Items sort by ItemNumber within each inspection. The item
            // Notes is aliased ItemNotes to keep it apart from the header Notes. The name has no
            // [dbo]. prefix, so the procedure is created in the default schema of the connecting
            // user.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [PostedInspectionTable_ReportByPostedInspectionID]
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                SELECT [PostedInspectionTable].[PostedInspectionID]
                ,[PostedInspectionTable].[InspectionScheduleID]
                , [PostedInspectionTable].[ScheduledDate]
                , [PostedInspectionTable].[CompletedDate]
                , [PostedInspectionTable].[LocationID]
                , [PostedInspectionTable].[LocationDescription]
                , [PostedInspectionTable].[EmployeeID]
                , [PostedInspectionTable].[Notes]
                , [LocationCodeTable].[LocationCode]
                , [EmployeeMasterTable].[EmployeeCode]
                , [PostedInspectionCheckListTable].[PostedInspectionID]
                , [PostedInspectionCheckListTable].[ItemNumber]
                , [PostedInspectionCheckListTable].[ItemDescription]
                , [PostedInspectionCheckListTable].[Passed]
                , [PostedInspectionCheckListTable].[Notes] AS ItemNotes



                FROM [dbo].[PostedInspectionTable]

                INNER JOIN  [dbo].[PostedInspectionCheckListTable] ON 
                [PostedInspectionTable].[PostedInspectionID] = [PostedInspectionCheckListTable].[PostedInspectionID]


                INNER JOIN [dbo].[LocationCodeTable] ON 
                [PostedInspectionTable].[LocationID] = [LocationCodeTable].[LocationID]


                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [PostedInspectionTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                WHERE [PostedInspectionTable].[PostedInspectionID] Between @FirstCode AND @LastCode
                ORDER BY [PostedInspectionTable].[PostedInspectionID],  [PostedInspectionCheckListTable].[ItemNumber];

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }


        private void PostedInspectionTable_FirstCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Top 1 in ascending order gives the smallest PostedInspectionID, returned in both
            // columns. An empty table returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [PostedInspectionTable].[PostedInspectionID], 
                [PostedInspectionTable].[PostedInspectionID] 
                From [dbo].[PostedInspectionTable] 
                Order By [PostedInspectionTable].[PostedInspectionID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }


        private void PostedInspectionTable_PreviousCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @Code is varchar but is compared with an int column. Because int has higher
            // precedence, SQL Server converts @Code to int, and a non-numeric value raises a
            // conversion error. The descending sort makes Top 1 the nearest lower ID: with IDs 3,
            // 7 and 9, @Code '7' returns 3, and '3' returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [PostedInspectionTable].[PostedInspectionID], 
                [PostedInspectionTable].[PostedInspectionID] 
                From [dbo].[PostedInspectionTable] 
                Where ([PostedInspectionTable].[PostedInspectionID] < @Code) 
                Order By [PostedInspectionTable].[PostedInspectionID] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }


        private void PostedInspectionTable_NextCommand(object sender, EventArgs e)
        {


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Works like the previous-record lookup, but the ascending sort makes Top 1 the
            // nearest higher ID. With IDs 3, 7 and 9, @Code '7' returns 9, and '9' returns
            // nothing.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [PostedInspectionTable].[PostedInspectionID], 
                [PostedInspectionTable].[PostedInspectionID] 
                From [dbo].[PostedInspectionTable] 
                Where ([PostedInspectionTable].[PostedInspectionID]  > @Code) 
                Order By [PostedInspectionTable].[PostedInspectionID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        private void PostedInspectionTable_LastCommand(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The descending sort makes Top 1 the largest ID, which is 9 for IDs 3, 7 and 9.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [PostedInspectionTable].[PostedInspectionID], 
                [PostedInspectionTable].[PostedInspectionID] 
                From [dbo].[PostedInspectionTable] 
                Order By [PostedInspectionTable].[PostedInspectionID] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }




        private void PostedInspectionTable_TypingCommand(object sender, EventArgs e)
        {


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // LIKE works on strings, so here the int ID is converted to text rather than @Code to
            // int. '1%' matches IDs such as 1, 10, 15 and 100, and since the sort is numeric the
            // lowest match is returned. A non-numeric pattern raises no error and finds nothing.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [PostedInspectionTable].[PostedInspectionID], 
                [PostedInspectionTable].[PostedInspectionID] 
                From [dbo].[PostedInspectionTable] 
                Where ([PostedInspectionTable].[PostedInspectionID] Like @Code) 
                Order By [PostedInspectionTable].[PostedInspectionID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();



        }


        private void PostedInspectionTable_ValidateCommand(object sender, EventArgs e)
        {


            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Exact match: returns the ID when a row with that value exists and no row otherwise.
            // As in the previous-record lookup, @Code is converted to int, so a non-numeric value
            // raises a conversion error.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionTable_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [PostedInspectionTable].[PostedInspectionID], 
                [PostedInspectionTable].[PostedInspectionID] 
                From [dbo].[PostedInspectionTable] 
                Where ([PostedInspectionTable].[PostedInspectionID] = @Code) 
                Order By [PostedInspectionTable].[PostedInspectionID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();



        }




    }



}
