/*
 * Creates the stored procedures for the fixed SecurityGroupTable, whose rows hold GroupID,
 * GroupCode and GroupDescription, using the same StoredProcedures events as the code-table
 * classes. The constructor attaches thirteen handlers. Each one writes a CREATE PROCEDURE text
 * into the inherited sqlCommand and runs it on SQLConnection. The column list set in
 * baseSelectCommand is reused by the searches, update and insert, so it has to be built before
 * they run. Navigation, lookups and the report name their columns directly, and delete and the
 * report also reach SecurityPermissionTable and SecurityUserTable.
 */
using System;


namespace ElviTec.ValroRia.Utilities
    {
    /// <summary>
    /// Procedures for security groups, named SecurityGroupTable... except the report,
    /// SecurityGroupReport, as the drop list of the same name in NorsaLia has them.
    /// </summary>
    public class SecurityGroupTable : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures
        {
        /// <summary>
        /// No handlers are attached for CreateUnknownCommand or CreateInsertFromLookup, so this
        /// class creates no procedures for those two events.
        /// </summary>
        public SecurityGroupTable()
            {
            CreateBaseSelectCommand += new EventHandler(SecurityGroupTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(SecurityGroupTable_SelectCommand);
            CreateUpdateCommand += new EventHandler(SecurityGroupTable_UpdateCommand);
            CreateInsertCommand += new EventHandler(SecurityGroupTable_InsertCommand);
            CreateDeleteCommand += new EventHandler(SecurityGroupTable_DeleteCommand);
            CreateFirstCommand += new EventHandler(SecurityGroupTable_FirstCommand);
            CreatePreviousCommand += new EventHandler(SecurityGroupTable_PreviousCommand);
            CreateNextCommand += new EventHandler(SecurityGroupTable_NextCommand);
            CreateLastCommand += new EventHandler(SecurityGroupTable_LastCommand);
            CreateTypingCommand += new EventHandler(SecurityGroupTable_TypingCommand);
            CreateValidateCommand += new EventHandler(SecurityGroupTable_ValidateCommand);
            CreateIDCommand += new EventHandler(SecurityGroupTable_IDCommand);
            CreateReportCommands += new EventHandler(SecurityGroupTable_ReportCommands);
            }


        void SecurityGroupTable_CreateBaseSelectCommand(object sender, EventArgs e)
            {
            baseSelectCommand = @"

                [SecurityGroupTable].[GroupID] 
                , [SecurityGroupTable].[GroupCode] 
                , [SecurityGroupTable].[GroupDescription] 
                FROM dbo.[SecurityGroupTable] 

                ";
            }


        /// <summary>
        /// Both searches take @Code and @MaxRecords; FindFirst starts at the first code at or after
        /// @Code, Contains passes @Code to LIKE as the caller gives it.
        /// </summary>
        private void SecurityGroupTable_SelectCommand(object sender, EventArgs e)
            {
            // sqlCommand is the inherited field and each handler replaces it. SQLConnection must
            // be open when ExecuteNonQuery runs, and an existing procedure of the same name makes
            // CREATE PROCEDURE throw a SqlException.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // With groups ADMIN, SALES, STAFF and @Code 'S', FindFirst returns SALES and STAFF, at
            // most @MaxRecords of them. The default '' starts at the lowest code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableSelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([SecurityGroupTable].[GroupCode] >= @Code) 
                Order By [SecurityGroupTable].[GroupCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            // FindFirst is stored before Contains is attempted, so a failure in the second CREATE
            // leaves the first procedure in place.
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // No wildcards are added: @Code 'S%' matches codes starting with S, while a bare 'S'
            // matches only the code S.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableSelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([SecurityGroupTable].[GroupCode] Like @Code) 
                Order By [SecurityGroupTable].[GroupCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Updates only if the row still holds what was read, and returns the row.
        /// </summary>
        private void SecurityGroupTable_UpdateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Code and description are checked along with GroupID, so an edit to either by someone
            // else since the read leaves the row unchanged. The trailing SELECT still returns the
            // row stored under @GroupID, and the rows-affected count sent under SET NOCOUNT OFF is
            // 0 in that case. GroupID itself is never changed.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableUpdate] 

                @GroupID int, 
                @GroupCode nvarchar(30), 
                @GroupDescription nvarchar(40), 

                @Original_GroupID int, 
                @Original_GroupCode nvarchar(30), 
                @Original_GroupDescription nvarchar(40) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[SecurityGroupTable] 
                SET 
                [GroupCode] = @GroupCode, 
                [GroupDescription] = @GroupDescription 
                WHERE 
                (([GroupID] = @Original_GroupID) AND 
                ([GroupCode] = @Original_GroupCode) AND 
                ([GroupDescription] = @Original_GroupDescription)); 
                SELECT " + baseSelectCommand + @" WHERE (GroupID = @GroupID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            // As in every handler here, ExecuteNonQuery only stores the procedure; no group rows
            // are touched.
            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityGroupTable_InsertCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // SCOPE_IDENTITY() gives the GroupID created by this INSERT in this scope, so the
            // SELECT returns the new group with all three columns.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableInsert] 

                @GroupCode nvarchar(30), 
                @GroupDescription nvarchar(40) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[SecurityGroupTable] 
                ([GroupCode], 
                [GroupDescription]) 
                VALUES 
                (@GroupCode, 
                @GroupDescription); 
                SELECT " + baseSelectCommand + @" WHERE (GroupID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// The group's permission rows go with it, since their key to the group would stop the
        /// delete. While a user is still in the group nothing is removed: the permissions stay and the
        /// group delete fails on the user's key.
        /// </summary>
        private void SecurityGroupTable_DeleteCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Only @Original_ID is taken, with no check of the code or description that were read,
            // so the group is removed whatever it currently holds.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableDelete] 

                @Original_ID int 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM 
                [dbo].[SecurityPermissionTable] 
                WHERE 
                (([GroupID] = @Original_ID) AND 
                ([GroupID] NOT IN (SELECT [SecurityUserTable].[GroupID] FROM [dbo].[SecurityUserTable]))); 

                DELETE FROM 
                [dbo].[SecurityGroupTable] 
                WHERE 
                ([GroupID] = @Original_ID);

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// First, Previous, Next and Last move in code order and return the ID and code.
        /// </summary>
        private void SecurityGroupTable_FirstCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Navigation returns GroupID and GroupCode only; on an empty table First and Last
            // return no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableFirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Order By [SecurityGroupTable].[GroupCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityGroupTable_PreviousCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Nearest lower code: with ADMIN, SALES, STAFF and @Code 'SALES' it returns ADMIN, and
            // at ADMIN it returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTablePreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Where ([SecurityGroupTable].[GroupCode] < @Code) 
                Order By [SecurityGroupTable].[GroupCode] DESC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityGroupTable_NextCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Nearest higher code: @Code 'SALES' gives STAFF, and at STAFF no row comes back.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableNextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Where ([SecurityGroupTable].[GroupCode] > @Code) 
                Order By [SecurityGroupTable].[GroupCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityGroupTable_LastCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // DESC makes Top 1 the highest code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableLastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Order By [SecurityGroupTable].[GroupCode] DESC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityGroupTable_TypingCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Uses @Code as a LIKE pattern as given and returns the lowest matching code; for
            // example, 'ST%' gives STAFF.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableTypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Where ([SecurityGroupTable].[GroupCode] Like @Code) 
                Order By [SecurityGroupTable].[GroupCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Only an exact match on the code returns a row.
        /// </summary>
        private void SecurityGroupTable_ValidateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // If a code appears twice, Top 1 with the ordering picks one row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Where ([SecurityGroupTable].[GroupCode] = @Code) 
                Order By [SecurityGroupTable].[GroupCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityGroupTable_IDCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // @Code is an int compared with GroupID, so this looks a group up by ID. The default 0
            // matches only a group whose ID is 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupTableIDLookup] 

                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityGroupTable].[GroupID], 
                [SecurityGroupTable].[GroupCode] 
                From [dbo].[SecurityGroupTable] 
                Where ([SecurityGroupTable].[GroupID] = @Code) 
                Order By [SecurityGroupTable].[GroupCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// One group with its permissions, by category and number.
        /// </summary>
        private void SecurityGroupTable_ReportCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Returns one row per permission, repeating the group columns on each. Because of the
            // INNER JOIN, a group with no permission rows, or an unknown @GroupID, returns
            // nothing. For example, category 1 numbers 1 and 2 come before category 2 number 1.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityGroupReport] 
                @GroupID int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT [SecurityGroupTable].[GroupID] 
                , [SecurityGroupTable].[GroupCode] 
                , [SecurityGroupTable].[GroupDescription] 
                , [SecurityPermissionTable].[PermissionCategory] 
                , [SecurityPermissionTable].[PermissionNumber] 
                , [SecurityPermissionTable].[PermissionName] 
                , [SecurityPermissionTable].[Allowed] 
                , [SecurityPermissionTable].[ReadOnly] 
                FROM [dbo].[SecurityGroupTable] 
                INNER JOIN [dbo].[SecurityPermissionTable] ON [SecurityGroupTable].[GroupID] = [SecurityPermissionTable].[GroupID] 
                Where ([SecurityGroupTable].[GroupID] = @GroupID) 
                Order By [SecurityPermissionTable].[PermissionCategory], [SecurityPermissionTable].[PermissionNumber]; 

                END;
                ";

            // 800 seconds for the CREATE only; this timeout does not carry over to calls of the
            // procedure.
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }
        }

    }
