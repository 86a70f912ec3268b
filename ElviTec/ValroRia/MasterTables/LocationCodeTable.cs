/*
 * Creates the SQL Server stored procedures for the location master table: list and search queries,
 * optimistic-concurrency update and delete, insert, stepping through records by LocationCode, code
 * lookups and a code-range report. The constructor attaches one handler to each creation event of
 * the StoredProcedures base class. Each handler builds a CREATE PROCEDURE statement in the
 * inherited sqlCommand field and runs it once on the inherited SQLConnection. The
 * CreateBaseSelectCommand handler stores a shared column list, with its FROM and JOIN clauses, in
 * base.baseSelectCommand. The select, update, insert, special and report handlers splice that
 * string into their SQL, so it must have run before them or their procedures are built from
 * whatever the field then holds.
 */
using System;
using System.Data.SqlClient;

using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.MasterTables
{
    /// <summary>
    /// Has no fields of its own; it writes only to members inherited from StoredProcedures
    /// (sqlCommand, SQLConnection, baseSelectCommand), and its handlers do work only when the base
    /// class raises the matching events.
    /// </summary>
    public class LocationCodeTable : StoredProcedures
    {
        #region SQled Versions
        #region Standard SP Methods
        /// <summary>
        /// Constructing the object creates nothing in the database; it only subscribes one private
        /// handler per event. The order of these subscriptions does not set the order in which
        /// procedures are created, which depends on when the base class raises each event.
        /// </summary>
        public LocationCodeTable()
        {
            CreateBaseSelectCommand +=
                new System.EventHandler(LocationCodeTable_CreateBaseSelectCommand);
            CreateSelectCommand +=
                new System.EventHandler(LocationCodeTable_CreateSelectCommand);
            CreateUpdateCommand +=
                new System.EventHandler(LocationCodeTable_CreateUpdateCommand);
            CreateInsertCommand +=
                new System.EventHandler(LocationCodeTable_CreateInsertCommand);
            CreateDeleteCommand +=
                new System.EventHandler(LocationCodeTable_CreateDeleteCommand);
            CreateFirstCommand +=
                new System.EventHandler(LocationCodeTable_FirstCommand);
            CreatePreviousCommand +=
                new System.EventHandler(LocationCodeTable_PreviousCommand);
            CreateNextCommand +=
                new System.EventHandler(LocationCodeTable_NextCommand);
            CreateLastCommand +=
                new System.EventHandler(LocationCodeTable_LastCommand);
            CreateTypingCommand +=
                new System.EventHandler(LocationCodeTable_TypingCommand);
            CreateValidateCommand +=
                new System.EventHandler(LocationCodeTable_ValidateCommand);
            CreateGetIDCommand +=
                new System.EventHandler(LocationCodeTable_CreateGetIDCommand);
            CreateIDCommand +=
                new System.EventHandler(LocationCodeTable_CreateIDCommand);
            CreateUnknownCommand +=
                new System.EventHandler(LocationCodeTable_CreateUnknownCommand);
            CreateInsertFromLookup +=
                new System.EventHandler(LocationCodeTable_CreateInsertFromLookup);
            CreateReportCommands +=
                new System.EventHandler(LocationCodeTable_CreateReportCommands);
            CreateSpecialCommands +=
                new System.EventHandler(LocationCodeTable_CreateSpecialCommands);
        }
 
        /// <summary>
        /// Produces the shared column list, which starts after the SELECT keyword and ends after
        /// the JOIN, so callers prepend SELECT or SELECT Top(n) and append their own WHERE and
        /// ORDER BY. Because it is an INNER JOIN on ContactID = EmployeeID, every procedure built
        /// from it returns only locations whose ContactID matches an EmployeeMasterTable row, with
        /// EmployeeCode as the eighteenth column. The trailing newline and spaces keep an appended
        /// Where from running into the ON condition.
        /// </summary>
        private void LocationCodeTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            /* NOTE: This is the ONLY FIELD LIST POSSIBLE FOR STANDARD SP'S  */
            base.baseSelectCommand = @"

                [LocationCodeTable].[LocationID] 
                , [LocationCodeTable].[LocationCode] 
                , [LocationCodeTable].[CompanyName] 
                , [LocationCodeTable].[Address] 
                , [LocationCodeTable].[City]
                , [LocationCodeTable].[State]
                , [LocationCodeTable].[PostalCode]
                , [LocationCodeTable].[Country]
                , [LocationCodeTable].[PhoneNumber] 
                , [LocationCodeTable].[FaxNumber] 
                , [LocationCodeTable].[Email] 
                , [LocationCodeTable].[ContactID]
                , [LocationCodeTable].[IndustryDescription]
                , [LocationCodeTable].[SicCode]
                , [LocationCodeTable].[NaicsCode]
                , [LocationCodeTable].[NumberOfEmployees]
                , [LocationCodeTable].[TotalEmployeeHours]
                , [EmployeeMasterTable].[EmployeeCode] 
                FROM dbo.[LocationCodeTable] 
                INNER JOIN [dbo].[EmployeeMasterTable] ON 
                [LocationCodeTable].[ContactID] = [EmployeeMasterTable].[EmployeeID] 

                ";
        }

        private void LocationCodeTable_CreateSelectCommand(object sender, EventArgs e)
        {
            // sqlCommand is an inherited field shared by every handler, so each step replaces it
            // with a fresh command before filling it; the last command built stays in the field
            // afterwards.
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // LocationSelectFindFirst returns the codes at or after @Code in sort order, so it
            // works as a start-from list rather than an exact match. With codes A10, B20, B30 and
            // C40, @Code = 'B' and @MaxRecords = 2 return B20 and B30: A10 sorts before 'B', and
            // C40 falls outside the first two. WITH ENCRYPTION, used by every procedure here,
            // stores the definition so that sys.sql_modules shows NULL for its text.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationSelectFindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + base.baseSelectCommand + @"Where ([LocationCodeTable].[LocationCode] >= @Code) 
                Order By [LocationCodeTable].[LocationCode]; 

                END;
                ";

            // CommandTimeout is in seconds, so each CREATE may run for up to 800 seconds before
            // the client gives up.
            sqlCommand.CommandTimeout = 800;
            // Only creates the procedure; no rows come back. SQLConnection must already be open.
            // Because the text says CREATE rather than ALTER, this throws a SqlException if a
            // procedure of that name already exists, which ends the handler before the second
            // procedure is created.
            sqlCommand.ExecuteNonQuery();

            // Create the LocationSelectContains Store procedure for this table.
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // LocationSelectContains adds no wildcards, so the caller's @Code must carry them.
            // '%NORTH%' returns codes containing NORTH anywhere, while a pattern without % or _
            // matches only that exact code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationSelectContains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + base.baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Like @Code) 
                Order By [LocationCodeTable].[LocationCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }  // End Select Command 

        /// <summary>
        /// Creates LocationUpdate, which writes all sixteen editable columns and then returns the
        /// row as it now stands.
        /// </summary>
        private void LocationCodeTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // The WHERE clause compares every column with the @Original_ values the caller read
            // earlier, so the update applies only if the row is unchanged since then; otherwise
            // zero rows change and no error is raised. LocationID is never set. The closing SELECT
            // finds the row by @LocationID, so it returns the stored values whether or not the
            // update took effect, or nothing if ContactID has no employee match. Under ANSI_NULLS
            // ON a NULL original never equals a stored NULL, so such a row is not updated.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationUpdate] 

                @LocationID int, 
                @LocationCode varchar(30), 
                @CompanyName varchar(40), 
                @Address varchar(40), 
                @City varchar(20), 
                @State varchar(4), 
                @PostalCode varchar(10), 
                @Country varchar(20), 
                @PhoneNumber varchar(14), 
                @FaxNumber varchar(14), 
                @Email varchar(40), 
                @ContactID Int, 
                @IndustryDescription varchar(40), 
                @SicCode Int, 
                @NaicsCode Int, 
                @NumberOfEmployees Int, 
                @TotalEmployeeHours Int, 

                @Original_LocationID int, 
                @Original_LocationCode varchar(30), 
                @Original_CompanyName varchar(40), 
                @Original_Address varchar(40), 
                @Original_City varchar(20), 
                @Original_State varchar(4), 
                @Original_PostalCode varchar(10), 
                @Original_Country varchar(20), 
                @Original_PhoneNumber varchar(14), 
                @Original_FaxNumber varchar(14), 
                @Original_Email varchar(40), 
                @Original_ContactID Int, 
                @Original_IndustryDescription varchar(40), 
                @Original_SicCode Int, 
                @Original_NaicsCode Int, 
                @Original_NumberOfEmployees Int, 
                @Original_TotalEmployeeHours Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                UPDATE [dbo].[LocationCodeTable] 
                SET 
                [LocationCode] = @LocationCode, 
                [CompanyName] = @CompanyName, 
                [Address] = @Address, 
                [City] = @City, 
                [State] = @State, 
                [PostalCode] = @PostalCode, 
                [Country] = @Country, 
                [PhoneNumber] = @PhoneNumber, 
                [FaxNumber] = @FaxNumber, 
                [EMail] = @EMail, 
                [ContactID] = @ContactID, 
                [IndustryDescription] = @IndustryDescription, 
                [SicCode] = @SicCode, 
                [NaicsCode] = @NaicsCode, 
                [NumberOfEmployees] = @NumberOfEmployees, 
                [TotalEmployeeHours] = @TotalEmployeeHours 
                WHERE 
                (([LocationID] = @Original_LocationID) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([CompanyName] = @Original_CompanyName) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([Country] = @Original_Country) AND 
                ([PhoneNumber] = @Original_PhoneNumber) AND 
                ([FaxNumber] = @Original_FaxNumber) AND 
                ([EMail] = @Original_EMail) AND 
                ([ContactID] = @Original_ContactID) AND 
                ([IndustryDescription] = @Original_IndustryDescription) AND 
                ([SicCode] = @Original_SicCode) AND 
                ([NaicsCode] = @Original_NaicsCode) AND 
                ([NumberOfEmployees] = @Original_NumberOfEmployees) AND 
                ([TotalEmployeeHours] = @Original_TotalEmployeeHours)); 
                SELECT " + base.baseSelectCommand + @" WHERE ([LocationCodeTable].[LocationID] = @LocationID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }  // End Update Command 

        /// <summary>
        /// Creates LocationInsert, which takes the sixteen editable columns, leaves LocationID to
        /// the database and returns the new row through the shared column list.
        /// </summary>
        private void LocationCodeTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // SCOPE_IDENTITY() gives the identity value generated by this procedure's own INSERT,
            // not one from a trigger or another session, so the follow-up SELECT finds the new row
            // as long as LocationID is the table's identity column. As with every use of the
            // shared list, the row comes back only when its ContactID matches an employee.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationInsert] 

                @LocationCode varchar(30), 
                @CompanyName varchar(40), 
                @Address varchar(40), 
                @City varchar(20), 
                @State varchar(4), 
                @PostalCode varchar(10), 
                @Country varchar(20), 
                @PhoneNumber varchar(14), 
                @FaxNumber varchar(14), 
                @Email varchar(40), 
                @ContactID Int, 
                @IndustryDescription varchar(40), 
                @SicCode Int, 
                @NaicsCode Int, 
                @NumberOfEmployees Int, 
                @TotalEmployeeHours Int 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[LocationCodeTable] 
                ([LocationCode], 
                [CompanyName], 
                [Address], 
                [City], 
                [State], 
                [PostalCode], 
                [Country], 
                [PhoneNumber], 
                [FaxNumber], 
                [EMail], 
                [ContactID], 
                [IndustryDescription], 
                [SicCode], 
                [NaicsCode], 
                [NumberOfEmployees], 
                [TotalEmployeeHours]) 
                VALUES 
                (@LocationCode, 
                @CompanyName, 
                @Address, 
                @City, 
                @State, 
                @PostalCode, 
                @Country, 
                @PhoneNumber, 
                @FaxNumber, 
                @EMail, 
                @ContactID, 
                @IndustryDescription, 
                @SicCode, 
                @NaicsCode, 
                @NumberOfEmployees, 
                @TotalEmployeeHours); 
                SELECT " + base.baseSelectCommand + @" WHERE ([LocationCodeTable].[LocationID] = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }  // End Insert Command 

        private void LocationCodeTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            // Create the Delete Sqlcommand 
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // If any column has changed since the caller read it, the DELETE matches no row and
            // finishes without error, so a caller that needs to know must check the affected row
            // count. The procedure returns no result set.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[LocationDelete] 

                @Replace_ID int, 
                @Original_LocationID int, 
                @Original_LocationCode varchar(30), 
                @Original_CompanyName varchar(40), 
                @Original_Address varchar(40), 
                @Original_City varchar(20), 
                @Original_State varchar(4), 
                @Original_PostalCode varchar(10), 
                @Original_Country varchar(20), 
                @Original_PhoneNumber varchar(14), 
                @Original_FaxNumber varchar(14), 
                @Original_Email varchar(40), 
                @Original_ContactID Int, 
                @Original_IndustryDescription varchar(40), 
                @Original_SicCode Int, 
                @Original_NaicsCode Int, 
                @Original_NumberOfEmployees Int, 
                @Original_TotalEmployeeHours Int 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                
                DELETE FROM 
                [dbo].[LocationCodeTable] 
                WHERE 
                (([LocationID] = @Original_LocationID) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([CompanyName] = @Original_CompanyName) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([Country] = @Original_Country) AND 
                ([PhoneNumber] = @Original_PhoneNumber) AND 
                ([FaxNumber] = @Original_FaxNumber) AND 
                ([EMail] = @Original_EMail) AND 
                ([ContactID] = @Original_ContactID) AND 
                ([IndustryDescription] = @Original_IndustryDescription) AND 
                ([SicCode] = @Original_SicCode) AND 
                ([NaicsCode] = @Original_NaicsCode) AND 
                ([NumberOfEmployees] = @Original_NumberOfEmployees) AND 
                ([TotalEmployeeHours] = @Original_TotalEmployeeHours)); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        } // end of create delete command 

        /// <summary>
        /// This method is used for generating the custom store procedures that are going to be used.
        /// It generates the LocationSelectByLocationID store procedure for the LocationTable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocationCodeTable_CreateSpecialCommands(object sender, EventArgs e)
        {
            #region LocationSelectByLocationID
            // Create a Select SP for the LocationCodeTable that contains full field names
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // LocationSelectByLocationID returns one full row for the given LocationID. The result
            // is empty when no row has that ID or when its ContactID has no employee match.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationSelectByLocationID] 

                @LocationID int = 0 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + base.baseSelectCommand + @"Where ([LocationCodeTable].[LocationID] = @LocationID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of LocationSelectByLocationIDCommand


        /// <summary>
        /// LocationFirstRecord returns the ID and code of the row with the lowest LocationCode, or
        /// an empty result when the table is empty. It uses no join, so locations without a
        /// matching employee are reached too, unlike with the full-row procedures.
        /// </summary>
        private void LocationCodeTable_FirstCommand(object sender, EventArgs e)
        {
            #region FirstRecord
            // FirstRecord - Create select Sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationFirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Order By [LocationCodeTable].[LocationCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on FirstCommand

        private void LocationCodeTable_PreviousCommand(object sender, EventArgs e)
        {
            #region PreviousRecord
            // PreviousRecord - Create Select Sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationPreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationCode] < @Code) 
                Order By [LocationCodeTable].[LocationCode] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on PreviousCommand

        private void LocationCodeTable_NextCommand(object sender, EventArgs e)
        {
            #region NextRecord
            // NextRecord - Create select sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationNextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationCode]  > @Code) 
                Order By [LocationCodeTable].[LocationCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on NextCommand

        /// <summary>
        /// LocationLastRecord returns the row with the highest LocationCode; passing that code to
        /// LocationNextRecord returns nothing.
        /// </summary>
        private void LocationCodeTable_LastCommand(object sender, EventArgs e)
        {
            #region LastRecord
            // LastRecord - Create select sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationLastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Order By [LocationCodeTable].[LocationCode] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on LastCommand

        /// <summary>
        /// LocationTypingRecord returns the first code, in ascending order, that matches the LIKE
        /// pattern. The procedure adds no wildcard, so the caller supplies one; for example 'NO%'
        /// returns the lowest code beginning with NO.
        /// </summary>
        private void LocationCodeTable_TypingCommand(object sender, EventArgs e)
        {
            #region TypingRecord
            // TypingRecord
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationTypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationCode] Like @Code) 
                Order By [LocationCodeTable].[LocationCode] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on TypingCommand

        /// <summary>
        /// LocationValidateRecord checks a code for an exact match and returns its ID and code, or
        /// an empty result when the code does not exist. If codes are duplicated, Top 1 returns a
        /// single row, and because the ORDER BY is on the matched column it does not decide which
        /// one.
        /// </summary>
        private void LocationCodeTable_ValidateCommand(object sender, EventArgs e)
        {
            #region ValidateRecord
            // ValidateRecord - create select sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationCode] = @Code) 
                Order By [LocationCodeTable].[LocationCode] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on ValidateCommand

        /// <summary>
        /// LocationGetID returns one column, LocationID, for an exact LocationCode, or no row when
        /// the code is not found.
        /// </summary>
        private void LocationCodeTable_CreateGetIDCommand(object sender, EventArgs e)
        {
            #region GetID
            // GetID - create select SQLCommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationGetID] 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [LocationCodeTable].[LocationID] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationCode] = @Code) 
                Order By [LocationCodeTable].[LocationCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on CreateGetIDCommand

        private void LocationCodeTable_CreateIDCommand(object sender, EventArgs e)
        {
            #region IDLookup
            // IDLookup - create select sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationIDLookup] 
                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationID] = @Code) 
                Order By [LocationCodeTable].[LocationCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on CreateIDCommand

        /// <summary>
        /// LocationUnknownRecord takes no parameters and returns the ID and code of the row whose
        /// code is exactly 'UNKNOWN', or nothing if there is no such row; this procedure does not
        /// create it.
        /// </summary>
        private void LocationCodeTable_CreateUnknownCommand(object sender, EventArgs e)
        {
            #region UnknownRecord
            // UnknownRecord - create  select sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[LocationUnknownRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [LocationCodeTable].[LocationID], 
                [LocationCodeTable].[LocationCode] 
                From [dbo].[LocationCodeTable] 
                Where ([LocationCodeTable].[LocationCode] = 'UNKNOWN') 
                Order By [LocationCodeTable].[LocationCode] ASC; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on CreateUnknownCommand

        /// <summary>
        /// LocationInsertFromLookup inserts a row with only LocationCode set, so every other column
        /// gets whatever the table definition supplies. It returns the new ID through
        /// SCOPE_IDENTITY() in a single column named LocationID. It does not look for an existing
        /// row with the same code, so two calls with one code add two rows unless the table itself
        /// rejects the second.
        /// </summary>
        private void LocationCodeTable_CreateInsertFromLookup(object sender, EventArgs e)
        {
            #region InsertFromLookup
            // InsertFromLookup - create insert sqlcommand

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[LocationInsertFromLookup] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[LocationCodeTable]  
                ([LocationCode])  
                VALUES (@Code); 

                Select [LocationID] = SCOPE_IDENTITY(); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
            #endregion
        } // end of on CreateInsertFromLookup

        /// <summary>
        /// Creates LocationCodeReport, which returns full rows for an inclusive range of codes, in
        /// code order.
        /// </summary>
        private void LocationCodeTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = base.SQLConnection;
            // BETWEEN includes both ends and compares strings in sort order: @FirstCode 'B' and
            // @LastCode 'C' return B, B20 and C but not C40, because 'C40' sorts after 'C'. If
            // @FirstCode sorts after @LastCode, the result is empty. The procedure name has no
            // [dbo] prefix, so SQL Server creates it in the default schema of the connection's
            // user.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE LocationCodeReport 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + base.baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Between @FirstCode AND @LastCode) 
                Order By [LocationCodeTable].[LocationCode]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        } // end of on CreateReportCommands

        #endregion

        #endregion
    } // end of class LocationCodeTable
} // end of namespace ElviTec.ValroRia.MasterTables
