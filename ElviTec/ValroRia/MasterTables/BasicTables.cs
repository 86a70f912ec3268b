/*
 * Creates, for one plain code table, the stored procedures a code-table screen needs: two
 * searches, a checked update, insert, delete, four navigation steps, lookups by code and ID, and a
 * range report. The constructor attaches one handler to each base-class event it answers. Each
 * handler writes a CREATE PROCEDURE text from rootName into the inherited sqlCommand and runs it
 * once on SQLConnection. The column list kept in the inherited baseSelectCommand is pasted into
 * the searches, update, insert and report, so it must be built before those handlers run. All
 * handlers reuse sqlCommand, so one instance runs one handler at a time.
 */
using System;


namespace ElviTec.ValroRia.MasterTables
    {
    /// <summary>
    /// The procedures of a plain code table named from RootName: "Department" gives
    /// DepartmentSelectFindFirst, DepartmentUpdate, ... DepartmentCodeReport on DepartmentCodeTable.
    /// One instance is reused, RootName changed between runs, so every name is built when its
    /// handler runs.
    /// </summary>
    public class BasicTables : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures
        {
        /// <summary>
        /// Stem of every table, column, parameter and procedure name, pasted as given between
        /// brackets. With "Region" the table is [RegionCodeTable] and its columns are [RegionID]
        /// and [RegionCode]. A null value concatenates as an empty string, giving names such as
        /// [CodeTable] and Update.
        /// </summary>
        private string rootName;
        public string RootName
            {
            get { return rootName; }
            set { rootName = value; }
            }

        /// <summary>
        /// Fifteen handlers are attached, and one handler creates both Select procedures. Unlike
        /// SecurityGroupTable, this class also answers CreateUnknownCommand and
        /// CreateInsertFromLookup.
        /// </summary>
        public BasicTables()
            {
            CreateBaseSelectCommand += new EventHandler(BasicTables_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(BasicTables_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(BasicTables_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(BasicTables_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(BasicTables_CreateDeleteCommand);
            CreateFirstCommand += new EventHandler(BasicTables_FirstCommand);
            CreatePreviousCommand += new EventHandler(BasicTables_PreviousCommand);
            CreateNextCommand += new EventHandler(BasicTables_NextCommand);
            CreateLastCommand += new EventHandler(BasicTables_LastCommand);
            CreateTypingCommand += new EventHandler(BasicTables_TypingCommand);
            CreateValidateCommand += new EventHandler(BasicTables_ValidateCommand);
            CreateIDCommand += new EventHandler(BasicTables_CreateIDCommand);
            CreateUnknownCommand += new EventHandler(BasicTables_CreateUnknownCommand);
            CreateInsertFromLookup += new EventHandler(BasicTables_CreateInsertFromLookup);
            CreateReportCommands += new EventHandler(BasicTables_CreateReportCommands);
            }


        void BasicTables_CreateBaseSelectCommand(object sender, EventArgs e)
            {
            baseSelectCommand = @"

                [" + rootName + @"CodeTable].[" + rootName + @"ID] 
                , [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                FROM dbo.[" + rootName + @"CodeTable] 

                ";
            }


        /// <summary>
        /// Both searches take the same parameters, so one handler builds the pair, as the sibling
        /// code tables do.
        /// </summary>
        void BasicTables_CreateSelectCommand(object sender, EventArgs e)
            {
            // Each handler puts a fresh SqlCommand in the inherited sqlCommand field, dropping the
            // previous one. It runs that command on the inherited SQLConnection, which must
            // already be open for ExecuteNonQuery to succeed.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // FindFirst returns up to @MaxRecords rows in code order, starting at the first code
            // at or after @Code. With codes A, B, C and @Code 'B' it returns B and C; the default
            // '' starts at the lowest code. If a procedure of this name already exists, CREATE
            // PROCEDURE fails and ExecuteNonQuery throws a SqlException.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"SelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] >= @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code]; 

                END;
                ";

            // The timeout is in seconds and covers only this CREATE statement, not later calls of
            // the procedure.
            sqlCommand.CommandTimeout = 800;

            // ExecuteNonQuery only stores the procedure; no table rows are read or changed here.
            sqlCommand.ExecuteNonQuery();


            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Contains adds no wildcards to @Code, so the caller supplies the pattern, for example
            // '%AB%' to find codes containing AB. Results are again capped at @MaxRecords.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"SelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] Like @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            // If the FindFirst CREATE above throws, this line is never reached and Contains is not
            // created.
            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Updates only if the row still has the ID and code that were read, and returns the row.
        /// </summary>
        private void BasicTables_CreateUpdateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Parameter names carry the root, e.g. @RegionID, @RegionCode, @Original_RegionID and
            // @Original_RegionCode. If the row changed since it was read, the WHERE matches
            // nothing and nothing is updated, yet the SELECT still returns the stored row for
            // @RegionID. With SET NOCOUNT OFF, the rows-affected count of 0 or 1 tells the two
            // cases apart.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"Update] 

                @" + rootName + @"ID int, 
                @" + rootName + @"Code varchar(30), 

                @Original_" + rootName + @"ID int, 
                @Original_" + rootName + @"Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[" + rootName + @"CodeTable] 
                SET 
                [" + rootName + @"Code] = @" + rootName + @"Code 
                WHERE 
                (([" + rootName + @"ID] = @Original_" + rootName + @"ID) AND 
                ([" + rootName + @"Code] = @Original_" + rootName + @"Code)); 
                SELECT " + baseSelectCommand + @" WHERE (" + rootName + @"ID = @" + rootName + @"ID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_CreateInsertCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Only the code is supplied. SCOPE_IDENTITY() gives the identity made by this INSERT
            // in this scope, not one made by a trigger, so the SELECT returns the new row with its
            // new ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"Insert] 

                @" + rootName + @"Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[" + rootName + @"CodeTable] 
                ([" + rootName + @"Code]) 
                VALUES 
                (@" + rootName + @"Code); 
                SELECT " + baseSelectCommand + @" WHERE (" + rootName + @"ID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        /// <summary>
        /// Only the original ID and code restrict the delete; @Replace_ID is accepted but not used,
        /// as in the sibling code tables.
        /// </summary>
        private void BasicTables_CreateDeleteCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Unlike Update, these parameter names carry no root, so callers map @Original_ID and
            // @Original_Code by these fixed names. A row whose code changed since it was read is
            // left in place.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"Delete] 

                @Replace_ID int, 
                @Original_ID int, 
                @Original_Code varchar(30) 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM 
                [dbo].[" + rootName + @"CodeTable] 
                WHERE 
                (([" + rootName + @"ID] = @Original_ID) AND 
                ([" + rootName + @"Code] = @Original_Code));

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        /// <summary>
        /// First, Previous, Next and Last move in code order and return the ID and code.
        /// </summary>
        private void BasicTables_FirstCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // On an empty table this and LastRecord return no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_PreviousCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Top 1 of the codes below @Code, in descending order, is the nearest lower code. With
            // A, C, E and @Code 'C' it returns A; at the first code it returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] < @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] DESC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_NextCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // The mirror of PreviousRecord: with A, C, E and @Code 'C' it returns E, and at the
            // last code it returns no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] > @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_LastCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Ordering DESC makes Top 1 the highest code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] DESC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_TypingCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Treats @Code as a LIKE pattern as given and returns the lowest matching code; for
            // example, 'RE%' gives the first code starting with RE.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] Like @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_ValidateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Only an exact code match returns a row; if a code occurs twice, Top 1 with the
            // ordering picks one of them.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] = @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_CreateIDCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // @Code here is an int matched against the ID column, so this finds a row by ID. With
            // the default 0 it returns a row only if an ID of 0 exists.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"IDLookup] 

                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Where ([" + rootName + @"CodeTable].[" + rootName + @"ID] = @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        /// <summary>
        /// Looks up the row seeded with the code UNKNOWN, the default of @Code.
        /// </summary>
        private void BasicTables_CreateUnknownCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // Passing any other code turns this into an exact-match lookup like ValidateRecord.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"UnknownRecord] 

                @Code varchar(30) = 'UNKNOWN' 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [" + rootName + @"CodeTable].[" + rootName + @"ID], 
                [" + rootName + @"CodeTable].[" + rootName + @"Code] 
                From [dbo].[" + rootName + @"CodeTable] 
                Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] = @Code) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        /// <summary>
        /// Inserts only the code and returns the new ID.
        /// </summary>
        private void BasicTables_CreateInsertFromLookup(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // The result is a single column named after the root, e.g. RegionID. SCOPE_IDENTITY()
            // returns numeric, so a reader expecting int must convert it.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"InsertFromLookup] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[" + rootName + @"CodeTable]  
                ([" + rootName + @"Code])  
                VALUES (@Code); 

                Select [" + rootName + @"ID] = SCOPE_IDENTITY(); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }

        private void BasicTables_CreateReportCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;

            // BETWEEN is inclusive at both ends and compares codes as strings. 'A' to 'C' includes
            // C but not CA, which sorts after C, and a @FirstCode above @LastCode returns no rows.
            // Unlike the searches, no TOP limit applies.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[" + rootName + @"CodeReport] 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([" + rootName + @"CodeTable].[" + rootName + @"Code] Between @FirstCode AND @LastCode) 
                Order By [" + rootName + @"CodeTable].[" + rootName + @"Code]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }
        }

    }
