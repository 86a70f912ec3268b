/*
 * Creates the SQL Server stored procedures that read, update, insert, delete and list rows of
 * WitnessStatementTable. The constructor attaches one handler to each of six events inherited from
 * StoredProcedures. The base-select handler fills the shared baseSelectCommand with a column list
 * and a joined FROM clause. Each other handler splices that text into a CREATE PROCEDURE
 * statement, holds it in the shared sqlCommand and runs it on SQLConnection. The base-select event
 * therefore has to be raised before the others, or the procedures are built from whatever
 * baseSelectCommand held before.
 */
using System;
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.IncidentTables
{
    /// <summary>
    /// Every handler issues CREATE PROCEDURE, which SQL Server rejects when a procedure of that
    /// name already exists; ExecuteNonQuery then throws a SqlException, so raising the events a
    /// second time against the same database fails at the first create handler that runs.
    /// </summary>
    public class WitnessStatementTable : StoredProcedures
    {
        /// <summary>
        /// The constructor only subscribes; nothing touches the database until the base class
        /// raises the events, and the handlers run in whatever order it raises them.
        /// </summary>
        public WitnessStatementTable() 
        {
            CreateBaseSelectCommand += WitnessStatementTable_CreateBaseSelectCommand;
            CreateSelectCommand += WitnessStatementTable_CreateSelectCommand;
            CreateUpdateCommand += WitnessStatementTable_CreateUpdateCommand;
            CreateInsertCommand += WitnessStatementTable_CreateInsertCommand;
            CreateDeleteCommand += WitnessStatementTable_CreateDeleteCommand;
            CreateReportCommands += WitnessStatementTable_CreateReportCommands;
        }

        /// <summary>
        /// Sets the text shared by every procedure below. It starts at the column list without
        /// SELECT, so each caller prepends SELECT, and it ends in blank lines so that an appended
        /// Where or WHERE stays a separate token.
        /// </summary>
        void WitnessStatementTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // All eighteen columns come from WitnessStatementTable. The two INNER JOINs add no
            // columns, but they drop any witness row whose EmployeeID has no EmployeeMasterTable
            // row or whose JobTitleID has no JobTitleCodeTable row.
            baseSelectCommand = @"

                [WitnessStatementTable].[WitnessStatementID]
                , [WitnessStatementTable].[IncidentMasterID]
                , [WitnessStatementTable].[StatementDateTime]
                , [WitnessStatementTable].[EmployeeStatement]
                , [WitnessStatementTable].[EmployeeID]
                , [WitnessStatementTable].[JobTitleID]
                , [WitnessStatementTable].[FirstName]
                , [WitnessStatementTable].[LastName]
                , [WitnessStatementTable].[Address]
                , [WitnessStatementTable].[City]
                , [WitnessStatementTable].[State]
                , [WitnessStatementTable].[PostalCode]
                , [WitnessStatementTable].[WorkPhone]
                , [WitnessStatementTable].[CellPhone]
                , [WitnessStatementTable].[HomePhone]
                , [WitnessStatementTable].[Email]
                , [WitnessStatementTable].[JobTitleCode]
                , [WitnessStatementTable].[WitnessStatement]

                FROM [dbo].[WitnessStatementTable] 

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [WitnessStatementTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                INNER JOIN [dbo].[JobTitleCodeTable] ON 
                [WitnessStatementTable].[JobTitleID] = [JobTitleCodeTable].[JobTitleID] 

                ";
        }


        void WitnessStatementTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // Each handler replaces the shared sqlCommand with a fresh command bound to
            // SQLConnection, which is used as is, so it must already be open when the event is
            // raised.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[WitnessStatementTable_SelectByIncidentMasterID] 

                @IncidentMasterID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([WitnessStatementTable].[IncidentMasterID] = @IncidentMasterID)
                Order By [WitnessStatementTable].[LastName]; 

                END;
                ";

            // CommandTimeout is in seconds, so defining the procedure may take up to 800 seconds
            // before the client gives up; ExecuteNonQuery only creates the procedure and returns
            // no rows.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void WitnessStatementTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // WitnessStatement has no @Original_ parameter and is not compared, so a change made
            // elsewhere only to the statement text does not block this update and is overwritten.
            // With ANSI_NULLS on, = never matches NULL, so a row holding NULL in any compared
            // column is never updated here.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[WitnessStatementTable_Update] 

                @WitnessStatementID Int, 
                @IncidentMasterID Int, 
                @StatementDateTime DateTime, 
                @EmployeeStatement Bit, 
                @EmployeeID Int, 
                @JobTitleID Int, 
                @FirstName VarChar(15), 
                @LastName VarChar(20), 
                @Address VarChar(40), 
                @City VarChar(20), 
                @State VarChar(4), 
                @PostalCode VarChar(10), 
                @WorkPhone VarChar(14), 
                @CellPhone VarChar(14), 
                @HomePhone VarChar(14), 
                @Email VarChar(40), 
                @JobTitleCode VarChar(30), 
                @WitnessStatement VarChar(Max), 

                @Original_WitnessStatementID Int, 
                @Original_IncidentMasterID Int, 
                @Original_StatementDateTime DateTime, 
                @Original_EmployeeStatement Bit, 
                @Original_EmployeeID Int, 
                @Original_JobTitleID Int, 
                @Original_FirstName VarChar(15), 
                @Original_LastName VarChar(20), 
                @Original_Address VarChar(40), 
                @Original_City VarChar(20), 
                @Original_State VarChar(4), 
                @Original_PostalCode VarChar(10), 
                @Original_WorkPhone VarChar(14), 
                @Original_CellPhone VarChar(14), 
                @Original_HomePhone VarChar(14), 
                @Original_Email VarChar(40), 
                @Original_JobTitleCode VarChar(30) 


                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[WitnessStatementTable] 
                SET 
                [IncidentMasterID] = @IncidentMasterID, 
                [StatementDateTime] = @StatementDateTime, 
                [EmployeeStatement] = @EmployeeStatement, 
                [EmployeeID] = @EmployeeID, 
                [JobTitleID] = @JobTitleID, 
                [FirstName] = @FirstName, 
                [LastName] = @LastName, 
                [Address] = @Address, 
                [City] = @City, 
                [State] = @State, 
                [PostalCode] = @PostalCode, 
                [WorkPhone] = @WorkPhone, 
                [CellPhone] = @CellPhone, 
                [HomePhone] = @HomePhone, 
                [Email] = @Email, 
                [JobTitleCode] = @JobTitleCode, 
                [WitnessStatement] = @WitnessStatement 
                WHERE 
                (([WitnessStatementID] = @Original_WitnessStatementID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID)  AND 
                ([StatementDateTime] = @Original_StatementDateTime) AND 
                ([EmployeeStatement] = @Original_EmployeeStatement) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([LastName] = @Original_LastName) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([HomePhone] = @Original_HomePhone) AND 
                ([Email] = @Original_Email)  AND 
                ([JobTitleCode] = @Original_JobTitleCode));
                


                SELECT " + baseSelectCommand + @" WHERE (WitnessStatementID = @WitnessStatementID);

                END;
                ";

            // Running this only defines the procedure; the UPDATE and the read-back inside it run
            // each time a caller executes WitnessStatementTable_Update.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Defines WitnessStatementTable_Insert, which takes every column except WitnessStatementID
        /// and then returns the new row by matching SCOPE_IDENTITY(). That value is the identity
        /// created in this procedure's own scope, so an identity produced by a trigger is not
        /// picked up instead.
        /// </summary>
        void WitnessStatementTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The read-back goes through the joined baseSelectCommand, so if @EmployeeID or
            // @JobTitleID has no matching row in its joined table, the insert still stores the row
            // but the procedure returns nothing.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[WitnessStatementTable_Insert] 

                @IncidentMasterID Int, 
                @StatementDateTime DateTime, 
                @EmployeeStatement Bit, 
                @EmployeeID Int, 
                @JobTitleID Int, 
                @FirstName VarChar(15), 
                @LastName VarChar(20), 
                @Address VarChar(40), 
                @City VarChar(20), 
                @State VarChar(4), 
                @PostalCode VarChar(10), 
                @WorkPhone VarChar(14), 
                @CellPhone VarChar(14), 
                @HomePhone VarChar(14), 
                @Email VarChar(40), 
                @JobTitleCode VarChar(30), 
                @WitnessStatement VarChar(Max) 


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[WitnessStatementTable] 
                ([IncidentMasterID], 
                [StatementDateTime], 
                [EmployeeStatement], 
                [EmployeeID], 
                [JobTitleID], 
                [FirstName], 
                [LastName], 
                [Address], 
                [City], 
                [State], 
                [PostalCode], 
                [WorkPhone], 
                [CellPhone], 
                [HomePhone], 
                [Email], 
                [JobTitleCode], 
                [WitnessStatement]) 
                VALUES 
                (@IncidentMasterID, 
                @StatementDateTime, 
                @EmployeeStatement, 
                @EmployeeID, 
                @JobTitleID, 
                @FirstName, 
                @LastName, 
                @Address, 
                @City, 
                @State, 
                @PostalCode, 
                @WorkPhone, 
                @CellPhone, 
                @HomePhone, 
                @Email, 
                @JobTitleCode, 
                @WitnessStatement);

                SELECT " + baseSelectCommand + @" WHERE (WitnessStatementID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void WitnessStatementTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[WitnessStatementTable_Delete] 

                @Original_WitnessStatementID Int, 
                @Original_IncidentMasterID Int, 
                @Original_StatementDateTime DateTime, 
                @Original_EmployeeStatement Bit, 
                @Original_EmployeeID Int, 
                @Original_JobTitleID Int, 
                @Original_FirstName VarChar(15), 
                @Original_LastName VarChar(20), 
                @Original_Address VarChar(40), 
                @Original_City VarChar(20), 
                @Original_State VarChar(4), 
                @Original_PostalCode VarChar(10), 
                @Original_WorkPhone VarChar(14), 
                @Original_CellPhone VarChar(14), 
                @Original_HomePhone VarChar(14), 
                @Original_Email VarChar(40), 
                @Original_JobTitleCode VarChar(30)  

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM 
                [dbo].[WitnessStatementTable] 
                WHERE 
                (([WitnessStatementID] = @Original_WitnessStatementID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([StatementDateTime] = @Original_StatementDateTime) AND 
                ([EmployeeStatement] = @Original_EmployeeStatement) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([LastName] = @Original_LastName) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([HomePhone] = @Original_HomePhone) AND 
                ([Email] = @Original_Email) AND 
                ([JobTitleCode] = @Original_JobTitleCode));


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void WitnessStatementTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Neither range parameter has a default, unlike the single-incident select, so a
            // caller must pass both or the call fails.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[WitnessStatementTable_ListByIncidentID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([WitnessStatementTable].[IncidentMasterID] Between @FirstCode And @LastCode)
                Order By [WitnessStatementTable].[IncidentMasterID], [WitnessStatementTable].[LastName], [WitnessStatementTable].[FirstName]; 

                END;
                ";

            // The same 800-second limit applies; as in the other handlers, a failure here leaves
            // sqlCommand holding this command.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

    }
}
