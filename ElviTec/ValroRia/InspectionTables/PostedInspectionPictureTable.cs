/*
 * Creates the stored procedures that list, update, insert, delete and report rows of
 * PostedInspectionPictureTable, each holding a picture's file name, description and time for one
 * posted inspection ID. The constructor attaches six handlers to inherited events. The base-select
 * handler sets the shared baseSelectCommand text, which the select, update, insert and report
 * handlers build on, so it must run first. Each creating handler puts a new command in the
 * inherited sqlCommand field, binds it to SQLConnection and runs its CREATE PROCEDURE text once.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.InspectionTables
{
    /// <summary>
    /// Posted Inspection Picture Table Class
    /// </summary>
    public class PostedInspectionPictureTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Initialize The Class
        /// </summary>
        public PostedInspectionPictureTable()
        {
            CreateBaseSelectCommand += PostedInspectionPictureTable_CreateBaseSelectCommand;
            CreateSelectCommand += PostedInspectionPictureTable_CreateSelectCommand;
            CreateUpdateCommand += PostedInspectionPictureTable_CreateUpdateCommand;
            CreateInsertCommand += PostedInspectionPictureTable_CreateInsertCommand;
            CreateDeleteCommand += PostedInspectionPictureTable_CreateDeleteCommand;

            CreateReportCommands += PostedInspectionPictureTable_CreateReportCommands;
        }

        /// <summary>
        /// Create Table Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void PostedInspectionPictureTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // The handlers below supply the SELECT keyword before this text and a Where clause
            // after it, relying on its trailing whitespace to keep the FROM clause and Where
            // apart.
            baseSelectCommand = @"

                 [PostedInspectionPictureTable].[PostedInspectionPictureID]
                , [PostedInspectionPictureTable].[PostedInspectionID]
                , [PostedInspectionPictureTable].[PictureDateTime]
                , [PostedInspectionPictureTable].[PictureDescription]
                , [PostedInspectionPictureTable].[PictureFileName]
                  FROM [dbo].[PostedInspectionPictureTable] 

                ";
        }

        /// <summary>
        /// Create Select Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void PostedInspectionPictureTable_CreateSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns all pictures for one posted inspection, oldest PictureDateTime first;
            // omitting @PostedInspectionID uses 0. There is no second sort key, so pictures with
            // equal times come back in no defined order.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPictureTable_SelectByPostedInspectionID] 

                @PostedInspectionID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([PostedInspectionPictureTable].[PostedInspectionID] = @PostedInspectionID)
                Order By [PostedInspectionPictureTable].[PictureDateTime]; 

                END;
                ";
            // The 800-second timeout covers only the CREATE statement run here, not later
            // executions of the procedure.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Create Update Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void PostedInspectionPictureTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The row changes only if ID, posted inspection ID, time, description and file name
            // all still equal the @Original_ values, including the VarChar(Max) description, so
            // any edit in between leaves zero rows updated. The final SELECT reads the row by
            // @PostedInspectionPictureID and returns it in both cases, giving the caller its
            // current state.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPictureTable_Update] 

                @PostedInspectionPictureID Int, 
                @PostedInspectionID Int, 
                @PictureDateTime DateTime, 
                @PictureDescription VarChar(Max),
                @PictureFileName VarChar(120), 

                @Original_PostedInspectionPictureID Int, 
                @Original_PostedInspectionID Int, 
                @Original_PictureDateTime DateTime, 
                @Original_PictureDescription VarChar(Max),
                @Original_PictureFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[PostedInspectionPictureTable] 
                SET 
                [PostedInspectionID] = @PostedInspectionID, 
                [PictureDateTime] = @PictureDateTime, 
                [PictureDescription] = @PictureDescription, 
                [PictureFileName] = @PictureFileName 
                WHERE 
                (([PostedInspectionPictureID] = @Original_PostedInspectionPictureID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([PictureDateTime] = @Original_PictureDateTime) AND 
                ([PictureDescription] = @Original_PictureDescription) AND 
                ([PictureFileName] = @Original_PictureFileName));

                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionPictureID = @PostedInspectionPictureID); 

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
        void PostedInspectionPictureTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // PostedInspectionPictureID is not inserted. SCOPE_IDENTITY() supplies the ID this
            // INSERT generated, so the SELECT returns exactly the new picture row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPictureTable_Insert] 

                @PostedInspectionID Int, 
                @PictureDateTime DateTime, 
                @PictureDescription VarChar(Max),
                @PictureFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[PostedInspectionPictureTable] 
                ([PostedInspectionID], 
                [PictureDateTime], 
                [PictureDescription], 
                [PictureFileName]) 
                VALUES 
                (@PostedInspectionID, 
                @PictureDateTime, 
                @PictureDescription, 
                @PictureFileName);



                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionPictureID = SCOPE_IDENTITY());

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
        void PostedInspectionPictureTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The row is removed only when all five stored values match the @Original_ values.
            // Otherwise nothing is deleted and no error is raised, so only the row count reported
            // to the caller shows the conflict.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[PostedInspectionPictureTable_Delete] 


                @Original_PostedInspectionPictureID Int, 
                @Original_PostedInspectionID Int, 
                @Original_PictureDateTime DateTime, 
                @Original_PictureDescription VarChar(Max),
                @Original_PictureFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[PostedInspectionPictureTable] 
                WHERE 
                (([PostedInspectionPictureID] = @Original_PostedInspectionPictureID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([PictureDateTime] = @Original_PictureDateTime) AND 
                ([PictureDescription] = @Original_PictureDescription) AND 
                ([PictureFileName] = @Original_PictureFileName));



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
        void PostedInspectionPictureTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Lists pictures for every posted inspection ID from @FirstCode to @LastCode
            // inclusive, grouped by inspection ID and then ordered by time and description. For
            // example, 20 and 21 return both inspections' pictures, with 20's first.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPictureTable_ListByPostedInspectionID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([PostedInspectionPictureTable].[PostedInspectionID] Between @FirstCode And @LastCode)
                Order By [PostedInspectionPictureTable].[PostedInspectionID], [PostedInspectionPictureTable].[PictureDateTime], [PostedInspectionPictureTable].[PictureDescription];



                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // Execution errors, such as an existing procedure with the same name, propagate out of
            // this handler as exceptions.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
