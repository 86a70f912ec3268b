/*
 * Creates the SQL Server stored procedures that read, update, insert, delete and list rows of
 * TrainingPDFTable. The constructor attaches one handler to each creation event of the base class,
 * and each handler runs a single CREATE PROCEDURE batch over the inherited SQLConnection. The
 * base-select handler only fills the shared baseSelectCommand string, and the other handlers paste
 * that string into their SQL. The base-select handler must therefore run before the others, or
 * they build their procedures from whatever baseSelectCommand held at the time.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace ElviTec.ValroRia.TrainingTables
{
    /// <summary>
    /// The handlers share the inherited sqlCommand and SQLConnection fields, so they are meant to
    /// run one after another, not at the same time.
    /// </summary>
    public class TrainingPDFTable : StoredProcedureStandard.StoredProcedures
    {
        public TrainingPDFTable()
        {
            // The base-select handler is attached first because every later handler reads the
            // baseSelectCommand string that it sets.
            CreateBaseSelectCommand += new EventHandler(TrainingPDFTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(TrainingPDFTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(TrainingPDFTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(TrainingPDFTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(TrainingPDFTable_CreateDeleteCommand);
            CreateReportCommands += new EventHandler(TrainingPDFTable_CreateReportCommands);
        }


        private void TrainingPDFTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // Holds the column list and FROM clause but no SELECT keyword, so callers prefix
            // "SELECT " and add their own WHERE. The trailing newline and spaces keep an appended
            // "Where" from joining the table name.
            baseSelectCommand = @"

                 [TrainingPDFTable].[TrainingPDFID]
                , [TrainingPDFTable].[TrainingScheduleID]
                , [TrainingPDFTable].[PDFDateTime]
                , [TrainingPDFTable].[PDFType]
                , [TrainingPDFTable].[PDFDescription]
                , [TrainingPDFTable].[PDFFileName]
                  FROM [dbo].[TrainingPDFTable] 

                ";
        }// End TrainingPDFTable_CreateBaseSelectCommand(object sender, EventArgs e)




        private void TrainingPDFTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // A fresh command for each procedure replaces the shared field, so no text or settings
            // carry over from an earlier handler.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The parameter defaults to 0, so a call without it returns only rows whose
            // TrainingScheduleID is 0. Rows come grouped by PDFType, oldest first within each
            // type.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingPDFTable_SelectByTrainingScheduleID] 

                @TrainingScheduleID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([TrainingPDFTable].[TrainingScheduleID] = @TrainingScheduleID)
                Order By [TrainingPDFTable].[PDFType], [TrainingPDFTable].[PDFDateTime]; 

                END;
                ";
            // 800 seconds, well above the ADO.NET default of 30, so a slow CREATE on a busy server
            // is not cut off.
            sqlCommand.CommandTimeout = 800;
            // CREATE PROCEDURE fails with a SqlException if a procedure of that name already
            // exists, so this runs once per database.
            sqlCommand.ExecuteNonQuery();
        }// End TrainingPDFTable_CreateSelectCommand(object sender, EventArgs e)




        private void TrainingPDFTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Optimistic concurrency: the row changes only if every column still equals its
            // original value. If another user changed any column, zero rows are updated and no
            // error is raised. Because = is false for NULL, a row holding NULL in any column is
            // never matched. The closing SELECT still returns the row by @TrainingPDFID, so the
            // caller can compare it with what it sent.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingPDFTable_Update] 

                @TrainingPDFID Int, 
                @TrainingScheduleID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120), 

                @Original_TrainingPDFID Int, 
                @Original_TrainingScheduleID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[TrainingPDFTable] 
                SET 
                [TrainingScheduleID] = @TrainingScheduleID, 
                [PDFDateTime] = @PDFDateTime, 
                [PDFType] = @PDFType, 
                [PDFDescription] = @PDFDescription, 
                [PDFFileName] = @PDFFileName 
                WHERE 
                (([TrainingPDFID] = @Original_TrainingPDFID) AND 
                ([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));

                SELECT " + baseSelectCommand + @" WHERE (TrainingPDFID = @TrainingPDFID); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }// End TrainingPDFTable_CreateUpdateCommand(object sender, EventArgs e)




        private void TrainingPDFTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // After the insert, SCOPE_IDENTITY() gives the identity value created in this
            // procedure's scope, so the closing SELECT returns just the new row with its generated
            // TrainingPDFID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingPDFTable_Insert] 

                @TrainingScheduleID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[TrainingPDFTable] 
                ([TrainingScheduleID], 
                [PDFDateTime], 
                [PDFType], 
                [PDFDescription], 
                [PDFFileName]) 
                VALUES 
                (@TrainingScheduleID, 
                @PDFDateTime, 
                @PDFType, 
                @PDFDescription, 
                @PDFFileName);



                SELECT " + baseSelectCommand + @" WHERE (TrainingPDFID = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }// End TrainingPDFTable_CreateInsertCommand(object sender, EventArgs e)




        private void TrainingPDFTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Matches on all original column values, like the update. A row edited since it was
            // read is left in place, with zero rows affected and no error.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[TrainingPDFTable_Delete] 


                @Original_TrainingPDFID Int, 
                @Original_TrainingScheduleID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[TrainingPDFTable] 
                WHERE 
                (([TrainingPDFID] = @Original_TrainingPDFID) AND 
                ([TrainingScheduleID] = @Original_TrainingScheduleID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));



                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }// End TrainingPDFTable_ CreateDeleteCommand(object sender, EventArgs e)




        private void TrainingPDFTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN includes both ends: FirstCode 5 and LastCode 7 return schedules 5, 6 and 7.
            // If FirstCode is greater than LastCode, no rows come back. Rows are sorted by
            // schedule, then by date, type and description.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingPDFTable_ListByTrainingID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([TrainingPDFTable].[TrainingScheduleID] Between @FirstCode And @LastCode)
                Order By [TrainingPDFTable].[TrainingScheduleID], [TrainingPDFTable].[PDFDateTime]
                , [TrainingPDFTable].[PDFType]
                , [TrainingPDFTable].[PDFDescription];


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }//End TrainingPDFTable_CreateReportCommands


    }// End public class TrainingPDFTable : StoredProcedureStandard.StoredProcedures
}
