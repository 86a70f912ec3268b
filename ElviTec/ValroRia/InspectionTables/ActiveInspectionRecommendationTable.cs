/*
 * Installs the stored procedures that read, insert, update, delete and list
 * ActiveInspectionRecommendationTable rows, each returned with the employee's code, name, phone
 * and email from EmployeeMasterTable. The constructor attaches handlers to the inherited events.
 * The base-select handler fills baseSelectCommand, and the other five paste it after SELECT into a
 * CREATE PROCEDURE text that each executes once on SQLConnection, so the base-select handler must
 * run first. Because of the inner join, a recommendation whose EmployeeID has no employee row
 * never appears in any result.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.InspectionTables
{
    /// <summary>
    /// Stored Procedure Code for ActiveInspectionRecommendationTable with Lookup for EmployeeMasterTable
    /// </summary>
    public class ActiveInspectionRecommendationTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// CTor
        /// </summary>
        public ActiveInspectionRecommendationTable()
        {
            // Attach to new Event
            CreateBaseSelectCommand += new EventHandler(ActiveInspectionRecommendationTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(ActiveInspectionRecommendationTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(ActiveInspectionRecommendationTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(ActiveInspectionRecommendationTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(ActiveInspectionRecommendationTable_CreateDeleteCommand);
            CreateReportCommands += new EventHandler(ActiveInspectionRecommendationTable_CreateReportCommands);
        }

        #region Active Inspection Recommendation TableHandler Code
        /// <summary>
        /// The fragment lists seven recommendation columns followed by six employee columns, so
        /// FirstName, LastName and the contact fields in every result come from the employee, not
        /// from the recommendation table. The trailing blank lines keep the appended Where apart
        /// from the join condition.
        /// </summary>
        private void ActiveInspectionRecommendationTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            baseSelectCommand = @"

                [ActiveInspectionRecommendationTable].[ActiveInspectionRecommendationID]
                , [ActiveInspectionRecommendationTable].[ActiveInspectionID]
                , [ActiveInspectionRecommendationTable].[RecommendationDateTime]
                , [ActiveInspectionRecommendationTable].[Completed]
                , [ActiveInspectionRecommendationTable].[CompletedDateTime]
                , [ActiveInspectionRecommendationTable].[EmployeeID]
                , [ActiveInspectionRecommendationTable].[ActiveInspectionRecommendation]
                , [EmployeeMasterTable].[EmployeeCode]     
                , [EmployeeMasterTable].[FirstName]     
                , [EmployeeMasterTable].[LastName]     
                , [EmployeeMasterTable].[WorkPhone]     
                , [EmployeeMasterTable].[CellPhone]     
                , [EmployeeMasterTable].[Email]     
                FROM [dbo].[ActiveInspectionRecommendationTable] 

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [ActiveInspectionRecommendationTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 


                ";
        }

        private void ActiveInspectionRecommendationTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // The inherited sqlCommand field is replaced on each call, and SQLConnection must be
            // open when ExecuteNonQuery runs.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionRecommendationTable_SelectByActiveInspectionID] 

                @ActiveInspectionID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([ActiveInspectionRecommendationTable].[ActiveInspectionID] = @ActiveInspectionID)
                Order By [EmployeeMasterTable].[EmployeeCode]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;

            // If a procedure with this name already exists, the CREATE is rejected and
            // ExecuteNonQuery throws a SqlException. The timeout above is 800 seconds.
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionRecommendationTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionRecommendationTable_Update] 

                @ActiveInspectionRecommendationID Int, 
                @ActiveInspectionID Int, 
                @RecommendationDateTime DateTime, 
                @Completed Bit, 
                @CompletedDateTime DateTime, 
                @EmployeeID Int, 
                @ActiveInspectionRecommendation VarChar(Max),

                @Original_ActiveInspectionRecommendationID Int, 
                @Original_ActiveInspectionID Int, 
                @Original_RecommendationDateTime DateTime, 
                @Original_Completed Bit, 
                @Original_CompletedDateTime DateTime, 
                @Original_EmployeeID Int  



                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[ActiveInspectionRecommendationTable] 
                SET 
                [ActiveInspectionID] = @ActiveInspectionID, 
                [RecommendationDateTime] = @RecommendationDateTime, 
                [Completed] = @Completed, 
                [CompletedDateTime] = @CompletedDateTime, 
                [EmployeeID] = @EmployeeID, 
                [ActiveInspectionRecommendation] = @ActiveInspectionRecommendation 
                WHERE 
                (([ActiveInspectionRecommendationID] = @Original_ActiveInspectionRecommendationID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([RecommendationDateTime] = @Original_RecommendationDateTime) AND 
                ([Completed] = @Original_Completed) AND 
                (([CompletedDateTime] IS NULL) OR ([CompletedDateTime] = @Original_CompletedDateTime)) AND 
                ([EmployeeID] = @Original_EmployeeID));
                


                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionRecommendationID = @ActiveInspectionRecommendationID);

                END;
                ";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionRecommendationTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionRecommendationTable_Insert] 

                @ActiveInspectionID Int, 
                @RecommendationDateTime DateTime, 
                @Completed Bit, 
                @CompletedDateTime DateTime, 
                @EmployeeID Int,
                @ActiveInspectionRecommendation VarChar(Max) 


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 



                INSERT INTO [dbo].[ActiveInspectionRecommendationTable] 
                ([ActiveInspectionID], 
                [RecommendationDateTime], 
                [Completed], 
                [CompletedDateTime], 
                [EmployeeID], 
                [ActiveInspectionRecommendation]) 
                VALUES 
                (@ActiveInspectionID, 
                @RecommendationDateTime, 
                @Completed, 
                @CompletedDateTime, 
                @EmployeeID, 
                @ActiveInspectionRecommendation);



                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionRecommendationID = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates ActiveInspectionRecommendationTable_Delete, which matches on the key and the
        /// five other compared columns and uses the same NULL rule for CompletedDateTime as the
        /// update. The recommendation text is not checked. With SET NOCOUNT OFF, a count of 0 tells
        /// the caller that nothing matched.
        /// </summary>
        private void ActiveInspectionRecommendationTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[ActiveInspectionRecommendationTable_Delete] 


                @Original_ActiveInspectionRecommendationID Int, 
                @Original_ActiveInspectionID Int, 
                @Original_RecommendationDateTime DateTime, 
                @Original_Completed Bit, 
                @Original_CompletedDateTime DateTime, 
                @Original_EmployeeID Int


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[ActiveInspectionRecommendationTable] 
                WHERE 
                (([ActiveInspectionRecommendationID] = @Original_ActiveInspectionRecommendationID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([RecommendationDateTime] = @Original_RecommendationDateTime) AND 
                ([Completed] = @Original_Completed) AND 
                (([CompletedDateTime] IS NULL) OR ([CompletedDateTime] = @Original_CompletedDateTime)) AND 
                ([EmployeeID] = @Original_EmployeeID));


                END;
                ";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Sp to List By ActiveInspectionID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActiveInspectionRecommendationTable_CreateReportCommands(object sender, EventArgs e)
        {
            // Rows come back for every ActiveInspectionID from @FirstCode to @LastCode inclusive,
            // grouped by inspection and then by EmployeeCode. For example, 3 and 4 return both
            // inspections' recommendations, while a reversed range such as 4 and 3 returns no
            // rows.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionRecommendationTable_ListByActiveInspectionID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([ActiveInspectionRecommendationTable].[ActiveInspectionID] Between @FirstCode And @LastCode)
                Order By [ActiveInspectionRecommendationTable].[ActiveInspectionID], [EmployeeMasterTable].[EmployeeCode]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }
        #endregion
    }
}
