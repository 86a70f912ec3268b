/*
 * Installs the SQL Server stored procedures that select, update, insert, delete and list posted
 * inspection recommendations, each joined to the employee linked to the recommendation. The class
 * hooks six handlers to events of its StoredProcedures base. One handler builds a shared column
 * list and join, and the others splice it into the procedure text they send over the base's
 * SQLConnection. Because of that shared text, the base-select event must be raised before the
 * events that create procedures.
 */
using System;
using StoredProcedureStandard = ElviTec.ValroRia.StoredProcedureStandard;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.InspectionTables
{
    /// <summary>
    /// Holds no state of its own; it reads and writes the baseSelectCommand, sqlCommand and
    /// SQLConnection members that it inherits.
    /// </summary>
    public class PostedInspectionRecommendationTable : StoredProcedureStandard::StoredProcedures
    {
        //Constructor
        public PostedInspectionRecommendationTable()
        {
            // The base class decides when these events are raised. Four of the later handlers
            // concatenate baseSelectCommand into their SQL, so if they ran first they would use
            // whatever the field held before.
            CreateBaseSelectCommand += new EventHandler(PostedInspectionRecommendationTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(PostedInspectionRecommendationTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(PostedInspectionRecommendationTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(PostedInspectionRecommendationTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(PostedInspectionRecommendationTable_CreateDeleteCommand);
            CreateReportCommands += new EventHandler(PostedInspectionRecommendationTable_CreateReportCommands);
        }
        private void PostedInspectionRecommendationTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // The fragment has no SELECT keyword and no WHERE clause, since each caller prepends
            // "SELECT " and appends its own filter. The trailing blank lines keep an appended
            // "Where" from running into the join condition. Because the join is INNER, a
            // recommendation whose EmployeeID has no row in EmployeeMasterTable is left out of
            // every result.
            baseSelectCommand = @"

                [PostedInspectionRecommendationTable].[PostedInspectionRecommendationID]
                , [PostedInspectionRecommendationTable].[PostedInspectionID]
                , [PostedInspectionRecommendationTable].[RecommendationDateTime]
                , [PostedInspectionRecommendationTable].[Completed]
                , [PostedInspectionRecommendationTable].[CompletedDateTime]
                , [PostedInspectionRecommendationTable].[EmployeeID]
                , [PostedInspectionRecommendationTable].[PostedInspectionRecommendation]
                , [EmployeeMasterTable].[EmployeeCode]     
                , [EmployeeMasterTable].[FirstName]     
                , [EmployeeMasterTable].[LastName]     
                , [EmployeeMasterTable].[WorkPhone]     
                , [EmployeeMasterTable].[CellPhone]     
                , [EmployeeMasterTable].[Email]     
                FROM [dbo].[PostedInspectionRecommendationTable] 

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [PostedInspectionRecommendationTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 


                ";
        }
        private void PostedInspectionRecommendationTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // A fresh command is built on each handler's call and stored in the inherited
            // sqlCommand field, replacing the command left there by the previous handler.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Running this text creates the procedure rather than querying data. SQL Server raises
            // an error if a procedure of that name already exists, and ExecuteNonQuery then
            // throws. Because @PostedInspectionID defaults to 0, a call that omits it returns only
            // rows whose PostedInspectionID is 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionRecommendationTable_SelectByPostedInspectionID] 

                @PostedInspectionID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([PostedInspectionRecommendationTable].[PostedInspectionID] = @PostedInspectionID)
                Order By [EmployeeMasterTable].[EmployeeCode]; 

                END;
                ";
            // The timeout is given in seconds, so 800 allows a little over thirteen minutes.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery needs SQLConnection to be open already, because the command does not
            // open it.
            sqlCommand.ExecuteNonQuery();
        }
        private void PostedInspectionRecommendationTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The WHERE clause checks each original value except the VarChar(Max) text, so the
            // update applies only when the stored row is unchanged since it was read. For example,
            // if someone else set Completed to 1 and the caller passes @Original_Completed = 0, no
            // row is updated. The closing SELECT looks the row up by the new
            // @PostedInspectionRecommendationID and returns whatever is stored then. A stored NULL
            // CompletedDateTime passes its check whatever original value is supplied.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionRecommendationTable_Update] 

                @PostedInspectionRecommendationID Int, 
                @PostedInspectionID Int, 
                @RecommendationDateTime DateTime, 
                @Completed Bit, 
                @CompletedDateTime DateTime, 
                @EmployeeID Int, 
                @PostedInspectionRecommendation VarChar(Max),

                @Original_PostedInspectionRecommendationID Int, 
                @Original_PostedInspectionID Int, 
                @Original_RecommendationDateTime DateTime, 
                @Original_Completed Bit, 
                @Original_CompletedDateTime DateTime, 
                @Original_EmployeeID Int  



                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[PostedInspectionRecommendationTable] 
                SET 
                [PostedInspectionID] = @PostedInspectionID, 
                [RecommendationDateTime] = @RecommendationDateTime, 
                [Completed] = @Completed, 
                [CompletedDateTime] = @CompletedDateTime, 
                [EmployeeID] = @EmployeeID, 
                [PostedInspectionRecommendation] = @PostedInspectionRecommendation 
                WHERE 
                (([PostedInspectionRecommendationID] = @Original_PostedInspectionRecommendationID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([RecommendationDateTime] = @Original_RecommendationDateTime) AND 
                ([Completed] = @Original_Completed) AND 
                (([CompletedDateTime] IS NULL) OR ([CompletedDateTime] = @Original_CompletedDateTime)) AND 
                ([EmployeeID] = @Original_EmployeeID));
                


                SELECT " + baseSelectCommand + " WHERE (PostedInspectionRecommendationID = @PostedInspectionRecommendationID);\r\n"
                              + @"
                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void PostedInspectionRecommendationTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // After the INSERT, the new row is read back with its employee columns by matching the
            // ID to SCOPE_IDENTITY(). That function gives the identity value generated in this
            // procedure's scope, so a caller receives the row it just inserted.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionRecommendationTable_Insert] 

                @PostedInspectionID Int, 
                @RecommendationDateTime DateTime, 
                @Completed Bit, 
                @CompletedDateTime DateTime, 
                @EmployeeID Int,
                @PostedInspectionRecommendation VarChar(Max) 


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 



                INSERT INTO [dbo].[PostedInspectionRecommendationTable] 
                ([PostedInspectionID], 
                [RecommendationDateTime], 
                [Completed], 
                [CompletedDateTime], 
                [EmployeeID], 
                [PostedInspectionRecommendation]) 
                VALUES 
                (@PostedInspectionID, 
                @RecommendationDateTime, 
                @Completed, 
                @CompletedDateTime, 
                @EmployeeID, 
                @PostedInspectionRecommendation);



                SELECT " + baseSelectCommand + " WHERE (PostedInspectionRecommendationID = SCOPE_IDENTITY());\r\n"
                              + @"
                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void PostedInspectionRecommendationTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Uses the same original-value match as the update procedure, so a row changed since
            // it was read is not deleted. With SET NOCOUNT OFF, the caller receives the
            // affected-row count and can tell a conflict (0) from a delete (1).
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[PostedInspectionRecommendationTable_Delete] 


                @Original_PostedInspectionRecommendationID Int, 
                @Original_PostedInspectionID Int, 
                @Original_RecommendationDateTime DateTime, 
                @Original_Completed Bit, 
                @Original_CompletedDateTime DateTime, 
                @Original_EmployeeID Int


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[PostedInspectionRecommendationTable] 
                WHERE 
                (([PostedInspectionRecommendationID] = @Original_PostedInspectionRecommendationID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([RecommendationDateTime] = @Original_RecommendationDateTime) AND 
                ([Completed] = @Original_Completed) AND 
                (([CompletedDateTime] IS NULL) OR ([CompletedDateTime] = @Original_CompletedDateTime)) AND 
                ([EmployeeID] = @Original_EmployeeID));


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void PostedInspectionRecommendationTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @FirstCode and @LastCode bound PostedInspectionID, not employee codes, and BETWEEN
            // includes both ends. For example, 5 and 7 return the recommendations of inspections
            // 5, 6 and 7. If @FirstCode is greater than @LastCode, no rows are returned. Results
            // are grouped by inspection, then ordered by employee code within each inspection.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionRecommendationTable_ListByPostedInspectionID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([PostedInspectionRecommendationTable].[PostedInspectionID] Between @FirstCode And @LastCode)
                Order By [PostedInspectionRecommendationTable].[PostedInspectionID], [EmployeeMasterTable].[EmployeeCode]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // Like the other handlers, this creates the procedure once. Calling it again against
            // the same database fails because the name is already taken.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
