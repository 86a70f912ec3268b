/*
 * Defines stored procedures for the ActiveInspectionCheckListTable: each handler, when its
 * base-class event is raised, builds a T-SQL CREATE PROCEDURE statement and executes it on
 * SQLConnection. The base-select handler stores a shared column list and FROM clause in
 * baseSelectCommand, and the other handlers splice it into their SELECT statements. They read
 * whatever value it holds when they run, so it needs to be set first. Every handler also
 * overwrites the shared sqlCommand field.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.InspectionTables {
    public class ActiveInspectionCheckListTable : StoredProcedures {
        /// <summary>
        /// Only subscribes the six handlers, one per statement; no procedure is created until the
        /// matching event is raised.
        /// </summary>
        public ActiveInspectionCheckListTable() {
            CreateBaseSelectCommand += ActiveInspectionCheckListTable_CreateBaseSelectCommand;
            CreateSelectCommand += ActiveInspectionCheckListTable_CreateSelectCommand;
            CreateUpdateCommand += ActiveInspectionCheckListTable_CreateUpdateCommand;
            CreateInsertCommand += ActiveInspectionCheckListTable_CreateInsertCommand;
            CreateDeleteCommand += ActiveInspectionCheckListTable_CreateDeleteCommand;
            CreateReportCommands += ActiveInspectionCheckListTable_CreateReportCommands;
        } //EXTR.

        void ActiveInspectionCheckListTable_CreateBaseSelectCommand(object sender, EventArgs e) {
           // Holds only the column list and FROM clause, with no SELECT keyword, so callers can
           // put TOP before it and WHERE after it. The trailing whitespace in the literal keeps
           // FROM's table name apart from an appended "Where".
           baseSelectCommand = @"

                  [ActiveInspectionCheckListTable].[ActiveInspectionCheckListID]
                , [ActiveInspectionCheckListTable].[ActiveInspectionID]
                , [ActiveInspectionCheckListTable].[ItemNumber]
                , [ActiveInspectionCheckListTable].[ItemDescription]
                , [ActiveInspectionCheckListTable].[Passed]
                , [ActiveInspectionCheckListTable].[Notes]
                  FROM [dbo].[ActiveInspectionCheckListTable]


                ";
        } //EXTR.

        void ActiveInspectionCheckListTable_CreateSelectCommand(object sender, EventArgs e) {
            // Each handler replaces the shared sqlCommand, so the previous command object is no
            // longer referenced from this field.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // @MaxRecords defaults to the string '100', which SQL Server converts to the int 100.
            // For example, passing only @ActiveInspectionID = 5 returns at most 100 rows of
            // inspection 5, sorted by ItemNumber.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionCheckListTable_ByActiveInspectionID] 

                @ActiveInspectionID int = 0, 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([ActiveInspectionCheckListTable].[ActiveInspectionID] = @ActiveInspectionID) 
                Order By [ActiveInspectionCheckListTable].[ActiveInspectionID], [ActiveInspectionCheckListTable].[ItemNumber]; 

                END;
                ";

            // CommandTimeout is in seconds, so this allows 800 seconds.
            sqlCommand.CommandTimeout = 800;
            // Runs the CREATE PROCEDURE itself. SQL Server raises an error, surfaced as a
            // SqlException, if a procedure of that name already exists, and ExecuteNonQuery throws
            // if the connection is not open.
            sqlCommand.ExecuteNonQuery();
        } //EXTR.

        void ActiveInspectionCheckListTable_CreateUpdateCommand(object sender, EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The WHERE clause matches every original value except Notes, giving optimistic
            // concurrency: if another user changed those columns, nothing is updated and no error
            // is raised. The final SELECT returns the row under the new ID so the caller can
            // refresh it.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ActiveInspectionCheckListTable_Update] 

                @ActiveInspectionCheckListID Int,  
                @ActiveInspectionID Int,  
                @ItemNumber Int,  
                @ItemDescription VarChar(80),  
                @Passed Bit,  
                @Notes VarChar(Max),  

                @Original_ActiveInspectionCheckListID Int,  
                @Original_ActiveInspectionID Int,  
                @Original_ItemNumber Int,  
                @Original_ItemDescription VarChar(80),  
                @Original_Passed Bit  





                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[ActiveInspectionCheckListTable] 
                SET 
                [ActiveInspectionID] = @ActiveInspectionID, 
                [ItemNumber] = @ItemNumber, 
                [ItemDescription] = @ItemDescription, 
                [Passed] = @Passed, 
                [Notes] = @Notes 
                WHERE 
                (([ActiveInspectionCheckListID] = @Original_ActiveInspectionCheckListID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([ItemNumber] = @Original_ItemNumber) AND 
                ([ItemDescription] = @Original_ItemDescription) AND 
                ([Passed] = @Original_Passed));

                SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionCheckListID = @ActiveInspectionCheckListID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        } //EXTR.

        void ActiveInspectionCheckListTable_CreateInsertCommand(object sender, EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // After the insert, the row whose ID equals SCOPE_IDENTITY() is selected. This is the
            // identity value generated in this procedure's scope, so the caller receives the new
            // row with its generated ID when ActiveInspectionCheckListID is the identity column.
            sqlCommand.CommandText = @"

                    CREATE PROCEDURE [dbo].[ActiveInspectionCheckListTable_Insert] 

                    @ActiveInspectionID Int,  
                    @ItemNumber Int,  
                    @ItemDescription VarChar(80),  
                    @Passed Bit,  
                    @Notes VarChar(Max)  


                    WITH ENCRYPTION AS 

                    BEGIN 
                    SET NOCOUNT OFF; 

                    INSERT INTO [dbo].[ActiveInspectionCheckListTable] 
                    ([ActiveInspectionID], 
                    [ItemNumber], 
                    [ItemDescription], 
                    [Passed], 
                    [Notes]) 
                    VALUES 
                    (@ActiveInspectionID, 
                    @ItemNumber, 
                    @ItemDescription, 
                    @Passed, 
                    @Notes);

                    SELECT " + baseSelectCommand + @" WHERE (ActiveInspectionCheckListID = SCOPE_IDENTITY());

                    END;
                    ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        } //EXTR.

        void ActiveInspectionCheckListTable_CreateDeleteCommand(object sender, EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Uses the same original-value match as the update: if any compared column, which
            // excludes Notes, has changed since it was read, zero rows are deleted and the
            // procedure still succeeds.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[ActiveInspectionCheckListTable_Delete] 


                @Original_ActiveInspectionCheckListID Int,  
                @Original_ActiveInspectionID Int,  
                @Original_ItemNumber Int,  
                @Original_ItemDescription VarChar(80),  
                @Original_Passed Bit  


 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[ActiveInspectionCheckListTable] 
                WHERE 
                (([ActiveInspectionCheckListID] = @Original_ActiveInspectionCheckListID) AND 
                ([ActiveInspectionID] = @Original_ActiveInspectionID) AND 
                ([ItemNumber] = @Original_ItemNumber) AND 
                ([ItemDescription] = @Original_ItemDescription) AND 
                ([Passed] = @Original_Passed));

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        } //EXTR.

        void ActiveInspectionCheckListTable_CreateReportCommands(object sender, EventArgs e) {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN is inclusive: @FirstCode 10 and @LastCode 12 return the checklist rows of
            // inspections 10, 11 and 12, while a FirstCode greater than LastCode returns none.
            // There is no TOP limit, and rows are ordered only by ActiveInspectionID. With no
            // [dbo] prefix, the procedure is created in the connecting user's default schema.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE ActiveInspectionCheckListTable_Report
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([ActiveInspectionCheckListTable].[ActiveInspectionID] Between @FirstCode AND @LastCode) 
                Order By [ActiveInspectionCheckListTable].[ActiveInspectionID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        } //EXTR.

    } //CLSE. 
} //NSPC.
