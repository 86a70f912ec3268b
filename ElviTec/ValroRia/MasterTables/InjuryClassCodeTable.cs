/*
 * Installs the SQL Server stored procedures behind the injury class list, a master table of
 * InjuryClassID, InjuryClassCode and OSHA300Class. The constructor hooks sixteen private handlers
 * to the base class's creation events. Each handler builds CREATE PROCEDURE text and executes it
 * immediately through the shared sqlCommand field on SQLConnection. Most of the procedures match
 * and sort on InjuryClassCode. Together they provide search, record navigation (first, previous,
 * next, last), lookup while typing, validation, conversion between code and ID, insert from a
 * lookup, and a code-range report. Handlers that splice in baseSelectCommand rely on the
 * base-select handler having run before them.
 */
using System;

namespace ElviTec.ValroRia.MasterTables
{
	public class InjuryClassCodeTable: ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures	
	{
        /// <summary>
        /// Only subscribes handlers. Each handler issues CREATE PROCEDURE, so raising the events a
        /// second time against the same database fails because the procedures already exist.
        /// </summary>
        public InjuryClassCodeTable()
        {
            CreateBaseSelectCommand += new EventHandler(InjuryClassCodeTable_CreateBaseSelectCommand);
            CreateSelectCommand +=new EventHandler(InjuryClassCodeTable_CreateSelectCommand);
            CreateUpdateCommand +=new EventHandler(InjuryClassCodeTable_CreateUpdateCommand);
            CreateInsertCommand +=new EventHandler(InjuryClassCodeTable_CreateInsertCommand);
            CreateDeleteCommand +=new EventHandler(InjuryClassCodeTable_CreateDeleteCommand);
            CreateFirstCommand += new EventHandler(this.InjuryClassCodeTable_FirstCommand);
            CreatePreviousCommand += new EventHandler(this.InjuryClassCodeTable_PreviousCommand);
            CreateNextCommand += new EventHandler(this.InjuryClassCodeTable_NextCommand);
            CreateLastCommand += new EventHandler(this.InjuryClassCodeTable_LastCommand);
            CreateTypingCommand += new EventHandler(this.InjuryClassCodeTable_TypingCommand);
            CreateValidateCommand += new EventHandler(this.InjuryClassCodeTable_ValidateCommand);
            CreateGetIDCommand +=new EventHandler(this.InjuryClassCodeTable_CreateGetIDCommand);
            CreateIDCommand += new EventHandler(this.InjuryClassCodeTable_CreateIDCommand);
            CreateUnknownCommand += new EventHandler(this.InjuryClassCodeTable_CreateUnknownCommand);
            CreateInsertFromLookup +=new EventHandler(InjuryClassCodeTable_CreateInsertFromLookup);
            CreateReportCommands +=new EventHandler(InjuryClassCodeTable_CreateReportCommands);
        }

            /// <summary>
            /// Shared column list and FROM clause used by the search, update, insert and report
            /// procedures. The navigation and lookup procedures write out their own two-column
            /// lists, so a column added here does not reach them.
            /// </summary>
            private void InjuryClassCodeTable_CreateBaseSelectCommand(object sender, EventArgs e)
            {
                baseSelectCommand = @"

                [InjuryClassCodeTable].[InjuryClassID] 
                , [InjuryClassCodeTable].[InjuryClassCode] 
                , [InjuryClassCodeTable].[OSHA300Class] 
                FROM dbo.[InjuryClassCodeTable] 

                ";
            }

            private void InjuryClassCodeTable_CreateSelectCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassSelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([InjuryClassCodeTable].[InjuryClassCode] >= @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode]; 

                END;
                ";
                // CommandTimeout is in seconds, and SQLConnection must already be open for
                // ExecuteNonQuery.
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

                // InjuryClassSelectContains uses @Code as a LIKE pattern, so the caller supplies
                // the wildcards. '%BURN%' matches any code containing BURN, while a pattern
                // without wildcards matches only that exact code.
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassSelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([InjuryClassCodeTable].[InjuryClassCode] Like @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode]; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void InjuryClassCodeTable_CreateUpdateCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassUpdate] 

                @InjuryClassID int, 
                @InjuryClassCode varchar(30), 
                @OSHA300Class varchar(30), 

