/*
 * Generates the SQL Server stored procedures for a table of training class codes, each row keyed
 * by an integer TrainingClassID with a code of up to 30 characters and free-text notes. The
 * constructor attaches one handler to each procedure-creation event of the StoredProcedures base
 * class. Each handler builds a CREATE PROCEDURE text on the shared sqlCommand and runs it at once
 * over SQLConnection. The base-select handler only stores a shared column list in
 * baseSelectCommand, which the select, update, insert and report handlers splice into their text,
 * so it has to have run before them. The browsing procedures step through the table in code order,
 * while the lookup procedures match by exact code, by LIKE pattern or by ID.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ElviTec.ValroRia.MasterTables
    {
    /// <summary>
    /// Inherits the events, sqlCommand, baseSelectCommand and SQLConnection from StoredProcedures;
    /// this class adds only the handlers.
    /// </summary>
    public class TrainingClassCodeTable : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures
        {
        // The constructor hooks up the stored procedure creation handlers.
        public TrainingClassCodeTable()
            {
            // Sixteen handlers are subscribed, one per event, and each runs only when the base
            // class raises that event; CREATE PROCEDURE does not replace an existing procedure, so
            // a handler fails if its procedure already exists.
            CreateBaseSelectCommand += new EventHandler(TrainingClassCodeTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(TrainingClassCodeTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(TrainingClassCodeTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(TrainingClassCodeTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(TrainingClassCodeTable_CreateDeleteCommand);
            CreateFirstCommand += new EventHandler(TrainingClassCodeTable_FirstCommand);
            CreatePreviousCommand += new EventHandler(TrainingClassCodeTable_PreviousCommand);
            CreateNextCommand += new EventHandler(TrainingClassCodeTable_NextCommand);
            CreateLastCommand += new EventHandler(TrainingClassCodeTable_LastCommand);
            CreateTypingCommand += new EventHandler(TrainingClassCodeTable_TypingCommand);
            CreateValidateCommand += new EventHandler(TrainingClassCodeTable_ValidateCommand);
            CreateGetIDCommand += new EventHandler(TrainingClassCodeTable_CreateGetIDCommand);
            CreateIDCommand += new EventHandler(TrainingClassCodeTable_CreateIDCommand);
            CreateUnknownCommand += new EventHandler(TrainingClassCodeTable_CreateUnknownCommand);
            CreateInsertFromLookup += new EventHandler(TrainingClassCodeTable_CreateInsertFromLookup);
            CreateReportCommands += new EventHandler(TrainingClassCodeTable_CreateReportCommands);
            } // Public class constructor for TrainingClassCodeTable


        void TrainingClassCodeTable_CreateBaseSelectCommand(object sender, EventArgs e)
            {
            // The text starts at the first column name with no SELECT keyword and ends after the
            // FROM clause, so each user puts its own SELECT (with or without Top) in front and its
            // own WHERE and ORDER BY after; the blank lines at both ends keep the joined pieces
            // apart.
            baseSelectCommand = @"

                [TrainingClassCodeTable].[TrainingClassID] 
                , [TrainingClassCodeTable].[TrainingClassCode] 
                , [TrainingClassCodeTable].[Notes] 
                FROM dbo.[TrainingClassCodeTable] 

                ";
            }


        void TrainingClassCodeTable_CreateSelectCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // CREATE PROCEDURE must be the only statement in its batch, which is why every
            // procedure gets its own SqlCommand and ExecuteNonQuery. @MaxRecords defaults to the
            // string '100', which SQL Server converts to the int 100. With codes A, B, C and @Code
            // = 'B', the >= test returns B then C; with the default empty @Code every code
            // qualifies.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassSelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([TrainingClassCodeTable].[TrainingClassCode] >= @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode]; 

                END;
                ";

            // The timeout is in seconds, so the client waits up to 800 seconds for the CREATE to
            // finish.
            sqlCommand.CommandTimeout = 800;

            // Runs the CREATE on SQLConnection, which must already be open; nothing here catches a
            // SqlException, so a failure stops the handler before the second procedure is created.
            sqlCommand.ExecuteNonQuery();


            // ========================  next command string ==============
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // LIKE adds no wildcards of its own: @Code = '%AB%' finds codes containing AB, while
            // the default empty @Code matches only an empty code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassSelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([TrainingClassCodeTable].[TrainingClassCode] Like @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            } // private void SelectCommandString


        /// <summary>
        /// Creates the update procedure, which writes the new code and notes and then returns the
        /// row as stored.
        /// </summary>
        private void TrainingClassCodeTable_CreateUpdateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // The WHERE clause compares only the original ID and original code, and Notes takes no
            // part in that check. If another user has changed the code, the UPDATE touches zero
            // rows, and SET NOCOUNT OFF lets that count reach the client. The trailing SELECT
            // looks the row up by @TrainingClassID, so it returns the current row whether or not
            // the update applied. WITH ENCRYPTION keeps the procedure text out of readable catalog
            // views.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassUpdate] 

                @TrainingClassID int, 
                @TrainingClassCode varchar(30), 
                @Notes VarChar(Max), 

                @Original_TrainingClassID int, 
                @Original_TrainingClassCode varchar(30), 
                @Original_Notes VarChar(Max) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[TrainingClassCodeTable] 
                SET 
                [TrainingClassCode] = @TrainingClassCode, 
                [Notes] = @Notes 
                WHERE 
                (([TrainingClassID] = @Original_TrainingClassID) AND 
                ([TrainingClassCode] = @Original_TrainingClassCode)); 
                SELECT " + baseSelectCommand + @" WHERE (TrainingClassID = @TrainingClassID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            } // private void UpdateCommandString

        
        /// <summary>
        /// Creates the insert procedure, which adds a code with its notes and returns the new row.
        /// </summary>
        private void TrainingClassCodeTable_CreateInsertCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // No ID is passed in. The SELECT reads back the row whose TrainingClassID equals
            // SCOPE_IDENTITY(), the identity value this INSERT produced in this scope, so an
            // insert made by a trigger does not change which row comes back.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassInsert] 

                @TrainingClassCode varchar(30), 
                @Notes Text

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[TrainingClassCodeTable] 
                ([TrainingClassCode], 
                [Notes]) 
                VALUES 
                (@TrainingClassCode, 
                @Notes); 
                SELECT " + baseSelectCommand + @" WHERE (TrainingClassID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            } // private void InsertCommandString

        
        /// <summary>
        /// Creates the delete procedure, which removes a row only when both its original ID and its
        /// original code still match.
        /// </summary>
        private void TrainingClassCodeTable_CreateDeleteCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // If the code was changed after it was read, nothing is deleted and the zero row count
            // goes back to the client.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[TrainingClassDelete] 

                @Replace_ID int, 
                @Original_TrainingClassID int, 
                @Original_TrainingClassCode varchar(30), 
                @Original_Notes Text
 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                
                DELETE FROM 
                [dbo].[TrainingClassCodeTable] 
                WHERE 
                (([TrainingClassID] = @Original_TrainingClassID) AND 
                ([TrainingClassCode] = @Original_TrainingClassCode));

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void DeleteCommandString()

        
        /// <summary>
        /// Creates the procedure that returns the ID and code of the row with the lowest code; on
        /// an empty table it returns no row.
        /// </summary>
        private void TrainingClassCodeTable_FirstCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassFirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Order By [TrainingClassCodeTable].[TrainingClassCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void FirstCommand()


        private void TrainingClassCodeTable_PreviousCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // Strictly less than, sorted descending, top 1 gives the nearest lower code. With
            // codes A, B, C and @Code = 'B' it returns A; with @Code = 'A' it returns nothing,
            // since the first row has no predecessor.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassPreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassCode] < @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void PreviousCommand()


        private void TrainingClassCodeTable_NextCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // Strictly greater than, sorted ascending, top 1: with codes A, B, C and @Code = 'B'
            // it returns C, and @Code = 'C' returns nothing. @Code need not exist in the table, so
            // 'BB' also gives C.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassNextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassCode]  > @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void NextCommand()


        /// <summary>
        /// Creates the procedure that returns the ID and code of the row with the highest code, or
        /// no row on an empty table.
        /// </summary>
        private void TrainingClassCodeTable_LastCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassLastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Order By [TrainingClassCodeTable].[TrainingClassCode] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void LastCommand()


        private void TrainingClassCodeTable_TypingCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // The caller supplies any wildcard: with codes ABC and ABD, @Code = 'AB%' returns ABC,
            // the lower one.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassTypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassCode] Like @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void TypingCommand()


        /// <summary>
        /// Creates the procedure that confirms a code exists by returning its ID and code on an
        /// exact match, or no row.
        /// </summary>
        private void TrainingClassCodeTable_ValidateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassCode] = @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void ValidateCommand()


        /// <summary>
        /// Creates the procedure that maps an exact code to its TrainingClassID, returning only
        /// that one column and no row when the code is absent.
        /// </summary>
        private void TrainingClassCodeTable_CreateGetIDCommand(object sender, EventArgs e)
            {
            // =================================== GetIDCommand
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassGetID] 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassCode] = @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void GetIDCommand(


        /// <summary>
        /// Creates the reverse lookup, from an ID to its ID and code.
        /// </summary>
        private void TrainingClassCodeTable_CreateIDCommand(object sender, EventArgs e)
            {
            // =================================== TrainingClassIDLookup
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // Here @Code is an int compared with TrainingClassID; left at its default of 0, it
            // finds only a row whose ID is 0.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassIDLookup] 
                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassID] = @Code) 
                Order By [TrainingClassCodeTable].[TrainingClassCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void IDCommand()

        
        /// <summary>
        /// Creates the procedure that returns the row whose code is exactly the literal UNKNOWN, or
        /// no row if that code has not been entered.
        /// </summary>
        private void TrainingClassCodeTable_CreateUnknownCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[TrainingClassUnknownRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [TrainingClassCodeTable].[TrainingClassID], 
                [TrainingClassCodeTable].[TrainingClassCode] 
                From [dbo].[TrainingClassCodeTable] 
                Where ([TrainingClassCodeTable].[TrainingClassCode] = 'UNKNOWN') 
                Order By [TrainingClassCodeTable].[TrainingClassCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void UnknownCommand()


        /// <summary>
        /// Creates the procedure that adds a code typed into a lookup and returns its new ID.
        /// </summary>
        private void TrainingClassCodeTable_CreateInsertFromLookup(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // Only the code column is written, so Notes takes whatever the table gives an omitted
            // column. The final SELECT returns a one-column result named TrainingClassID that
            // holds the identity value from this INSERT.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[TrainingClassInsertFromLookup] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[TrainingClassCodeTable]  
                ([TrainingClassCode])  
                VALUES (@Code); 

                Select [TrainingClassID] = SCOPE_IDENTITY(); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void InsertFromLookup(


        /// <summary>
        /// Creates the report procedure, which lists every row whose code lies in a range.
        /// </summary>
        private void TrainingClassCodeTable_CreateReportCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // BETWEEN includes both ends: with @FirstCode = 'A' and @LastCode = 'C', code C is
            // listed but CA is not, because CA sorts after C. The name has no schema, so the
            // procedure is created in the connection's default schema, unlike the dbo-qualified
            // ones above.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE TrainingClassCodeReport 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([TrainingClassCodeTable].[TrainingClassCode] Between @FirstCode AND @LastCode) 
                Order By [TrainingClassCodeTable].[TrainingClassCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            } // private void ReportCommands()
        } // public class TrainingClassCodeTable

    } // namespace ElviTec.ValroRia.MasterTables
