/*
 * Builds and runs the SQL Server statements that create stored procedures for selecting, updating,
 * inserting, deleting and range-listing rows of IncidentPictureTable. The constructor attaches one
 * handler to each creation event of the inherited StoredProcedures type. Each handler puts a
 * CREATE PROCEDURE statement on the shared sqlCommand field and runs it on the inherited
 * SQLConnection. The base-select handler runs nothing itself: it only fills baseSelectCommand, the
 * column list and FROM clause that the other handlers paste after SELECT, so it must run before
 * them.
 */
using System;


namespace ElviTec.ValroRia.IncidentTables
{
    public class IncidentPictureTable : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures
    {

        /// <summary>
        /// Only subscribes the handlers; no SQL runs until the inherited events are raised.
        /// </summary>
        public IncidentPictureTable()
        {
            CreateBaseSelectCommand += new System.EventHandler(IncidentPictureTable_CreateBaseSelectCommand);
            CreateSelectCommand += new System.EventHandler(IncidentPictureTable_CreateSelectCommand);
            CreateUpdateCommand += new System.EventHandler(IncidentPictureTable_CreateUpdateCommand);
            CreateInsertCommand += new System.EventHandler(IncidentPictureTable_CreateInsertCommand);
            CreateDeleteCommand += new System.EventHandler(IncidentPictureTable_CreateDeleteCommand);
            CreateReportCommands += new System.EventHandler(IncidentPictureTable_CreateReportCommands);
        }

        void IncidentPictureTable_CreateBaseSelectCommand(object sender, System.EventArgs e)
        {
            // Ends with FROM and trailing whitespace, so callers can append a Where clause
            // directly; it starts with the column list, so callers must put SELECT in front of it.
            baseSelectCommand = @"

                 [IncidentPictureTable].[IncidentPictureID]
                , [IncidentPictureTable].[IncidentMasterID]
                , [IncidentPictureTable].[PictureDateTime]
                , [IncidentPictureTable].[PictureDescription]
                , [IncidentPictureTable].[PictureFileName]
                  FROM [dbo].[IncidentPictureTable] 

                ";
        }
        void IncidentPictureTable_CreateSelectCommand(object sender, System.EventArgs e)
        {
            // Each handler replaces the shared sqlCommand field with a fresh command, so only the
            // most recently run statement stays reachable through it.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // The parameter defaults to 0, so calling the procedure without a value returns the
            // pictures whose IncidentMasterID is 0, oldest PictureDateTime first.
            sqlCommand.CommandText =
               @"

                CREATE PROCEDURE [dbo].[IncidentPictureTable_SelectByIncidentMasterID] 

                @IncidentMasterID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([IncidentPictureTable].[IncidentMasterID] = @IncidentMasterID)
                Order By [IncidentPictureTable].[PictureDateTime]; 

                END;
                ";
            // SqlCommand.CommandTimeout is in seconds, so each creation statement may run up to
            // 800 seconds before it is cancelled.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery needs SQLConnection to be open; if a procedure of this name already
            // exists, CREATE PROCEDURE fails and the call throws a SqlException.
            sqlCommand.ExecuteNonQuery();
        }

        void IncidentPictureTable_CreateUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // The update only touches the row whose current values all equal the @Original_
            // values, so a row changed since it was read is left alone. The trailing SELECT still
            // returns that row by @IncidentPictureID, giving the caller its current stored values
            // whether or not the update matched.
            sqlCommand.CommandText =
        @"

                CREATE PROCEDURE [dbo].[IncidentPictureTable_Update] 

                @IncidentPictureID Int, 
                @IncidentMasterID Int, 
                @PictureDateTime DateTime, 
                @PictureDescription VarChar(Max),
                @PictureFileName VarChar(120), 

                @Original_IncidentPictureID Int, 
                @Original_IncidentMasterID Int, 
                @Original_PictureDateTime DateTime, 
                @Original_PictureDescription VarChar(Max),
                @Original_PictureFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[IncidentPictureTable] 
                SET 
                [IncidentMasterID] = @IncidentMasterID, 
                [PictureDateTime] = @PictureDateTime, 
                [PictureDescription] = @PictureDescription, 
                [PictureFileName] = @PictureFileName 
                WHERE 
                (([IncidentPictureID] = @Original_IncidentPictureID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([PictureDateTime] = @Original_PictureDateTime) AND 
                ([PictureDescription] = @Original_PictureDescription) AND 
                ([PictureFileName] = @Original_PictureFileName));

                SELECT " + baseSelectCommand + @" WHERE (IncidentPictureID = @IncidentPictureID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            // The same open-connection rule and the same name-collision failure apply to each of
            // the following creation calls.
            sqlCommand.ExecuteNonQuery();
        }

        void IncidentPictureTable_CreateInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // The new key is not a parameter; the trailing SELECT finds the inserted row through
            // SCOPE_IDENTITY(), which relies on IncidentPictureID being an identity column. It
            // then hands that row, with its generated ID, back to the caller.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[IncidentPictureTable_Insert] 

                @IncidentMasterID Int, 
                @PictureDateTime DateTime, 
                @PictureDescription VarChar(Max),
                @PictureFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[IncidentPictureTable] 
                ([IncidentMasterID], 
                [PictureDateTime], 
                [PictureDescription], 
                [PictureFileName]) 
                VALUES 
                (@IncidentMasterID, 
                @PictureDateTime, 
                @PictureDescription, 
                @PictureFileName);



                SELECT " + baseSelectCommand + @" WHERE (IncidentPictureID = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }

        void IncidentPictureTable_CreateDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Like the update, the delete matches on every original column value, so a row edited
            // since it was read is not removed and zero rows are affected.
            sqlCommand.CommandText =
             @"


                CREATE PROCEDURE [dbo].[IncidentPictureTable_Delete] 


                @Original_IncidentPictureID Int, 
                @Original_IncidentMasterID Int, 
                @Original_PictureDateTime DateTime, 
                @Original_PictureDescription VarChar(Max),
                @Original_PictureFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[IncidentPictureTable] 
                WHERE 
                (([IncidentPictureID] = @Original_IncidentPictureID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([PictureDateTime] = @Original_PictureDateTime) AND 
                ([PictureDescription] = @Original_PictureDescription) AND 
                ([PictureFileName] = @Original_PictureFileName));



                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IncidentPictureTable_CreateReportCommands(object sender, System.EventArgs e)
        {

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN is inclusive: @FirstCode 10 and @LastCode 12 returns the pictures of masters
            // 10, 11 and 12. The rows are grouped by master and then sorted by date and
            // description. If @FirstCode is greater than @LastCode, no rows come back.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[IncidentPictureTable_ListByIncidentID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([IncidentPictureTable].[IncidentMasterID] Between @FirstCode And @LastCode)
                Order By [IncidentPictureTable].[IncidentMasterID], [IncidentPictureTable].[PictureDateTime], [IncidentPictureTable].[PictureDescription];



                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            
            }
    }
}