                @Original_InjuryClassID int, 
                @Original_InjuryClassCode varchar(30), 
                @Original_OSHA300Class  varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[InjuryClassCodeTable] 
                SET 
                [InjuryClassCode] = @InjuryClassCode, 
                [OSHA300Class] = @OSHA300Class 
                WHERE 
                (([InjuryClassID] = @Original_InjuryClassID) AND 
                ([InjuryClassCode] = @Original_InjuryClassCode)); 
                SELECT " + baseSelectCommand + @" WHERE (InjuryClassID = @InjuryClassID); 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// InjuryClassID is left to the table's identity. SCOPE_IDENTITY() returns the ID
            /// created by this INSERT, so the closing SELECT returns the new row with all three
            /// columns.
            /// </summary>
            private void InjuryClassCodeTable_CreateInsertCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassInsert] 

                @InjuryClassCode varchar(30), 
                @OSHA300Class varchar(30)

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[InjuryClassCodeTable] 
                ([InjuryClassCode], 
                [OSHA300Class]) 
                VALUES 
                (@InjuryClassCode, 
                @OSHA300Class); 
                SELECT " + baseSelectCommand + @" WHERE (InjuryClassID = SCOPE_IDENTITY());

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// Deletes only while both the original ID and the original code still match. A row
            /// renamed since it was read stays in place without an error, so the caller must check
            /// the affected row count.
            /// </summary>
            private void InjuryClassCodeTable_CreateDeleteCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"


                CREATE PROCEDURE [dbo].[InjuryClassDelete] 

                @Replace_ID int, 
                @Original_InjuryClassID int, 
                @Original_InjuryClassCode varchar(30), 
                @Original_OSHA300Class varchar(30)
 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                
                DELETE FROM 
                [dbo].[InjuryClassCodeTable] 
                WHERE 
                (([InjuryClassID] = @Original_InjuryClassID) AND 
                ([InjuryClassCode] = @Original_InjuryClassCode));

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// Returns the ID and code of the lowest code in sort order. An empty table yields an
            /// empty result set, not a row of NULLs.
            /// </summary>
            private void InjuryClassCodeTable_FirstCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassFirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Order By [InjuryClassCodeTable].[InjuryClassCode]; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void InjuryClassCodeTable_PreviousCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassPreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassCode] < @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode] DESC; 


                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void InjuryClassCodeTable_NextCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassNextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassCode]  > @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode] ASC; 


                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// Returns the highest code by sorting descending. With the first-record procedure, it
            /// supplies the two ends of the range that previous and next move through.
            /// </summary>
            private void InjuryClassCodeTable_LastCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassLastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Order By [InjuryClassCodeTable].[InjuryClassCode] DESC; 


                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void InjuryClassCodeTable_TypingCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassTypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassCode] Like @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode] ASC; 


                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void InjuryClassCodeTable_ValidateCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassCode] = @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode] ASC; 


                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// Uses the same exact match as validation but returns only InjuryClassID, so the
            /// result has a single column holding the ID.
            /// </summary>
            private void InjuryClassCodeTable_CreateGetIDCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassGetID] 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassCode] = @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode] ASC; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            private void InjuryClassCodeTable_CreateIDCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassIDLookup] 
                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassID] = @Code) 
                Order By [InjuryClassCodeTable].[InjuryClassCode] ASC; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }
            /// <summary>
            /// Returns the row whose code is the literal UNKNOWN, or no row if no such code has
            /// been stored.
            /// </summary>
            private void InjuryClassCodeTable_CreateUnknownCommand(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"


                CREATE PROCEDURE [dbo].[InjuryClassUnknownRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InjuryClassCodeTable].[InjuryClassID], 
                [InjuryClassCodeTable].[InjuryClassCode] 
                From [dbo].[InjuryClassCodeTable] 
                Where ([InjuryClassCodeTable].[InjuryClassCode] = 'UNKNOWN') 
                Order By [InjuryClassCodeTable].[InjuryClassCode] ASC; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

            /// <summary>
            /// Adds a code entered in a lookup. The caller passes only the code, and OSHA300Class
            /// is filled with the fixed value 'OTHER RECORDABLE CASES'. The new ID comes back as a
            /// single column named InjuryClassID. The procedure does not check whether the code
            /// already exists, so passing a code that is present inserts another row unless a table
            /// constraint rejects it.
            /// </summary>
            private void InjuryClassCodeTable_CreateInsertFromLookup(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE [dbo].[InjuryClassInsertFromLookup] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[InjuryClassCodeTable]  
                ([InjuryClassCode], [OSHA300Class])  
                VALUES (@Code, 'OTHER RECORDABLE CASES'); 

                Select [InjuryClassID] = SCOPE_IDENTITY(); 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();

            }
            private void InjuryClassCodeTable_CreateReportCommands(object sender, EventArgs e)
            {
                sqlCommand = new System.Data.SqlClient.SqlCommand();
                sqlCommand.Connection = SQLConnection;
                sqlCommand.CommandText =
                @"

                CREATE PROCEDURE InjuryClassCodeReport 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([InjuryClassCodeTable].[InjuryClassCode] Between @FirstCode AND @LastCode) 
                Order By [InjuryClassCodeTable].[InjuryClassCode]; 

                END;
                ";
                sqlCommand.CommandTimeout = 800;
                sqlCommand.ExecuteNonQuery();
            }

	}
}
