/*
 * Installs the SQL Server stored procedures for the PostedInspectionCheckListTable: a select by
 * posted inspection, update, insert, delete and a range report. The constructor attaches one
 * private handler to each of the base class's creation events. Each handler builds CREATE
 * PROCEDURE text and runs it at once through the shared sqlCommand field on SQLConnection. Every
 * handler except the base-select one splices in baseSelectCommand, so that handler has to run
 * first; otherwise the column list and FROM clause are missing from the generated SQL.
 */
using System;

namespace ElviTec.ValroRia.InspectionTables
{
    public class PostedInspectionCheckListTable : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures	
	{
        /// <summary>
        /// Only subscribes handlers, and no SQL runs here. Each handler issues CREATE PROCEDURE, so
        /// raising the events against a database that already holds these procedures makes
        /// ExecuteNonQuery throw a SqlException.
        /// </summary>
        public PostedInspectionCheckListTable()
        {
            CreateBaseSelectCommand += new EventHandler(this.PostedInspectionCheckListTable_CreateBaseSelectCommand);
            CreateSelectCommand +=new EventHandler(this.PostedInspectionCheckListTable_CreateSelectCommand);
            CreateUpdateCommand +=new EventHandler(this.PostedInspectionCheckListTable_CreateUpdateCommand);
            CreateInsertCommand +=new EventHandler(this.PostedInspectionCheckListTable_CreateInsertCommand);
            CreateDeleteCommand +=new EventHandler(this.PostedInspectionCheckListTable_CreateDeleteCommand);
            CreateReportCommands += new EventHandler(this.PostedInspectionCheckListTable_CreateReportCommands);

        }

            /// <summary>
            /// Stores the shared column list and FROM clause, without SELECT or WHERE. Callers
            /// prepend SELECT (and TOP) and append their own WHERE, so a column added here appears
            /// in every procedure that uses it.
            /// </summary>
            private void PostedInspectionCheckListTable_CreateBaseSelectCommand(object sender, EventArgs e)
            {
                baseSelectCommand = @"

                  [PostedInspectionCheckListTable].[PostedInspectionCheckListID]
                , [PostedInspectionCheckListTable].[PostedInspectionID]
                , [PostedInspectionCheckListTable].[ItemNumber]
                , [PostedInspectionCheckListTable].[ItemDescription]
                , [PostedInspectionCheckListTable].[Passed]
                , [PostedInspectionCheckListTable].[Notes]
                  FROM [dbo].[PostedInspectionCheckListTable]


                ";
            }
            private void PostedInspectionCheckListTable_CreateSelectCommand(object sender, EventArgs e)
            {
                sqlCommand =  new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[PostedInspectionCheckListTable_ByPostedInspectionID] 

                @PostedInspectionID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([PostedInspectionCheckListTable].[PostedInspectionID] = @PostedInspectionID) 
                Order By [PostedInspectionCheckListTable].[PostedInspectionID], [PostedInspectionCheckListTable].[ItemNumber]; 

                END;
                ";
                // CommandTimeout is in seconds, and SQLConnection must already be open when
                // ExecuteNonQuery runs.
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }
            private void PostedInspectionCheckListTable_CreateUpdateCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[PostedInspectionCheckListTable_Update] 

                @PostedInspectionCheckListID Int,  
                @PostedInspectionID Int,  
                @ItemNumber Int,  
                @ItemDescription VarChar(80),  
                @Passed Bit,  
                @Notes VarChar(Max),  

                @Original_PostedInspectionCheckListID Int,  
                @Original_PostedInspectionID Int,  
                @Original_ItemNumber Int,  
                @Original_ItemDescription VarChar(80),  
                @Original_Passed Bit  





                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[PostedInspectionCheckListTable] 
                SET 
                [PostedInspectionID] = @PostedInspectionID, 
                [ItemNumber] = @ItemNumber, 
                [ItemDescription] = @ItemDescription, 
                [Passed] = @Passed, 
                [Notes] = @Notes 
                WHERE 
                (([PostedInspectionCheckListID] = @Original_PostedInspectionCheckListID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([ItemNumber] = @Original_ItemNumber) AND 
                ([ItemDescription] = @Original_ItemDescription) AND 
                ([Passed] = @Original_Passed));

                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionCheckListID = @PostedInspectionCheckListID); 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }
            /// <summary>
            /// PostedInspectionCheckListID is left out of the column list so the table's identity
            /// fills it. SCOPE_IDENTITY() returns the ID created in this procedure's own scope, so
            /// the closing SELECT returns the row just inserted.
            /// </summary>
            private void PostedInspectionCheckListTable_CreateInsertCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                    CREATE PROCEDURE [dbo].[PostedInspectionCheckListTable_Insert] 

                    @PostedInspectionID Int,  
                    @ItemNumber Int,  
                    @ItemDescription VarChar(80),  
                    @Passed Bit,  
                    @Notes VarChar(Max)  


                    WITH ENCRYPTION AS 

                    BEGIN 
                    SET NOCOUNT OFF; 

                    INSERT INTO [dbo].[PostedInspectionCheckListTable] 
                    ([PostedInspectionID], 
                    [ItemNumber], 
                    [ItemDescription], 
                    [Passed], 
                    [Notes]) 
                    VALUES 
                    (@PostedInspectionID, 
                    @ItemNumber, 
                    @ItemDescription, 
                    @Passed, 
                    @Notes);

                    SELECT " + baseSelectCommand + @" WHERE (PostedInspectionCheckListID = SCOPE_IDENTITY());

                    END;
                    ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// Uses the same five-column original-value match as the update. If any compared column
            /// has changed since the caller read the row, nothing is deleted and no error is
            /// raised. Only the affected row count, which SET NOCOUNT OFF keeps reported, shows
            /// that the delete did not happen.
            /// </summary>
            private void PostedInspectionCheckListTable_CreateDeleteCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"


                CREATE PROCEDURE [dbo].[PostedInspectionCheckListTable_Delete] 


                @Original_PostedInspectionCheckListID Int,  
                @Original_PostedInspectionID Int,  
                @Original_ItemNumber Int,  
                @Original_ItemDescription VarChar(80),  
                @Original_Passed Bit  


 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[PostedInspectionCheckListTable] 
                WHERE 
                (([PostedInspectionCheckListID] = @Original_PostedInspectionCheckListID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([ItemNumber] = @Original_ItemNumber) AND 
                ([ItemDescription] = @Original_ItemDescription) AND 
                ([Passed] = @Original_Passed));

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void PostedInspectionCheckListTable_CreateReportCommands(object sender, EventArgs e)
            {

                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE PostedInspectionCheckListTable_Report
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([PostedInspectionCheckListTable].[PostedInspectionID] Between @FirstCode AND @LastCode) 
                Order By [PostedInspectionCheckListTable].[PostedInspectionID]; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            }

	}
}
