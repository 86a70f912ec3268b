/*
 * Creates the SQL Server stored procedures that browse, search, edit and report on
 * IllnessTypeCodeTable rows, but never reads or changes rows itself. The constructor hooks one
 * handler to each command-creation event of the base StoredProcedures class. When its event fires,
 * each handler builds a new SqlCommand in the shared sqlCommand field on the shared SQLConnection
 * and runs a CREATE PROCEDURE script with ExecuteNonQuery. Several scripts splice in the shared
 * baseSelectCommand text, so the base-select handler must run before the select, update, insert
 * and report handlers. A procedure can be created only once per database, because SQL Server
 * rejects a name that already exists.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.MasterTables
{
// Base Illness Type Codes Table:
public class IllnessTypeCodeTable : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Only subscribes the handlers; nothing is created until the base class raises these
        /// events. Each raise produces one procedure, so raising the same event twice makes SQL
        /// Server reject the duplicate CREATE PROCEDURE.
        /// </summary>
        public IllnessTypeCodeTable()
        {

        CreateBaseSelectCommand += IllnessTypeCodeTable_CreateBaseSelectCommand;
        CreateSelectCommand += IllnessTypeCodeTable_CreateSelectCommand;
        CreateUpdateCommand += IllnessTypeCodeTable_CreateUpdateCommand;
        CreateInsertCommand += IllnessTypeCodeTable_CreateInsertCommand;
        CreateDeleteCommand += IllnessTypeCodeTable_CreateDeleteCommand;
        CreateFirstCommand += IllnessTypeCodeTable_FirstCommand;
        CreatePreviousCommand += IllnessTypeCodeTable_PreviousCommand;
        CreateNextCommand += IllnessTypeCodeTable_NextCommand;
        CreateLastCommand += IllnessTypeCodeTable_LastCommand;
        CreateTypingCommand += IllnessTypeCodeTable_TypingCommand;
        CreateValidateCommand += IllnessTypeCodeTable_ValidateCommand;
        CreateGetIDCommand += IllnessTypeCodeTable_CreateGetIDCommand;
        CreateIDCommand += IllnessTypeCodeTable_CreateIDCommand;
        CreateUnknownCommand += IllnessTypeCodeTable_CreateUnknownCommand;
        CreateInsertFromLookup += IllnessTypeCodeTable_CreateInsertFromLookup;

        CreateReportCommands += IllnessTypeCodeTable_CreateReportCommands;
        }
        
        /// <summary>
        /// Stores a column list and FROM clause with no SELECT keyword, so each consumer prepends
        /// SELECT or SELECT Top(n) and appends its own WHERE. The string ends in whitespace, which
        /// keeps a directly appended Where from fusing with the table name.
        /// </summary>
        void IllnessTypeCodeTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            baseSelectCommand =
                @"

                [IllnessTypeCodeTable].[IllnessTypeID] 
                , [IllnessTypeCodeTable].[IllnessTypeCode] 
                , [IllnessTypeCodeTable].[OSHA300Type] 
                FROM dbo.[IllnessTypeCodeTable] 

                ";
        }

        void IllnessTypeCodeTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // Below is the select command that find first Code:

            sqlCommand = new SqlCommand();
            // Both scripts run on the same shared connection, so the procedures land in whatever
            // database that connection is currently using.
            sqlCommand.Connection = SQLConnection;
            // Start-at search: returns codes that sort at or after @Code. With codes A, B1 and C
            // and @Code 'B', the result is B1 then C. The default '' matches every non-null code,
            // so the default call gives the first 100 codes, with the quoted '100' converted to
            // int.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeSelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([IllnessTypeCodeTable].[IllnessTypeCode] >= @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode]; 

                END;
                ";

            // The timeout is in seconds, so 800 allows over thirteen minutes for the script.
            sqlCommand.CommandTimeout = 800;
            // Needs SQLConnection to be open. A failure such as an existing procedure name
            // surfaces here as a SqlException and stops the handler before the second procedure is
            // created.
            sqlCommand.ExecuteNonQuery();

            // Below is the select command that find any Code containing characters:

            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Pattern search with LIKE: the wildcards must be inside @Code, e.g. '%RASH%' finds
            // any code containing RASH. Without wildcards it behaves like an equality test.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeSelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([IllnessTypeCodeTable].[IllnessTypeCode] Like @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();

        }

        void IllnessTypeCodeTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Optimistic update: the WHERE requires both the original ID and the original code. If
            // the code was changed elsewhere since it was read, no row is updated, and with
            // NOCOUNT OFF the caller sees a count of zero. The trailing SELECT looks up
            // @IllnessTypeID, so it returns the row's current values whether or not the update
            // applied.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeUpdate] 

                @IllnessTypeID int, 
                @IllnessTypeCode varchar(30), 
                @OSHA300Type varchar(30), 

                @Original_IllnessTypeID int, 
                @Original_IllnessTypeCode varchar(30), 
                @Original_OSHA300Type varchar(30)  

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[IllnessTypeCodeTable] 
                SET 
                [IllnessTypeCode] = @IllnessTypeCode, 
                [OSHA300Type] = @OSHA300Type 
                WHERE 
                (([IllnessTypeID] = @Original_IllnessTypeID) AND 
                ([IllnessTypeCode] = @Original_IllnessTypeCode)); 
                SELECT " + baseSelectCommand + @" WHERE (IllnessTypeID = @IllnessTypeID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // IllnessTypeID is not supplied, so the procedure relies on it being an identity
            // column. It reads the new row back through SCOPE_IDENTITY, which ignores identity
            // values produced by triggers in other scopes.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeInsert] 

                @IllnessTypeCode varchar(30), 
                @OSHA300Type varchar(30)

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[IllnessTypeCodeTable] 
                ([IllnessTypeCode], 
                [OSHA300Type]) 
                VALUES 
                (@IllnessTypeCode, 
                @OSHA300Type); 
                SELECT " + baseSelectCommand + @" WHERE (IllnessTypeID = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Deletes only when both the original ID and the original code still match. A row
            // whose code was changed elsewhere stays in place, and zero rows are reported.
            sqlCommand.CommandText =
                @"


                CREATE PROCEDURE [dbo].[IllnessTypeDelete] 

                @Replace_ID int, 
                @Original_IllnessTypeID int, 
                @Original_IllnessTypeCode varchar(30), 
                @Original_OSHA300Type varchar(30)
 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                
                DELETE FROM 
                [dbo].[IllnessTypeCodeTable] 
                WHERE 
                (([IllnessTypeID] = @Original_IllnessTypeID) AND 
                ([IllnessTypeCode] = @Original_IllnessTypeCode));

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns only the ID and code of the lowest code in sort order; an empty table yields
            // no row.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeFirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns the nearest code strictly below @Code: with codes A, B and C and @Code 'B'
            // it returns A. At the first code the result is empty.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypePreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeCode] < @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Mirror of the previous-record procedure: finds the nearest code strictly above
            // @Code, so @Code 'B' gives C and the last code gives no row.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeNextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeCode]  > @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Finds the highest code by sorting descending and taking one row.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeLastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Returns the first code in ascending order that matches the LIKE pattern, e.g. 'CH%'
            // gives the lowest code beginning with CH. No match yields an empty result.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeTypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeCode] Like @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Exact-match check: returns one row when @Code exists and none otherwise, so the
            // caller can tell whether a typed code is present in the table.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeCode] = @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateGetIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Uses the same exact match as the validate procedure but returns only the ID column.
            // A missing code gives no row rather than a null ID.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeGetID] 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeCode] = @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Unlike the other lookups, @Code here is an int matched against IllnessTypeID,
            // turning a stored ID back into its code. The default 0 matches only a row whose ID is
            // 0.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeIDLookup] 
                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeID] = @Code) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateUnknownCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Finds the row whose code is the literal 'UNKNOWN'; if no such row exists, the result
            // is empty.
            sqlCommand.CommandText =
                @"


                CREATE PROCEDURE [dbo].[IllnessTypeUnknownRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IllnessTypeCodeTable].[IllnessTypeID], 
                [IllnessTypeCodeTable].[IllnessTypeCode] 
                From [dbo].[IllnessTypeCodeTable] 
                Where ([IllnessTypeCodeTable].[IllnessTypeCode] = 'UNKNOWN') 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateInsertFromLookup(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Adds a row holding just the typed code, fills OSHA300Type with the fixed value
            // 'OTHER ILLNESSES', and returns the new ID under the column name IllnessTypeID.
            // SCOPE_IDENTITY yields a numeric value, so a reader receives a decimal rather than an
            // int.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[IllnessTypeInsertFromLookup] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[IllnessTypeCodeTable]  
                ([IllnessTypeCode], [OSHA300Type])  
                VALUES (@Code, 'OTHER ILLNESSES'); 

                Select [IllnessTypeID] = SCOPE_IDENTITY(); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        void IllnessTypeCodeTable_CreateReportCommands(object sender, EventArgs e)
        {
            // The procedure name carries no dbo prefix, so it is created in the default schema of
            // the connection's user, unlike the others.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // BETWEEN is inclusive on both ends and compares whole strings. With @FirstCode 'A'
            // and @LastCode 'C', codes A, B9 and C are returned but C1 is not, since C1 sorts
            // after C. No Top limit applies here, unlike the search procedures.
            sqlCommand.CommandText =
                @"

                CREATE PROCEDURE IllnessTypeCodeReport 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([IllnessTypeCodeTable].[IllnessTypeCode] Between @FirstCode AND @LastCode) 
                Order By [IllnessTypeCodeTable].[IllnessTypeCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

    }
}
