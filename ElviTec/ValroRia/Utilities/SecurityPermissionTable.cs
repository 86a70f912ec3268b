/*
 * Builds the stored procedures for SecurityPermissionTable on a SQL Server connection by hooking
 * five handlers into events that the base class's RunUpdate raises. RunUpdate raises the
 * base-select event first, so the shared column list in baseSelectCommand is filled before the
 * select, update and insert handlers splice it into their procedure text; the special handler,
 * raised last, uses no shared text. Each handler replaces the inherited sqlCommand, points it at
 * SQLConnection and runs one or more CREATE PROCEDURE statements, so SQLConnection must be set and
 * open before RunUpdate is called.
 */
using System;
using System.Data.SqlClient;
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.Utilities
{
    /// <summary>
    /// SecurityPermissionTable class is just like StoredProcedures class, but is custom tailored to 
    /// the SecurityPermissionTable DataTable.  The constructor defines the events to create the appropriate stored procedures.
    /// </summary>
    public class SecurityPermissionTable : StoredProcedures
    {
        //------------------------------NOTES--------------------------------------
        /*  Select Procedures use StoredProcedureProcName where ProcName = Select
         *  Update Procedures use StoredProcedureProcNameUpdate
         *  Insert Procedures use StoredProcedureProcNameInsert
         *  Delete is not defined, and would be ProcNameDelete, if used.
         *  baseSelect is a string that is initialized in each event, prepended in the other events.
         *  So the baseSelect can contain all the columns of the DataTable that need to be selected, and use
         *  different WHERE clauses in each select.
         */
        //-------------------------------------------------------------------------

        public SecurityPermissionTable()
        {
            // Subscription order here does not set run order; RunUpdate raises base select,
            // select, update, insert and special in its own fixed sequence, and event types left
            // unsubscribed are skipped.
            CreateBaseSelectCommand += SecurityPermissionTable_BaseSelectCommand;
            CreateSelectCommand += SecurityPermissionTable_SelectProcedure;
            CreateUpdateCommand += SecurityPermissionTable_UpdateProcedure;
            CreateInsertCommand += SecurityPermissionTable_InsertProcedure;
            CreateSpecialCommands += SecurityPermissionTable_Special;
        }

        /// <summary>
        /// Creates four procedures whose SQL is written out in full, one command per procedure; if
        /// any one fails, for example because a procedure of that name already exists,
        /// ExecuteNonQuery throws and the procedures after it are not created.
        /// </summary>
        private void SecurityPermissionTable_Special(object sender, EventArgs e)
        {
            // A fresh command for each statement keeps each procedure's text and settings separate
            // from the one before.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityReadOnlyPermissionSelect] 
                @GroupID int = 0, 
                @PermissionNumber int = 0 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                SELECT  [SecurityPermissionTable].[ReadOnly] 
                FROM [dbo].[SecurityPermissionTable] 
                Where [SecurityPermissionTable].[GroupID] = @GroupID 
                And [SecurityPermissionTable].[PermissionNumber] = @PermissionNumber; 

                END;
                ";
            // CommandTimeout is in seconds, so each CREATE statement may run up to 800 seconds
            // before the call gives up.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityAllowedPermissionSelect] 
                @GroupID int = 0, 
                @PermissionNumber int = 0 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 


                SELECT  [SecurityPermissionTable].[Allowed] 
                FROM [dbo].[SecurityPermissionTable] 
                Where [SecurityPermissionTable].[GroupID] = @GroupID 
                And [SecurityPermissionTable].[PermissionNumber] = @PermissionNumber; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // This insert takes no Allowed or ReadOnly arguments; every row it adds gets Allowed 1
            // and ReadOnly 0.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityIndividualPermissionInsert] 

                @GroupID int, 
                @PermissionNumber int, 
                @PermissionName varchar(50), 
                @PermissionCategory varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[SecurityPermissionTable] 
                ([GroupID], 
                [PermissionCategory],
                [PermissionNumber], 
                [PermissionName], 
                [Allowed], 
                [ReadOnly])  
                VALUES 
                (@GroupID, 
                @PermissionCategory, 
                @PermissionNumber, 
                @PermissionName, 
                1, 
                0);

                 END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

            // The created procedure returns the stored ReadOnly value only when Allowed is 1, and
            // 1 otherwise. For example, Allowed 0 returns 1, while Allowed 1 with ReadOnly 0
            // returns 0. A missing row leaves @ReadOnly null, so the IF test fails and the
            // procedure also returns 1.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ListBoxGetReadOnlyStatus] 

                @GroupID int, 
                @PermissionNumber int, 
                @ReadOnly Bit = 0

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Set @ReadOnly = (SELECT [SecurityPermissionTable].[Allowed]
                FROM [dbo].[SecurityPermissionTable] 
                Where ([SecurityPermissionTable].[GroupID] = @GroupID) AND 
                ([SecurityPermissionTable].[PermissionNumber] = @PermissionNumber))

                IF @ReadOnly = 1
                BEGIN

                Set @ReadOnly = (SELECT [SecurityPermissionTable].[Readonly]
                FROM [dbo].[SecurityPermissionTable] 
                Where ([SecurityPermissionTable].[GroupID] = @GroupID) AND 
                ([SecurityPermissionTable].[PermissionNumber] = @PermissionNumber))

                END
                Else
                BEGIN 
                SET @ReadOnly = 1
                END


                Select @ReadOnly;

                END;


                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Holds only the column list and FROM clause, without the SELECT keyword or a WHERE, so
        /// each procedure supplies both around it. The trailing line break and spaces keep the
        /// table name apart from the WHERE that follows, giving "... FROM
        /// [dbo].[SecurityPermissionTable] Where ...".
        /// </summary>
        private void SecurityPermissionTable_BaseSelectCommand(object sender, EventArgs e)
        {
            baseSelectCommand =


                @" 

                [SecurityPermissionTable].[PermissionID], 
                [SecurityPermissionTable].[GroupID], 
                [SecurityPermissionTable].[PermissionCategory], 
                [SecurityPermissionTable].[PermissionNumber], 
                [SecurityPermissionTable].[PermissionName], 
                [SecurityPermissionTable].[Allowed], 
                [SecurityPermissionTable].[ReadOnly] 
                FROM [dbo].[SecurityPermissionTable] 
                ";
        }

        /// <summary>
        /// Relies on baseSelectCommand having been set by the base-select handler, which RunUpdate
        /// raises just before this one; otherwise the procedure body would lack its column list and
        /// FROM clause.
        /// </summary>
        private void SecurityPermissionTable_SelectProcedure(object sender, System.EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN is inclusive, so @MinNumber 100 and @MaxNumber 199 return the group's
            // permissions numbered 100 through 199, sorted by name; a minimum above the maximum
            // returns no rows.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityPermissionTableSelect] 
                @GroupID int, 
                @MinNumber int, 
                @MaxNumber int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand +
                @"Where ([SecurityPermissionTable].[GroupID] = @GroupID) AND 
                ([SecurityPermissionTable].[PermissionNumber] Between @MinNumber AND @MaxNumber) 
                ORDER BY [SecurityPermissionTable].[PermissionName]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // Running the command only creates the procedure; nothing here calls it.
            sqlCommand.ExecuteNonQuery();
        }

        private void SecurityPermissionTable_InsertProcedure(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // After inserting, the procedure reads the new row back by matching PermissionID to
            // SCOPE_IDENTITY(), the identity value the insert produced in this same scope, so the
            // caller receives the stored row including its generated ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityPermissionTableInsert] 

                @GroupID int, 
                @PermissionCategory varchar(30), 
                @PermissionNumber int, 
                @PermissionName varchar(50), 
                @Allowed bit, 
                @ReadOnly bit 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[SecurityPermissionTable] 
                ([GroupID], 
                [PermissionCategory], 
                [PermissionNumber], 
                [PermissionName], 
                [Allowed], 
                [ReadOnly])  
                VALUES 
                (@GroupID, 
                @PermissionCategory, 
                @PermissionNumber, 
                @PermissionName, 
                @Allowed, 
                @ReadOnly);


                Select " + baseSelectCommand + @"WHERE [SecurityPermissionTable].[PermissionID] = SCOPE_IDENTITY();

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        private void SecurityPermissionTable_UpdateProcedure(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The update matches on every original column value, so if any value changed after the
            // caller read the row, no row is updated; with NOCOUNT OFF that zero row count is
            // reported to the caller. The closing select then returns the row for @PermissionID as
            // it now stands, whether or not the update applied, because PermissionID is not in the
            // SET list.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityPermissionTableUpdate] 

                @PermissionID int, 
                @GroupID int, 
                @PermissionCategory VarChar(30), 
                @PermissionNumber int, 
                @PermissionName varchar(50), 
                @Allowed bit, 
                @ReadOnly bit, 

                @Original_PermissionID int, 
                @Original_GroupID int, 
                @Original_PermissionCategory VarChar(30), 
                @Original_PermissionNumber int, 
                @Original_PermissionName varchar(50), 
                @Original_Allowed bit, 
                @Original_ReadOnly bit 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[SecurityPermissionTable]  
                SET  
                [GroupID] = @GroupID,  
                [PermissionCategory] = @PermissionCategory,  
                [PermissionNumber] = @PermissionNumber,  
                [PermissionName] = @PermissionName,  
                [Allowed] = @Allowed,  
                [ReadOnly] = @ReadOnly  
                WHERE (([PermissionID] = @Original_PermissionID) AND  
                ([GroupID] = @Original_GroupID) AND  
                ([PermissionCategory] = @Original_PermissionCategory) AND  
                ([PermissionNumber] = @Original_PermissionNumber) AND  
                ([PermissionName] = @Original_PermissionName) AND  
                ([Allowed] = @Original_Allowed) AND  
                ([ReadOnly] = @Original_ReadOnly)); 


                SELECT " + baseSelectCommand + @" WHERE (PermissionID = @PermissionID); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
