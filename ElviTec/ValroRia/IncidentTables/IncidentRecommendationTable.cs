/*
 * Creates the stored procedures that read and write incident recommendation rows in the connected
 * SQL Server database, one procedure per event handler. The constructor subscribes six handlers to
 * events inherited from StoredProcedures. Each handler that defines a procedure builds a CREATE
 * PROCEDURE batch in the shared sqlCommand field and executes it on SQLConnection, so it defines
 * the procedure but does not call it. The base-select handler only fills the shared
 * baseSelectCommand text. The select, update, insert and report handlers splice that text after
 * their own SELECT keyword, so it has to be set before they run.
 */
using System;
using System.Data.SqlClient;
using ElviTec.ValroRia.StoredProcedureStandard;


namespace ElviTec.ValroRia.IncidentTables
{
    /// <summary>
    /// Holds no state of its own; sqlCommand, SQLConnection and baseSelectCommand all come from
    /// StoredProcedures, and each handler replaces sqlCommand with a new command.
    /// </summary>
    public class IncidentRecommendationTable : StoredProcedures
    {

        /// <summary>
        /// Only subscribes handlers and creates nothing itself. The other handlers get the
        /// base-select text only if CreateBaseSelectCommand is raised before their events.
        /// </summary>
        public IncidentRecommendationTable()
        {
            CreateBaseSelectCommand +=
                new EventHandler(IncidentRecommendationTable_CreateBaseSelectCommand);

            CreateSelectCommand += new EventHandler(IncidentRecommendationTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(IncidentRecommendationTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(IncidentRecommendationTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(IncidentRecommendationTable_CreateDeleteCommand);
            CreateReportCommands += new EventHandler(IncidentRecommendationTable_CreateReportCommands);
            
        }


        /// <summary>
        /// Sets baseSelectCommand to a column list, FROM clause and joins, with no leading SELECT
        /// and no WHERE, so callers write SELECT before it and append their own filter and
        /// ordering. Every column is read from IncidentRecommendationTable itself. The two INNER
        /// JOINs add no columns, but they drop any recommendation whose EmployeeID has no row in
        /// EmployeeMasterTable or whose JobTitleID has no row in JobTitleCodeTable, in every
        /// procedure that uses this text.
        /// </summary>
        private void IncidentRecommendationTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // The trailing blank lines leave whitespace between the last join and the Where text
            // that the select and report handlers concatenate directly after this string.
            baseSelectCommand = @"

                [IncidentRecommendationTable].[IncidentRecommendationID]
                , [IncidentRecommendationTable].[IncidentMasterID]
                , [IncidentRecommendationTable].[RecommendationDateTime]
                , [IncidentRecommendationTable].[Completed]
                , [IncidentRecommendationTable].[CompletedDateTime]
                , [IncidentRecommendationTable].[EmployeeID]
                , [IncidentRecommendationTable].[JobTitleID]
                , [IncidentRecommendationTable].[FirstName]
                , [IncidentRecommendationTable].[LastName]
                , [IncidentRecommendationTable].[WorkPhone]
                , [IncidentRecommendationTable].[CellPhone]
                , [IncidentRecommendationTable].[Email]
                , [IncidentRecommendationTable].[JobTitleCode]
                , [IncidentRecommendationTable].[IncidentRecommendation]
                FROM [dbo].[IncidentRecommendationTable] 

                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [IncidentRecommendationTable].[EmployeeID] = [EmployeeMasterTable].[EmployeeID] 

                INNER JOIN [dbo].[JobTitleCodeTable] ON 
                [IncidentRecommendationTable].[JobTitleID] = [JobTitleCodeTable].[JobTitleID] 


                ";
        }



        /// <summary>
        /// Defines IncidentRecommendationTable_SelectByIncidentMasterID, which returns the
        /// recommendations of one incident sorted by LastName.
        /// </summary>
        private void IncidentRecommendationTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // A fresh SqlCommand is built for each handler and stored in the shared field,
            // replacing whatever command it held before.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @IncidentMasterID defaults to 0, so a call that omits it returns only rows whose
            // IncidentMasterID is 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentRecommendationTable_SelectByIncidentMasterID] 

                @IncidentMasterID int = 0  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand +
                @"Where ([IncidentRecommendationTable].[IncidentMasterID] = @IncidentMasterID)
                Order By [IncidentRecommendationTable].[LastName]; 

                END;
                ";

           // The client waits up to 800 seconds for the CREATE batch to finish before timing out.
           sqlCommand.CommandTimeout = 800;
            // Runs the CREATE batch only; the SELECT inside runs later, whenever the procedure is
            // called. If a procedure of this name already exists, SQL Server rejects the CREATE
            // and this throws a SqlException.
            sqlCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Defines IncidentRecommendationTable_Update, an optimistic-concurrency update: new values
        /// go in the plain parameters and the values read earlier go in the Original_ parameters.
        /// </summary>
        private void IncidentRecommendationTable_CreateUpdateCommand(object sender, EventArgs e)
        {

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The WHERE clause requires each compared Original_ value to still match the stored
            // row, so if any of those columns changed since the row was read, the UPDATE touches
            // zero rows. IncidentRecommendation has no Original_ parameter and is never compared,
            // so a change to that text alone does not block the update. CompletedDateTime passes
            // when the stored value is NULL or equals the original. The closing SELECT runs
            // whatever the UPDATE did, returning the row whose ID equals
            // @IncidentRecommendationID, a column the SET never changes.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentRecommendationTable_Update] 

                @IncidentRecommendationID Int, 
                @IncidentMasterID Int, 
                @RecommendationDateTime DateTime, 
                @Completed Bit, 
                @CompletedDateTime DateTime, 
                @EmployeeID Int, 
                @JobTitleID Int, 
                @FirstName VarChar(15), 
                @LastName VarChar(20),
                @WorkPhone VarChar(14),
                @CellPhone VarChar(14),
                @Email VarChar(40),
                @JobTitleCode VarChar(30),
                @IncidentRecommendation VarChar(Max),

                @Original_IncidentRecommendationID Int, 
                @Original_IncidentMasterID Int, 
                @Original_RecommendationDateTime DateTime, 
                @Original_Completed Bit, 
                @Original_CompletedDateTime DateTime, 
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

                UPDATE [dbo].[IncidentRecommendationTable] 
                SET 
                [IncidentMasterID] = @IncidentMasterID, 
                [RecommendationDateTime] = @RecommendationDateTime, 
                [Completed] = @Completed, 
                [CompletedDateTime] = @CompletedDateTime, 
                [EmployeeID] = @EmployeeID, 
                [JobTitleID] = @JobTitleID, 
                [FirstName] = @FirstName, 
                [LastName] = @LastName, 
                [WorkPhone] = @WorkPhone, 
                [CellPhone] = @CellPhone, 
                [Email] = @Email, 
                [JobTitleCode] = @JobTitleCode, 
                [IncidentRecommendation] = @IncidentRecommendation 
                WHERE 
                (([IncidentRecommendationID] = @Original_IncidentRecommendationID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([RecommendationDateTime] = @Original_RecommendationDateTime) AND 
                ([Completed] = @Original_Completed) AND 
                (([CompletedDateTime] IS NULL) OR ([CompletedDateTime] = @Original_CompletedDateTime)) AND 
                ([EmployeeID] = @Original_EmployeeID) AND 
                ([JobTitleID] = @Original_JobTitleID) AND 
                ([FirstName] = @Original_FirstName) AND 
                ([LastName] = @Original_LastName) AND 
                ([WorkPhone] = @Original_WorkPhone) AND 
                ([CellPhone] = @Original_CellPhone) AND 
                ([Email] = @Original_Email) AND 
                ([JobTitleCode] = @Original_JobTitleCode));
                


                SELECT " + baseSelectCommand + @" WHERE (IncidentRecommendationID = @IncidentRecommendationID);

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Defines IncidentRecommendationTable_Insert, which takes every column except
        /// IncidentRecommendationID and returns the stored row after inserting it.
        /// </summary>
        private void IncidentRecommendationTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // SCOPE_IDENTITY() yields the identity value produced by the INSERT in this
            // procedure's own scope, so values generated by triggers are not picked up. The
            // returned row passes through the same INNER JOINs. An insert whose EmployeeID or
            // JobTitleID has no match therefore succeeds but returns an empty result set.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentRecommendationTable_Insert] 

                @IncidentMasterID Int, 
                @RecommendationDateTime DateTime, 
                @Completed Bit, 
                @CompletedDateTime DateTime, 
                @EmployeeID Int, 
                @JobTitleID Int, 
                @FirstName VarChar(15), 
                @LastName VarChar(20),
                @WorkPhone VarChar(14),
                @CellPhone VarChar(14),
                @Email VarChar(40),
                @JobTitleCode VarChar(30),
                @IncidentRecommendation VarChar(Max) 


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 



                INSERT INTO [dbo].[IncidentRecommendationTable] 
                ([IncidentMasterID], 
                [RecommendationDateTime], 
                [Completed], 
                [CompletedDateTime], 
                [EmployeeID], 
                [JobTitleID], 
                [FirstName], 
                [LastName], 
                [WorkPhone], 
                [CellPhone], 
                [Email], 
                [JobTitleCode], 
                [IncidentRecommendation]) 
                VALUES 
                (@IncidentMasterID, 
                @RecommendationDateTime, 
                @Completed, 
                @CompletedDateTime, 
                @EmployeeID, 
                @JobTitleID, 
                @FirstName, 
                @LastName, 
                @WorkPhone, 
                @CellPhone, 
                @Email, 
                @JobTitleCode, 
                @IncidentRecommendation);



                SELECT " + baseSelectCommand + @" WHERE (IncidentRecommendationID = SCOPE_IDENTITY());

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Defines IncidentRecommendationTable_Delete, which removes a row only if its compared
        /// values still match the Original_ parameters. It uses the same rules as the update,
        /// including the NULL-or-equal test on CompletedDateTime. It returns no result set; with
        /// NOCOUNT OFF the rows-affected count is reported, and 0 means the row was changed or
        /// already removed since it was read.
        /// </summary>
        private void IncidentRecommendationTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[IncidentRecommendationTable_Delete] 


                @Original_IncidentRecommendationID Int, 
                @Original_IncidentMasterID Int, 
                @Original_RecommendationDateTime DateTime, 
                @Original_Completed Bit, 
                @Original_CompletedDateTime DateTime, 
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


                DELETE FROM [dbo].[IncidentRecommendationTable] 
                WHERE 
                (([IncidentRecommendationID] = @Original_IncidentRecommendationID) AND 
                ([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([RecommendationDateTime] = @Original_RecommendationDateTime) AND 
                ([Completed] = @Original_Completed) AND 
                (([CompletedDateTime] IS NULL) OR ([CompletedDateTime] = @Original_CompletedDateTime)) AND 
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
        /// Defines IncidentRecommendationTable_ListByIncidentID for reports, returning the
        /// recommendations of a range of incidents sorted by incident, then last name, then first
        /// name.
        /// </summary>
        private void IncidentRecommendationTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN includes both ends: @FirstCode 10 and @LastCode 12 return rows for incidents
            // 10, 11 and 12, while a @FirstCode greater than @LastCode returns nothing. Neither
            // parameter has a default, so both must be supplied.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentRecommendationTable_ListByIncidentID] 

                @FirstCode int,
                @LastCode int 
  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand +
                @"Where ([IncidentRecommendationTable].[IncidentMasterID] Between @FirstCode And @LastCode)
                Order By [IncidentRecommendationTable].[IncidentMasterID], [IncidentRecommendationTable].[LastName], [IncidentRecommendationTable].[FirstName]; 

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


         


    }
}
