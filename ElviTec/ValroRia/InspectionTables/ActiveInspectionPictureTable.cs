/*
 * Builds the stored procedures for ActiveInspectionPictureTable rows: a select by inspection, an
 * insert, an optimistic update and delete, and a ranged list for reports. The constructor only
 * attaches handlers to events of the StoredProcedures base class. Each handler except the
 * base-select one creates a new SqlCommand on the shared SQLConnection and runs one CREATE
 * PROCEDURE with ExecuteNonQuery. The select, update, insert and report handlers splice
 * baseSelectCommand into their text, so the base-select handler has to run before them.
 */
namespace ElviTec.ValroRia.InspectionTables
{
    using System;
    
    
    public class ActiveInspectionPictureTable: StoredProcedureStandard.StoredProcedures
    {

        /// <summary>
        /// Subscribes six handlers and runs no SQL itself; each handler runs only when the base
        /// class raises its event.
        /// </summary>
        public ActiveInspectionPictureTable()
        {
            CreateBaseSelectCommand += new EventHandler(ActiveInspectionPictureTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(ActiveInspectionPictureTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(ActiveInspectionPictureTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(ActiveInspectionPictureTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(ActiveInspectionPictureTable_CreateDeleteCommand);
            CreateReportCommands +=new EventHandler(ActiveInspectionPictureTable_CreateReportCommands);

        }

        private void ActiveInspectionPictureTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {

            // Holds the column list and FROM clause without the SELECT keyword, so other handlers
            // put SELECT in front and a WHERE after it. The trailing line break and spaces keep an
            // appended Where from running into the table name.
            baseSelectCommand = @"

                 [ActiveInspectionPictureTable].[ActiveInspectionPictureID]
                , [ActiveInspectionPictureTable].[ActiveInspectionID]
                , [ActiveInspectionPictureTable].[PictureDateTime]
                , [ActiveInspectionPictureTable].[PictureDescription]
                , [ActiveInspectionPictureTable].[PictureFileName]
                  FROM [dbo].[ActiveInspectionPictureTable] 

                ";

        }


        private void ActiveInspectionPictureTable_CreateSelectCommand(object sender, EventArgs e)
        {

            // Replaces the shared sqlCommand field with a fresh command bound to SQLConnection;
            // ExecuteNonQuery needs that connection to be open.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns every picture of one inspection, oldest PictureDateTime first. With the
            // default @ActiveInspectionID of 0 it returns only rows whose ActiveInspectionID is 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPictureTable_SelectByActiveInspectionID] 

                @ActiveInspectionID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([ActiveInspectionPictureTable].[ActiveInspectionID] = @ActiveInspectionID)
                Order By [ActiveInspectionPictureTable].[PictureDateTime]; 

                END;
                ";

            // CommandTimeout is in seconds, so 800 allows a little over thirteen minutes. If a
            // procedure with this name already exists, CREATE PROCEDURE fails and ExecuteNonQuery
            // throws a SqlException.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        private void ActiveInspectionPictureTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The UPDATE takes effect only when every column still equals its Original_ value, so
            // a row changed since it was read is left alone; a column holding NULL never satisfies
            // =, so such a row is not matched either. The closing SELECT returns the row by
            // @ActiveInspectionPictureID whether or not the update matched.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPictureTable_Update] 

                @ActiveInspectionPictureID Int, 
                @ActiveInspectionID Int, 
                @PictureDateTime DateTime, 
                @PictureDescription VarChar(Max),
                @PictureFileName VarChar(120), 

                @Original_ActiveInspectionPictureID Int, 
                @Original_ActiveInspectionID Int, 
                @Original_PictureDateTime DateTime, 
                @Original_PictureDescription VarChar(Max),
                @Original_PictureFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[ActiveInspectionPictureTable] 
                SET 
                [ActiveInspectionID] = @ActiveInspectionID, 
                [PictureDateTime] = @PictureDateTime, 
                [PictureDescription] = @PictureDescription, 
                [PictureFileName] = @PictureFileName 
                WHERE 
                (([ActiveInspectionPictureID] = @Original_ActiveInspectionPictureID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([PictureDateTime] = @Original_PictureDateTime) AND 
                ([PictureDescription] = @Original_PictureDescription) AND 
                ([PictureFileName] = @Original_PictureFileName));

                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionPictureID = @ActiveInspectionPictureID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }



        private void ActiveInspectionPictureTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Takes no ID parameter because the database generates it. The closing SELECT finds
            // the new row through SCOPE_IDENTITY(), the identity value generated in this
            // procedure's scope, so the caller gets the row back with its new ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPictureTable_Insert] 

                @ActiveInspectionID Int, 
                @PictureDateTime DateTime, 
                @PictureDescription VarChar(Max),
                @PictureFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[ActiveInspectionPictureTable] 
                ([ActiveInspectionID], 
                [PictureDateTime], 
                [PictureDescription], 
                [PictureFileName]) 
                VALUES 
                (@ActiveInspectionID, 
                @PictureDateTime, 
                @PictureDescription, 
                @PictureFileName);



                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionPictureID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        private void ActiveInspectionPictureTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Deletes only when all five columns match the Original_ values. If the row was
            // changed or removed in the meantime, nothing is deleted and no error is raised; the
            // affected-row count, reported because of SET NOCOUNT OFF, is then 0.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[ActiveInspectionPictureTable_Delete] 


                @Original_ActiveInspectionPictureID Int, 
                @Original_ActiveInspectionID Int, 
                @Original_PictureDateTime DateTime, 
                @Original_PictureDescription VarChar(Max),
                @Original_PictureFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[ActiveInspectionPictureTable] 
                WHERE 
                (([ActiveInspectionPictureID] = @Original_ActiveInspectionPictureID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([PictureDateTime] = @Original_PictureDateTime) AND 
                ([PictureDescription] = @Original_PictureDescription) AND 
                ([PictureFileName] = @Original_PictureFileName));



                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        private void ActiveInspectionPictureTable_CreateReportCommands(object sender, EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The range applies to ActiveInspectionID, and BETWEEN is inclusive. With 5 and 7 it
            // returns pictures of inspections 5, 6 and 7, grouped by inspection and then sorted by
            // time and description. A @FirstCode greater than @LastCode returns nothing.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPictureTable_ListByActiveInspectionID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([ActiveInspectionPictureTable].[ActiveInspectionID] Between @FirstCode And @LastCode)
                Order By [ActiveInspectionPictureTable].[ActiveInspectionID], [ActiveInspectionPictureTable].[PictureDateTime], [ActiveInspectionPictureTable].[PictureDescription];



                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();



        }

    }





}
