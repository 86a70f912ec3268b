/*
 * Generates and runs T-SQL that creates the stored procedures for the ActiveInspectionPDFTable
 * table: a select by ActiveInspectionID, an update, an insert, a delete and a range listing. Each
 * private handler builds one CREATE PROCEDURE statement and runs it on the inherited SQLConnection
 * through the inherited sqlCommand field, which every handler replaces with a new SqlCommand. The
 * handlers share the inherited baseSelectCommand string. The base-select handler fills it with a
 * column list and FROM clause, and the select, update, insert and listing handlers splice it into
 * their text. Because of that, the base-select handler must run before any of those four.
 */
namespace ElviTec.ValroRia.InspectionTables
{
    using System.Data.SqlClient;
    using ElviTec.ValroRia.StoredProcedureStandard;

    public class ActiveInspectionPDFTable : StoredProcedures
    {
        /// <summary>
        /// The constructor only attaches the six handlers to events declared by the base class, so
        /// no SQL runs here. Each procedure is created only when the base class raises the matching
        /// event. The handlers that read baseSelectCommand see whatever value it holds at that
        /// moment, so the CreateBaseSelectCommand event has to be raised before the others.
        /// </summary>
        public ActiveInspectionPDFTable()
        {
            this.CreateBaseSelectCommand += new System.EventHandler(ActiveInspectionPDFTable_CreateBaseSelectCommand);
            this.CreateSelectCommand += new System.EventHandler(ActiveInspectionPDFTable_CreateSelectCommand);
            this.CreateUpdateCommand += new System.EventHandler(ActiveInspectionPDFTable_CreateUpdateCommand);
            this.CreateInsertCommand += new System.EventHandler(ActiveInspectionPDFTable_CreateInsertCommand);
            this.CreateDeleteCommand += new System.EventHandler(ActiveInspectionPDFTable_CreateDeleteCommand);
            this.CreateReportCommands += new System.EventHandler(ActiveInspectionPDFTable_CreateReportCommands);
        }

        private void ActiveInspectionPDFTable_CreateBaseSelectCommand(object sender, System.EventArgs e)
        {
            // Holds only the column list and the FROM clause, with no SELECT keyword and no WHERE.
            // Callers build the full query as "SELECT " + this text + their own WHERE. The text
            // ends in whitespace after the table name, so an appended "Where (...)" forms valid
            // SQL without an added space.
            baseSelectCommand =
            @"

                 [ActiveInspectionPDFTable].[ActiveInspectionPDFID]
                , [ActiveInspectionPDFTable].[ActiveInspectionID]
                , [ActiveInspectionPDFTable].[PDFDateTime]
                , [ActiveInspectionPDFTable].[PDFType]
                , [ActiveInspectionPDFTable].[PDFDescription]
                , [ActiveInspectionPDFTable].[PDFFileName]
                  FROM [dbo].[ActiveInspectionPDFTable] 

                ";
        }
        private void ActiveInspectionPDFTable_CreateSelectCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Creates a procedure that returns every PDF row for one inspection, ordered by
            // PDFType and then PDFDateTime. The parameter defaults to 0, so a call that leaves it
            // out returns only rows whose ActiveInspectionID is 0.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPDFTable_SelectByActiveInspectionID] 

                @ActiveInspectionID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([ActiveInspectionPDFTable].[ActiveInspectionID] = @ActiveInspectionID)
                Order By [ActiveInspectionPDFTable].[PDFType], [ActiveInspectionPDFTable].[PDFDateTime]; 

                END;
                ";
            // SqlCommand.CommandTimeout is in seconds, so the CREATE statement may run for up to
            // 800 seconds before it is cancelled.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery needs SQLConnection to be open already. If a procedure with this
            // name already exists, SQL Server rejects CREATE PROCEDURE and a SqlException is
            // thrown.
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPDFTable_CreateUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The update changes a row only if all six columns still equal the Original_ values
            // the caller read earlier. If another user has changed any column since then, no row
            // is updated and the trailing SELECT, which looks the row up by the new
            // @ActiveInspectionPDFID, returns the row as it now stands.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPDFTable_Update] 

