/*
 * Installs the stored procedures for the security user table on the database behind SQLConnection.
 * When its event is raised, each handler builds one or two CREATE PROCEDURE statements and runs
 * them with ExecuteNonQuery. Several procedures embed baseSelectCommand, a shared column list with
 * its FROM and join. All handlers reuse the inherited sqlCommand field, replacing it with a fresh
 * command for each statement. Nothing comes back to C# here: the procedures do the reads and
 * writes later, when they are called.
 */
using System;


namespace ElviTec.ValroRia.Utilities
    {
    /// <summary>
    /// Procedures for security users, plus the two PermissionCommands runs at the start: the
    /// login check and the count that tells whether a login is needed at all.
    /// </summary>
    public class SecurityUserTable : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures
        {
        /// <summary>
        /// Hooks one handler to each creation event of the base class. A handler does nothing until
        /// its event fires, and each instance subscribes its own handlers exactly once.
        /// </summary>
        public SecurityUserTable()
            {
            CreateBaseSelectCommand += new EventHandler(SecurityUserTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(SecurityUserTable_SelectCommand);
            CreateUpdateCommand += new EventHandler(SecurityUserTable_UpdateCommand);
            CreateInsertCommand += new EventHandler(SecurityUserTable_InsertCommand);
            CreateDeleteCommand += new EventHandler(SecurityUserTable_DeleteCommand);
            CreateFirstCommand += new EventHandler(SecurityUserTable_FirstCommand);
            CreatePreviousCommand += new EventHandler(SecurityUserTable_PreviousCommand);
            CreateNextCommand += new EventHandler(SecurityUserTable_NextCommand);
            CreateLastCommand += new EventHandler(SecurityUserTable_LastCommand);
            CreateTypingCommand += new EventHandler(SecurityUserTable_TypingCommand);
            CreateValidateCommand += new EventHandler(SecurityUserTable_ValidateCommand);
            CreateIDCommand += new EventHandler(SecurityUserTable_IDCommand);
            CreateReportCommands += new EventHandler(SecurityUserTable_ReportCommands);
            CreateSpecialCommands += new EventHandler(SecurityUserTable_SpecialCommands);
            }


        /// <summary>
        /// Must be raised before the select, update and insert handlers, because they read
        /// baseSelectCommand at the moment they run. If it is still unset, their text has a SELECT
        /// with no columns and no FROM, and the CREATE fails.
        /// </summary>
        void SecurityUserTable_CreateBaseSelectCommand(object sender, EventArgs e)
            {
            // Has no SELECT keyword and no WHERE. Callers put SELECT or SELECT Top(@MaxRecords) in
            // front and add their own WHERE after it. The inner join drops any user whose GroupID
            // has no row in SecurityGroupTable, so such users never appear in results built on
            // this text.
            baseSelectCommand = @"

                [SecurityUserTable].[UserID] 
                , [SecurityUserTable].[UserCode] 
                , [SecurityUserTable].[UserName] 
                , [SecurityUserTable].[Password] 
                , [SecurityUserTable].[GroupID] 
                , [SecurityGroupTable].[GroupCode] 
                FROM dbo.[SecurityUserTable] 
                INNER JOIN [dbo].[SecurityGroupTable] ON [SecurityUserTable].[GroupID] = [SecurityGroupTable].[GroupID] 

                ";
            }


        /// <summary>
        /// Both searches take @Code and @MaxRecords; FindFirst starts at the first code at or after
        /// @Code, Contains passes @Code to LIKE as the caller gives it.
        /// </summary>
        private void SecurityUserTable_SelectCommand(object sender, EventArgs e)
            {
            // sqlCommand is the inherited field. It is replaced here so that no text or setting
            // from an earlier command carries over.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // With codes ADMIN, BOB and CAROL and @Code 'B', the >= test skips ADMIN and returns
            // BOB then CAROL. It returns at most @MaxRecords rows, or 100 when the argument is
            // left out. The default '' starts at the lowest code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableSelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([SecurityUserTable].[UserCode] >= @Code) 
                Order By [SecurityUserTable].[UserCode]; 

                END;
                ";

            // The timeout is in seconds, well above the SqlCommand default of 30, and applies to
            // running the CREATE statement.
            sqlCommand.CommandTimeout = 800;

            // CREATE PROCEDURE fails when a procedure of that name already exists, and
            // ExecuteNonQuery then throws a SqlException. In that case the Contains procedure
            // below is never created.
            sqlCommand.ExecuteNonQuery();


            // A fresh command again, since the previous one still holds the FindFirst text.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Contains adds no wildcards of its own. With @Code 'B%' it finds codes that start
            // with B, while '%B%' finds codes that hold B anywhere.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableSelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([SecurityUserTable].[UserCode] Like @Code) 
                Order By [SecurityUserTable].[UserCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Updates only if the row still holds what was read, and returns the row.
        /// </summary>
        private void SecurityUserTable_UpdateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // The WHERE clause needs every original column to still match, so a row changed by
            // someone else since it was read gets zero rows updated. The following SELECT runs
            // either way and returns the row as it is now stored. Because NOCOUNT is OFF, the
            // UPDATE row count also goes back to the caller, which lets the zero case be told
            // apart.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableUpdate] 

                @UserID int, 
                @GroupID int, 
                @UserCode nvarchar(30), 
                @UserName nvarchar(40), 
                @Password nvarchar(30), 

                @Original_UserID int, 
                @Original_UserCode nvarchar(30), 
                @Original_UserName nvarchar(40), 
                @Original_Password nvarchar(30), 
                @Original_GroupID int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[SecurityUserTable] 
                SET 
                [UserCode] = @UserCode, 
                [UserName] = @UserName, 
                [Password] = @Password, 
                [GroupID] = @GroupID 
                WHERE 
                (([UserID] = @Original_UserID) AND 
                ([UserCode] = @Original_UserCode) AND 
                ([UserName] = @Original_UserName) AND 
                ([Password] = @Original_Password) AND 
                ([GroupID] = @Original_GroupID)); 
                SELECT " + baseSelectCommand + @" WHERE (UserID = @UserID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            // This only creates the procedure; no row is updated until the procedure is called.
            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_InsertCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // After the insert, the row is selected by SCOPE_IDENTITY(), the identity value this
            // INSERT produced in this scope. The caller gets the new row with its GroupCode only
            // when UserID is the identity column and the GroupID has a group row; otherwise the
            // inner join returns nothing even though the insert succeeded.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableInsert] 

                @UserCode nvarchar(30), 
                @UserName nvarchar(40), 
                @Password nvarchar(30), 
                @GroupID int 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[SecurityUserTable] 
                ([UserCode], 
                [UserName], 
                [Password], 
                [GroupID]) 
                VALUES 
                (@UserCode, 
                @UserName, 
                @Password, 
                @GroupID); 
                SELECT " + baseSelectCommand + @" WHERE (UserID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_DeleteCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Uses the same original-values check as Update: a row changed since it was read is
            // left in place and zero rows are reported. Nothing is selected back afterwards.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableDelete] 

                @Original_UserID int, 
                @Original_UserCode nvarchar(30), 
                @Original_UserName nvarchar(40), 
                @Original_Password nvarchar(30), 
                @Original_GroupID int 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM 
                [dbo].[SecurityUserTable] 
                WHERE 
                (([UserID] = @Original_UserID) AND 
                ([UserCode] = @Original_UserCode) AND 
                ([UserName] = @Original_UserName) AND 
                ([Password] = @Original_Password) AND 
                ([GroupID] = @Original_GroupID));

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// First, Previous, Next and Last move in code order and return the ID and code.
        /// </summary>
        private void SecurityUserTable_FirstCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Takes no parameters. On an empty table it returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableFirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Order By [SecurityUserTable].[UserCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_PreviousCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Returns the largest code below @Code. With ADMIN, BOB and CAROL and @Code BOB it
            // returns ADMIN; from ADMIN it returns no row, which marks the start of the list.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTablePreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Where ([SecurityUserTable].[UserCode] < @Code) 
                Order By [SecurityUserTable].[UserCode] DESC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_NextCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // The mirror of Previous: it returns the smallest code above @Code. From BOB it
            // returns CAROL, and from CAROL it returns nothing.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableNextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Where ([SecurityUserTable].[UserCode] > @Code) 
                Order By [SecurityUserTable].[UserCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_LastCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Descending order with Top 1 picks the highest code; an empty table gives no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableLastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Order By [SecurityUserTable].[UserCode] DESC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_TypingCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Returns the first code in ascending order that matches the LIKE pattern exactly as
            // the caller gives it. With 'CA%' and codes CAROL and CASEY, it returns CAROL.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableTypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Where ([SecurityUserTable].[UserCode] Like @Code) 
                Order By [SecurityUserTable].[UserCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Only an exact match on the code returns a row.
        /// </summary>
        private void SecurityUserTable_ValidateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // The equality test means a partial code such as 'CA' finds nothing. Top 1 keeps the
            // result to one row even if a code were stored twice.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Where ([SecurityUserTable].[UserCode] = @Code) 
                Order By [SecurityUserTable].[UserCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        private void SecurityUserTable_IDCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Here @Code is an int compared with UserID, not with UserCode. When the procedure is
            // called without it, the default 0 is searched for.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableIDLookup] 

                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[UserID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Where ([SecurityUserTable].[UserID] = @Code) 
                Order By [SecurityUserTable].[UserCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Every user with the code and description of its group; the password is left out.
        /// </summary>
        private void SecurityUserTable_ReportCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Uses an inner join again, so users without a matching group row are left out of the
            // report.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableReport] 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT [SecurityUserTable].[UserID] 
                , [SecurityUserTable].[UserCode] 
                , [SecurityUserTable].[UserName] 
                , [SecurityUserTable].[GroupID] 
                , [SecurityGroupTable].[GroupCode] 
                , [SecurityGroupTable].[GroupDescription] 
                FROM [dbo].[SecurityUserTable] 
                INNER JOIN [dbo].[SecurityGroupTable] ON [SecurityUserTable].[GroupID] = [SecurityGroupTable].[GroupID] 
                Order By [SecurityUserTable].[UserCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// ValidateUser returns the GroupID and UserCode of the user whose name and password both
        /// match, or no row. RequireSecurity returns the number of users as an int: with none, no
        /// login is asked for.
        /// </summary>
        private void SecurityUserTable_SpecialCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Matches on UserName together with Password, not on UserCode. If several users share
            // both, Top 1 with Order By returns the one with the lowest code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableValidateUser] 

                @UserName varchar(40), 
                @Password varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [SecurityUserTable].[GroupID], 
                [SecurityUserTable].[UserCode] 
                From [dbo].[SecurityUserTable] 
                Where ([SecurityUserTable].[UserName] = @UserName) AND 
                ([SecurityUserTable].[Password] = @Password) 
                Order By [SecurityUserTable].[UserCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();


            // This is reached only if the ValidateUser CREATE above succeeded; if that one threw,
            // RequireSecurity is not created.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // COUNT always returns exactly one row with one value, even on an empty table, where
            // the value is 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SecurityUserTableRequireSecurity] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Count(UserID) From [dbo].[SecurityUserTable]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }
        }

    }
