/*
 * Creates, on the SQL Server reached through the inherited SQLConnection, the stored procedures
 * that read and write IncidentPDFTable rows; it defines them but never calls them. The constructor
 * hooks one handler to each of six inherited events. The base-select handler fills the shared
 * baseSelectCommand field with the column list and FROM clause. The select, update, insert and
 * report handlers paste that text into their own CREATE PROCEDURE statements, so it must have run
 * before them. Each creating handler puts a new command in the inherited sqlCommand field and
 * executes it once.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.IncidentTables
{
    /// <summary>
    /// Incident PDF Table Class
    /// </summary>
    public class IncidentPDFTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Initialize The Class
        /// </summary>
        public IncidentPDFTable()
        {
            // Whenever the base class raises these events, the handlers run, and the base-select
            // event has to come before the select, update, insert and report events because those
            // handlers read baseSelectCommand.
            CreateBaseSelectCommand += IncidentPDFTable_CreateBaseSelectCommand;
            CreateSelectCommand += IncidentPDFTable_CreateSelectCommand;
            CreateUpdateCommand += IncidentPDFTable_CreateUpdateCommand;
            CreateInsertCommand += IncidentPDFTable_CreateInsertCommand;
            CreateDeleteCommand += IncidentPDFTable_CreateDeleteCommand;

            CreateReportCommands += IncidentPDFTable_CreateReportCommands;
        }

        /// <summary>
        /// Create Table Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void IncidentPDFTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // The text holds no SELECT keyword; the handlers below put SELECT in front of it and a
            // Where clause after it. Some of them append Where with no leading space, so this
            // trailing whitespace is what keeps the FROM clause and Where apart.
            baseSelectCommand = @"

                 [IncidentPDFTable].[IncidentPDFID]
                , [IncidentPDFTable].[IncidentMasterID]
                , [IncidentPDFTable].[PDFDateTime]
                , [IncidentPDFTable].[PDFType]
                , [IncidentPDFTable].[PDFDescription]
                , [IncidentPDFTable].[PDFFileName]
                  FROM [dbo].[IncidentPDFTable] 

                ";
        }

        /// <summary>
        /// Create Select Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void IncidentPDFTable_CreateSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The procedure returns every PDF row for one incident master ID, ordered by PDFType
            // and then PDFDateTime. Calling it without @IncidentMasterID uses 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentPDFTable_SelectByIncidentMasterID] 

                @IncidentMasterID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([IncidentPDFTable].[IncidentMasterID] = @IncidentMasterID)
                Order By [IncidentPDFTable].[PDFType], [IncidentPDFTable].[PDFDateTime]; 

                END;
                ";
            // The 800 seconds bound only this CREATE statement; later calls of the procedure get
            // the timeout of whatever command invokes them.
            sqlCommand.CommandTimeout = 800;
            // CREATE PROCEDURE fails when a procedure of that name already exists, so this runs
            // once per database, and the error surfaces here as an exception.
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Create Update Stored Procedure
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void IncidentPDFTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The row changes only when its ID and all five other columns still equal the
            // @Original_ values. If anyone edited any column since the row was read, zero rows are
            // updated. The closing SELECT looks the row up by @IncidentPDFID and returns it either
            // way, so the caller always receives the row's current values.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentPDFTable_Update] 

                @IncidentPDFID Int, 
                @IncidentMasterID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120), 

                @Original_IncidentPDFID Int, 
                @Original_IncidentMasterID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[IncidentPDFTable] 
                SET 
                [IncidentMasterID] = @IncidentMasterID, 
                [PDFDateTime] = @PDFDateTime, 
                [PDFType] = @PDFType, 
                [PDFDescription] = @PDFDescription, 
                [PDFFileName] = @PDFFileName 
                WHERE 
                (([IncidentPDFID] = @Original_IncidentPDFID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));

                SELECT " + baseSelectCommand + @" WHERE (IncidentPDFID = @IncidentPDFID); 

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
        void IncidentPDFTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // IncidentPDFID is left to the database. SCOPE_IDENTITY() yields the identity value
            // this INSERT generated in this scope, so the closing SELECT returns the new row; for
            // example, if the server assigns 42, the result is the row whose IncidentPDFID is 42.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentPDFTable_Insert] 

                @IncidentMasterID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[IncidentPDFTable] 
                ([IncidentMasterID], 
                [PDFDateTime], 
                [PDFType], 
                [PDFDescription], 
                [PDFFileName]) 
                VALUES 
                (@IncidentMasterID, 
                @PDFDateTime, 
                @PDFType, 
                @PDFDescription, 
                @PDFFileName);



                SELECT " + baseSelectCommand + @" WHERE (IncidentPDFID = SCOPE_IDENTITY());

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
        void IncidentPDFTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The row is deleted only when all six columns match the @Original_ values. If another
            // user changed or removed it first, nothing is deleted and no error is raised, so only
            // the affected-row count reported under NOCOUNT OFF shows the conflict.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[IncidentPDFTable_Delete] 


                @Original_IncidentPDFID Int, 
                @Original_IncidentMasterID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[IncidentPDFTable] 
                WHERE 
                (([IncidentPDFID] = @Original_IncidentPDFID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));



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
        void IncidentPDFTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Between includes both ends, so @FirstCode 10 and @LastCode 12 return PDFs for master
            // IDs 10, 11 and 12, ordered by master ID, then date, type and description. A
            // @FirstCode above @LastCode returns no rows.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentPDFTable_ListByIncidentID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([IncidentPDFTable].[IncidentMasterID] Between @FirstCode And @LastCode)
                Order By [IncidentPDFTable].[IncidentMasterID], [IncidentPDFTable].[PDFDateTime]
                , [IncidentPDFTable].[PDFType]
                , [IncidentPDFTable].[PDFDescription];


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
