/*
 * Installs the SQL Server stored procedures that read, insert, update, delete and list rows of
 * InvestigationTeamTable. The constructor hooks handlers to events inherited from
 * StoredProcedures. The base-select handler only fills the shared baseSelectCommand field, a
 * column list with FROM and joins. Each other handler pastes that field after SELECT into a CREATE
 * PROCEDURE text and runs it once with ExecuteNonQuery on SQLConnection, so the procedures are
 * stored in the database rather than run here. The base-select handler therefore has to run first,
 * or the others embed whatever the field held before.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.IncidentTables
{
    public class InvestigationTeamTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Only subscribes handlers, so this class touches the database only when the inherited
        /// events are raised, and each raised Create event issues one CREATE PROCEDURE.
        /// </summary>
        public InvestigationTeamTable()
        {
            // Attach to new Event
            CreateBaseSelectCommand += new EventHandler(InvestigationTeamTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(InvestigationTeamTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(InvestigationTeamTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(InvestigationTeamTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(InvestigationTeamTable_CreateDeleteCommand);
            CreateReportCommands += new EventHandler(InvestigationTeamTable_CreateReportCommands);
        }


        #region InvestigationTeamTable Instance Code
        /// <summary>
        /// Builds the fragment that follows SELECT in every procedure below: the eleven
        /// InvestigationTeamTable columns, then FROM and two inner joins. No joined column is
        /// selected, but the joins still drop any team row whose EmployeeID or JobTitleID has no
        /// match. The trailing blank lines matter, because callers append Where straight onto the
        /// string with no space.
        /// </summary>
        private void InvestigationTeamTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            baseSelectCommand = @"

                 [InvestigationTeamTable].[InvestigationTeamID]
                , [InvestigationTeamTable].[IncidentMasterID]
                , [InvestigationTeamTable].[EmployeeID]
                , [InvestigationTeamTable].[JobTitleID]
                , [InvestigationTeamTable].[FirstName]
                , [InvestigationTeamTable].[LastName]
                , [InvestigationTeamTable].[WorkPhone]
                , [InvestigationTeamTable].[CellPhone]
                , [InvestigationTeamTable].[Email]
                , [InvestigationTeamTable].[JobTitleCode]
                , [InvestigationTeamTable].[InvestigatorStatement]
                FROM [dbo].[InvestigationTeamTable] 
                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [InvestigationTeamTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 
                INNER JOIN [dbo].[JobTitleCodeTable] ON 
                [InvestigationTeamTable].[JobTitleID] = [JobTitleCodeTable].[JobTitleID] 

                ";
        }

        private void InvestigationTeamTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // Each handler replaces the inherited sqlCommand field with a fresh command on
            // SQLConnection, which must already be open for ExecuteNonQuery to succeed.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InvestigationTeamTable_SelectByIncidentMasterID] 

                @IncidentMasterID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([InvestigationTeamTable].[IncidentMasterID] = @IncidentMasterID)
                Order By [InvestigationTeamTable].[LastName]; 

                END;
                ";
            // CommandTimeout is in seconds, so the client waits up to 800 seconds for the CREATE.
            sqlCommand.CommandTimeout = 800;

            // If a procedure with this name already exists, SQL Server rejects the CREATE and a
            // SqlException is thrown, so this succeeds only while the name is free.
            sqlCommand.ExecuteNonQuery();
        }

        private void InvestigationTeamTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InvestigationTeamTable_Update] 

                @InvestigationTeamID Int, 
                @IncidentMasterID Int, 
                @EmployeeID Int, 
                @JobTitleID Int, 
                @FirstName VarChar(15), 
                @LastName VarChar(20),
                @WorkPhone VarChar(14),
                @CellPhone VarChar(14),
                @Email VarChar(40),
                @JobTitleCode VarChar(30),
                @InvestigatorStatement VarChar(Max), 

                @Original_InvestigationTeamID Int, 
                @Original_IncidentMasterID Int, 
                @Original_EmployeeID Int, 
                @Original_JobTitleID Int, 
                @Original_FirstName VarChar(15), 
                @Original_LastName VarChar(20),
                @Original_WorkPhone VarChar(14),
                @Original_CellPhone VarChar(14),
                @Original_Email VarChar(40),
                @Original_JobTitleCode VarChar(30) 


                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[InvestigationTeamTable] 
                SET 
                [IncidentMasterID] = @IncidentMasterID, 
                [EmployeeID] = @EmployeeID, 
                [JobTitleID] = @JobTitleID, 
                [FirstName] = @FirstName, 
                [LastName] = @LastName, 
                [WorkPhone] = @WorkPhone, 
                [CellPhone] = @CellPhone, 
                [Email] = @Email, 
                [JobTitleCode] = @JobTitleCode, 
                [InvestigatorStatement] = @InvestigatorStatement 
                WHERE 
                (([InvestigationTeamID] = @Original_InvestigationTeamID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([LastName] = @Original_LastName) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([Email] = @Original_Email) AND 
                ([JobTitleCode] = @Original_JobTitleCode));

                SELECT " + baseSelectCommand + @" WHERE (InvestigationTeamID = @InvestigationTeamID);

                END;
                ";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates InvestigationTeamTable_Insert. InvestigationTeamID is left out of the column
        /// list, and the follow-up SELECT finds the new row through SCOPE_IDENTITY(), the identity
        /// generated in this procedure's scope. If the new row's EmployeeID or JobTitleID has no
        /// match in the joined tables, the insert still succeeds but the SELECT returns no row.
        /// </summary>
        private void InvestigationTeamTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InvestigationTeamTable_Insert] 

                @IncidentMasterID Int, 
                @EmployeeID Int, 
                @JobTitleID Int, 
                @FirstName VarChar(15), 
                @LastName VarChar(20),
                @WorkPhone VarChar(14),
                @CellPhone VarChar(14),
                @Email VarChar(40),
                @JobTitleCode VarChar(30),
                @InvestigatorStatement VarChar(Max)

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[InvestigationTeamTable] 
                ([IncidentMasterID], 
                [EmployeeID], 
                [JobTitleID], 
                [FirstName], 
                [LastName], 
                [WorkPhone], 
                [CellPhone], 
                [Email], 
                [JobTitleCode], 
                [InvestigatorStatement]) 
                VALUES 
                (@IncidentMasterID, 
                @EmployeeID, 
                @JobTitleID, 
                @FirstName, 
                @LastName, 
                @WorkPhone, 
                @CellPhone, 
                @Email, 
                @JobTitleCode, 
                @InvestigatorStatement);


                SELECT " + baseSelectCommand + @" WHERE (InvestigationTeamID = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;
        
            sqlCommand.ExecuteNonQuery();
        }

        private void InvestigationTeamTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[InvestigationTeamTable_Delete] 

                @Original_InvestigationTeamID Int, 
                @Original_IncidentMasterID Int, 
                @Original_EmployeeID Int, 
                @Original_JobTitleID Int, 
                @Original_FirstName VarChar(15), 
                @Original_LastName VarChar(20),
                @Original_WorkPhone VarChar(14),
                @Original_CellPhone VarChar(14), 
                @Original_Email VarChar(40), 
                @Original_JobTitleCode VarChar(30)


                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[InvestigationTeamTable] 
                WHERE 
                (([InvestigationTeamID] = @Original_InvestigationTeamID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([LastName] = @Original_LastName) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([Email] = @Original_Email) AND 
                ([JobTitleCode] = @Original_JobTitleCode));


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Sp to List By IncidentID
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InvestigationTeamTable_CreateReportCommands(object sender, EventArgs e)
        {
            // The range is inclusive at both ends: @FirstCode 5 and @LastCode 8 return the teams
            // of incidents 5, 6, 7 and 8, sorted by incident and then by last and first name. A
            // @FirstCode above @LastCode returns nothing, and neither parameter has a default, so
            // both must be supplied.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InvestigationTeamTable_ListByIncidentID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([InvestigationTeamTable].[IncidentMasterID] Between @FirstCode And @LastCode)
                Order By [InvestigationTeamTable].[IncidentMasterID], [InvestigationTeamTable].[LastName], [InvestigationTeamTable].[FirstName]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }
        #endregion
    }
}
