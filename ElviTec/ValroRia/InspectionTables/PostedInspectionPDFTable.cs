/*
 * Creates the SQL Server stored procedures for PostedInspectionPDFTable, whose rows carry a PDF
 * type, description, file name and date-time under a PostedInspectionID. As in
 * WitnessStatementTable, the constructor hooks the six StoredProcedures events, and the
 * base-select handler stores the shared column list and FROM clause in baseSelectCommand. The
 * remaining handlers embed that text in CREATE PROCEDURE statements executed on SQLConnection, so
 * the base-select event must be raised first.
 */
using System;
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.InspectionTables
{
    public class PostedInspectionPDFTable : StoredProcedures
    {
        /// <summary>
        /// Only subscribes; each handler runs when the base class raises its event, and an existing
        /// procedure of the same name makes that handler throw.
        /// </summary>
        public PostedInspectionPDFTable() 
        {
            CreateBaseSelectCommand += PostedInspectionPDFTable_CreateBaseSelectCommand;
            CreateSelectCommand += PostedInspectionPDFTable_CreateSelectCommand;
            CreateUpdateCommand += PostedInspectionPDFTable_CreateUpdateCommand;
            CreateInsertCommand += PostedInspectionPDFTable_CreateInsertCommand;
            CreateDeleteCommand += PostedInspectionPDFTable_CreateDeleteCommand;
            CreateReportCommands += PostedInspectionPDFTable_CreateReportCommands;
        }

        void PostedInspectionPDFTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // There are no joins here, so every stored row can be returned with its six columns.
            // The text leaves out SELECT and ends in whitespace so the appended WHERE clauses stay
            // separate.
            baseSelectCommand = @"

                 [PostedInspectionPDFTable].[PostedInspectionPDFID]
                , [PostedInspectionPDFTable].[PostedInspectionID]
                , [PostedInspectionPDFTable].[PDFDateTime]
                , [PostedInspectionPDFTable].[PDFType]
                , [PostedInspectionPDFTable].[PDFDescription]
                , [PostedInspectionPDFTable].[PDFFileName]
                  FROM [dbo].[PostedInspectionPDFTable] 

                ";

        }


        void PostedInspectionPDFTable_CreateSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPDFTable_SelectByPostedInspectionID] 

                @PostedInspectionID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([PostedInspectionPDFTable].[PostedInspectionID] = @PostedInspectionID)
                Order By [PostedInspectionPDFTable].[PDFType], [PostedInspectionPDFTable].[PDFDateTime]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void PostedInspectionPDFTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // A NULL PDFDescription or PDFFileName in the stored row never equals its @Original_
            // value under ANSI_NULLS, so such a row can be neither updated nor deleted through
            // these procedures.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPDFTable_Update] 

                @PostedInspectionPDFID Int, 
                @PostedInspectionID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120), 

                @Original_PostedInspectionPDFID Int, 
                @Original_PostedInspectionID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[PostedInspectionPDFTable] 
                SET 
                [PostedInspectionID] = @PostedInspectionID, 
                [PDFDateTime] = @PDFDateTime, 
                [PDFType] = @PDFType, 
                [PDFDescription] = @PDFDescription, 
                [PDFFileName] = @PDFFileName 
                WHERE 
                (([PostedInspectionPDFID] = @Original_PostedInspectionPDFID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));

                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionPDFID = @PostedInspectionPDFID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Defines PostedInspectionPDFTable_Insert. PostedInspectionPDFID is not passed, and the
        /// new row is returned by matching SCOPE_IDENTITY(), the identity that this INSERT
        /// generated in the procedure's own scope.
        /// </summary>
        void PostedInspectionPDFTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPDFTable_Insert] 

                @PostedInspectionID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[PostedInspectionPDFTable] 
                ([PostedInspectionID], 
                [PDFDateTime], 
                [PDFType], 
                [PDFDescription], 
                [PDFFileName]) 
                VALUES 
                (@PostedInspectionID, 
                @PDFDateTime, 
                @PDFType, 
                @PDFDescription, 
                @PDFFileName);



                SELECT " + baseSelectCommand + @" WHERE (PostedInspectionPDFID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Defines PostedInspectionPDFTable_Delete, which removes a row only while all six columns
        /// still hold the values the caller read. With NOCOUNT OFF, an affected count of 0 shows
        /// that the row had changed or was already gone.
        /// </summary>
        void PostedInspectionPDFTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[PostedInspectionPDFTable_Delete] 


                @Original_PostedInspectionPDFID Int, 
                @Original_PostedInspectionID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[PostedInspectionPDFTable] 
                WHERE 
                (([PostedInspectionPDFID] = @Original_PostedInspectionPDFID) AND 
                ([PostedInspectionID] = @Original_PostedInspectionID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));



                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void PostedInspectionPDFTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PostedInspectionPDFTable_ListByPostedInspectionID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([PostedInspectionPDFTable].[PostedInspectionID] Between @FirstCode And @LastCode)
                Order By [PostedInspectionPDFTable].[PostedInspectionID], [PostedInspectionPDFTable].[PDFDateTime]
                , [PostedInspectionPDFTable].[PDFType]
                , [PostedInspectionPDFTable].[PDFDescription];


                END;
                ";

            // CommandTimeout is in seconds; if creation fails, ExecuteNonQuery throws here and
            // sqlCommand keeps holding this command.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

    }
}
