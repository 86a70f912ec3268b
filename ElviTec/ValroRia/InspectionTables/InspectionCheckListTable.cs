/*
 * Creates the stored procedures for InspectionCheckListTable rows on the server behind the
 * inherited SQLConnection. The constructor ties six handlers to inherited events. The base-select
 * handler stores the column list and FROM clause in the shared baseSelectCommand field, which the
 * select, update, insert and report handlers splice into their CREATE PROCEDURE text, so it has to
 * run before them. Notes is written by update and insert but never takes part in the concurrency
 * match.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.InspectionTables
{
    /// <summary>
    /// Inspection Check List Table Class
    /// </summary>
    public class InspectionCheckListTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Initialize The Class
        /// </summary>
        public InspectionCheckListTable()
        {
            CreateBaseSelectCommand += InspectionCheckListTable_CreateBaseSelectCommand;
            CreateSelectCommand += InspectionCheckListTable_CreateSelectCommand;
            CreateUpdateCommand += InspectionCheckListTable_CreateUpdateCommand;
            CreateInsertCommand += InspectionCheckListTable_CreateInsertCommand;
            CreateDeleteCommand += InspectionCheckListTable_CreateDeleteCommand;

            // The report procedure hangs on its own event, so it is created only when that event
            // is raised, apart from the four row procedures.
            CreateReportCommands += InspectionCheckListTable_CreateReportCommands;
        }

        /// <summary>
        /// Create Table Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void InspectionCheckListTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // Leaving SELECT out lets the select handler place Top(@MaxRecords) between SELECT and
            // the column list. The trailing whitespace separates the FROM clause from the Where
            // appended after it.
            baseSelectCommand = @"

                  [InspectionCheckListTable].[InspectionCheckListID]
                , [InspectionCheckListTable].[InspectionScheduleID]
                , [InspectionCheckListTable].[ItemNumber]
                , [InspectionCheckListTable].[ItemDescription]
                , [InspectionCheckListTable].[Notes]
                  FROM [dbo].[InspectionCheckListTable]


                ";
        }

        /// <summary>
        /// Create Select Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void InspectionCheckListTable_CreateSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns at most @MaxRecords items for one schedule ID, effectively ordered by
            // ItemNumber, since the leading schedule-ID sort key is constant after the filter. The
            // default '100' converts to the int 100, so a schedule with 150 items yields only its
            // first 100 unless the caller passes more. Omitting @InspectionScheduleID uses 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionCheckListTable_ByInspectionScheduleID] 

                @InspectionScheduleID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([InspectionCheckListTable].[InspectionScheduleID] = @InspectionScheduleID) 
                Order By [InspectionCheckListTable].[InspectionScheduleID], [InspectionCheckListTable].[ItemNumber]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // The command only defines the procedure; running it again against the same database
            // throws, because CREATE PROCEDURE rejects an existing name.
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Create Update Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void InspectionCheckListTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Only ID, schedule ID, ItemNumber and ItemDescription are matched. A concurrent edit
            // to Notes alone does not block this update and is overwritten, while a change to any
            // matched column leaves zero rows updated. The closing SELECT fetches the row by
            // @InspectionCheckListID whether or not the update applied.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InspectionCheckListTable_Update] 

                @InspectionCheckListID Int,  
                @InspectionScheduleID Int,  
                @ItemNumber Int,  
                @ItemDescription VarChar(80),  
                @Notes VarChar(Max),  

                @Original_InspectionCheckListID Int,  
                @Original_InspectionScheduleID Int,  
                @Original_ItemNumber Int,  
                @Original_ItemDescription VarChar(80)  





                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[InspectionCheckListTable] 
                SET 
                [InspectionScheduleID] = @InspectionScheduleID, 
                [ItemNumber] = @ItemNumber, 
                [ItemDescription] = @ItemDescription, 
                [Notes] = @Notes 
                WHERE 
                (([InspectionCheckListID] = @Original_InspectionCheckListID) AND 
                ([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([ItemNumber] = @Original_ItemNumber) AND 
                ([ItemDescription] = @Original_ItemDescription));

                SELECT " + baseSelectCommand + @" WHERE (InspectionCheckListID = @InspectionCheckListID); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Create Insert Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void InspectionCheckListTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The database supplies InspectionCheckListID. The closing SELECT uses
            // SCOPE_IDENTITY() to return the row this INSERT just created, including that new ID.
            sqlCommand.CommandText = @"

                    CREATE PROCEDURE [dbo].[InspectionCheckListTable_Insert] 

                    @InspectionScheduleID Int,  
                    @ItemNumber Int,  
                    @ItemDescription VarChar(80),  
                    @Notes VarChar(Max)  


                    WITH ENCRYPTION AS 

                    BEGIN 
                    SET NOCOUNT OFF; 

                    INSERT INTO [dbo].[InspectionCheckListTable] 
                    ([InspectionScheduleID], 
                    [ItemNumber], 
                    [ItemDescription], 
                    [Notes]) 
                    VALUES 
                    (@InspectionScheduleID, 
                    @ItemNumber, 
                    @ItemDescription, 
                    @Notes);

                    SELECT " + baseSelectCommand + @" WHERE (InspectionCheckListID = SCOPE_IDENTITY());

                    END;
                    ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Create Delete Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void InspectionCheckListTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Only the four matched columns must still hold their @Original_ values, and Notes is
            // not compared, so the row is removed even if its notes changed after it was read. A
            // mismatch deletes nothing and raises no error.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[InspectionCheckListTable_Delete] 


                @Original_InspectionCheckListID Int,  
                @Original_InspectionScheduleID Int,  
                @Original_ItemNumber Int,  
                @Original_ItemDescription VarChar(80)  


 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[InspectionCheckListTable] 
                WHERE 
                (([InspectionCheckListID] = @Original_InspectionCheckListID) AND 
                ([InspectionScheduleID] = @Original_InspectionScheduleID) AND 
                ([ItemNumber] = @Original_ItemNumber) AND 
                ([ItemDescription] = @Original_ItemDescription));

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Create Report Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void InspectionCheckListTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // With no [dbo] prefix, the procedure is created in the default schema of the
            // connection's user. Between is inclusive: @FirstCode 3 and @LastCode 5 return items
            // of schedules 3, 4 and 5 with no Top limit. The rows are sorted only by schedule ID,
            // so item order within one schedule is not fixed.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE InspectionCheckListTable_Report
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([InspectionCheckListTable].[InspectionScheduleID] Between @FirstCode AND @LastCode) 
                Order By [InspectionCheckListTable].[InspectionScheduleID]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