                @ActiveInspectionPDFID Int, 
                @ActiveInspectionID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120), 

                @Original_ActiveInspectionPDFID Int, 
                @Original_ActiveInspectionID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)

                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[ActiveInspectionPDFTable] 
                SET 
                [ActiveInspectionID] = @ActiveInspectionID, 
                [PDFDateTime] = @PDFDateTime, 
                [PDFType] = @PDFType, 
                [PDFDescription] = @PDFDescription, 
                [PDFFileName] = @PDFFileName 
                WHERE 
                (([ActiveInspectionPDFID] = @Original_ActiveInspectionPDFID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));

                SELECT " + baseSelectCommand + " WHERE (ActiveInspectionPDFID = @ActiveInspectionPDFID); \r\n" + @"

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPDFTable_CreateInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Inserts one row, letting the table assign ActiveInspectionPDFID, and then returns
            // the new row. SCOPE_IDENTITY() gives the identity value generated inside this
            // procedure's own scope, so inserts made at the same time by other sessions do not
            // change which row is returned.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPDFTable_Insert] 

                @ActiveInspectionID Int, 
                @PDFDateTime DateTime, 
                @PDFType VarChar(30), 
                @PDFDescription VarChar(120),
                @PDFFileName VarChar(120)


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[ActiveInspectionPDFTable] 
                ([ActiveInspectionID], 
                [PDFDateTime], 
                [PDFType], 
                [PDFDescription], 
                [PDFFileName]) 
                VALUES 
                (@ActiveInspectionID, 
                @PDFDateTime, 
                @PDFType, 
                @PDFDescription, 
                @PDFFileName);



                SELECT " + baseSelectCommand + " WHERE (ActiveInspectionPDFID = SCOPE_IDENTITY());\r\n" + @"

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPDFTable_CreateDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Like the update, the delete removes the row only when every stored column still
            // matches its Original_ value. It returns no result set, so a caller can only detect a
            // changed or missing row through the affected-row count of 0.
            sqlCommand.CommandText =
            @"


                CREATE PROCEDURE [dbo].[ActiveInspectionPDFTable_Delete] 


                @Original_ActiveInspectionPDFID Int, 
                @Original_ActiveInspectionID Int, 
                @Original_PDFDateTime DateTime, 
                @Original_PDFType VarChar(30), 
                @Original_PDFDescription VarChar(120),
                @Original_PDFFileName VarChar(120)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[ActiveInspectionPDFTable] 
                WHERE 
                (([ActiveInspectionPDFID] = @Original_ActiveInspectionPDFID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([PDFDateTime] = @Original_PDFDateTime) AND 
                ([PDFType] = @Original_PDFType) AND 
                ([PDFDescription] = @Original_PDFDescription) AND 
                ([PDFFileName] = @Original_PDFFileName));



                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void ActiveInspectionPDFTable_CreateReportCommands(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Lists the PDFs for a range of inspections. BETWEEN includes both ends, so @FirstCode
            // 5 and @LastCode 7 return rows for inspections 5, 6 and 7. If @FirstCode is greater
            // than @LastCode, no rows are returned.
            sqlCommand.CommandText =
            @"

                CREATE PROCEDURE [dbo].[ActiveInspectionPDFTable_ListByActiveInspectionID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([ActiveInspectionPDFTable].[ActiveInspectionID] Between @FirstCode And @LastCode)
                Order By [ActiveInspectionPDFTable].[ActiveInspectionID], [ActiveInspectionPDFTable].[PDFDateTime]
                , [ActiveInspectionPDFTable].[PDFType]
                , [ActiveInspectionPDFTable].[PDFDescription];


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();


        }
    }
}
