/*
 * Creates the stored procedures for an insurance company master table in SQL Server. Each handler
 * builds one or two CREATE PROCEDURE statements as text and runs them on the inherited connection.
 * The constructor only attaches the handlers to events inherited from StoredProcedures, and a
 * handler runs when its event is raised. The base select handler puts the shared column list and
 * FROM clause into baseSelectCommand. The select, update, insert, special and report handlers
 * splice that text into their procedures, so it must be set before they run. Every handler
 * overwrites the shared sqlCommand field, so it keeps only the last command built.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ElviTec.ValroRia.StoredProcedureStandard;


namespace ElviTec.ValroRia.MasterTables
{
    /// <summary>
    /// Holds no data of its own: sqlCommand, SQLConnection and baseSelectCommand are not declared
    /// here, so they come from StoredProcedures and are shared by every handler below.
    /// </summary>
    public class InsuranceCompanyTable : StoredProcedures
    {
        /// <summary>
        /// Only subscribes handlers; no SQL is sent here, so constructing the object needs no open
        /// connection.
        /// </summary>
        public InsuranceCompanyTable()
            : base()
        {
            //This section handles code generation for base and create commands.
            CreateBaseSelectCommand += new EventHandler(InsuranceCompanyTable_CreateBaseSelectCommand);
            // These handlers concatenate baseSelectCommand into their SQL, so
            // CreateBaseSelectCommand has to be raised before CreateSelectCommand,
            // CreateUpdateCommand, CreateInsertCommand, CreateSpecialCommands and
            // CreateReportCommands. The order of these subscriptions does not enforce that.
            CreateSelectCommand += new EventHandler(InsuranceCompanyTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(InsuranceCompanyTable_CreateUpdateCommand);
            CreateInsertCommand += new EventHandler(InsuranceCompanyTable_CreateInsertCommand);
            CreateDeleteCommand += new EventHandler(InsuranceCompanyTable_CreateDeleteCommand);
            CreateFirstCommand += new EventHandler(InsuranceCompanyTable_FirstCommand);
            CreatePreviousCommand += new EventHandler(InsuranceCompanyTable_PreviousCommand);
            CreateNextCommand += new EventHandler(InsuranceCompanyTable_NextCommand);
            CreateLastCommand += new EventHandler(InsuranceCompanyTable_LastCommand);
            CreateTypingCommand += new EventHandler(InsuranceCompanyTable_TypingCommand);
            CreateValidateCommand += new EventHandler(InsuranceCompanyTable_ValidateCommand);
            CreateGetIDCommand += new EventHandler(InsuranceCompanyTable_CreateGetIDCommand);
            CreateIDCommand += new EventHandler(InsuranceCompanyTable_CreateIDCommand);
            CreateUnknownCommand += new EventHandler(InsuranceCompanyTable_CreateUnknownCommand);
            CreateInsertFromLookup += new EventHandler(InsuranceCompanyTable_CreateInsertFromLookup);
            CreateReportCommands += new EventHandler(InsuranceCompanyTable_CreateReportCommands);
            CreateSpecialCommands += new EventHandler(InsuranceCompanyTable_CreateSpecialCommands);
        }

        private void InsuranceCompanyTable_CreateBaseSelectCommand(object sender, EventArgs e)
        {
            // The text has no SELECT keyword and no WHERE, so each user prefixes SELECT or SELECT
            // Top(...) and appends its own filter. It ends with a newline and spaces after the
            // FROM clause, which is why a Where can be appended directly without a separating
            // space.
            baseSelectCommand = @"

                 [InsuranceCompanyTable].[InsuranceID]
                , [InsuranceCompanyTable].[InsuranceCode]
                , [InsuranceCompanyTable].[CompanyName]
                , [InsuranceCompanyTable].[Address]
                , [InsuranceCompanyTable].[City]
                , [InsuranceCompanyTable].[State]
                , [InsuranceCompanyTable].[PostalCode]
                , [InsuranceCompanyTable].[Country]
                , [InsuranceCompanyTable].[PhoneNumber]
                , [InsuranceCompanyTable].[FaxNumber]
                , [InsuranceCompanyTable].[EMail]
                , [InsuranceCompanyTable].[PolicyNumber]
                , [InsuranceCompanyTable].[PolicyStartDate]
                , [InsuranceCompanyTable].[PolicyEndDate]
                , [InsuranceCompanyTable].[AgentName]
                , [InsuranceCompanyTable].[AgentPhoneNumber]
                , [InsuranceCompanyTable].[AgentFaxNumber]
                , [InsuranceCompanyTable].[AgentEMail]
                  FROM [dbo].[InsuranceCompanyTable]
                ";
        }

        /// <summary>
        /// Builds two paged search procedures over InsuranceCode, one a starting-point search and
        /// one a pattern search. Both return full rows in code order.
        /// </summary>
        private void InsuranceCompanyTable_CreateSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // FindFirst returns up to @MaxRecords rows whose code sorts at or after @Code. For
            // example, with codes A, B, C and @Code = 'B', it returns B and C. With the default
            // empty @Code every code qualifies, so it returns the first 100 rows in code order.
            // The quoted default '100' is converted implicitly to int.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompanySelect_FindFirst] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([InsuranceCompanyTable].[InsuranceCode] >= @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode]; 

                END;
                ";
            // CommandTimeout is in seconds, so each CREATE may run for up to 800 seconds before
            // the client gives up.
            sqlCommand.CommandTimeout = 800;
            // ExecuteNonQuery needs SQLConnection to be open. CREATE PROCEDURE raises a
            // SqlException if a procedure with that name already exists, and with no catch here
            // the exception leaves this handler before the second procedure is built.
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // Contains passes @Code straight to LIKE without adding wildcards, so the caller
            // supplies them. '%AB%' finds codes containing AB, while a plain 'AB' matches only the
            // code AB itself.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompanySelect_Contains] 

                @Code varchar(30) = '', 
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([InsuranceCompanyTable].[InsuranceCode] Like @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Creates the update procedure, which takes the new values and the values the caller
        /// originally read.
        /// </summary>
        private void InsuranceCompanyTable_CreateUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // The WHERE clause compares every original column value, so the update changes the row
            // only if nothing in it has changed since it was read; otherwise zero rows are
            // affected. Under the default ANSI null handling, a NULL column never compares equal,
            // so a row holding NULL in any compared column is not matched. InsuranceID is not in
            // the SET list, and the closing SELECT returns the row by @InsuranceID whether or not
            // the update matched.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_Update] 

                @InsuranceID Int, 
                @InsuranceCode VarChar(30), 
                @CompanyName VarChar(40), 
                @Address VarChar(40), 
                @City VarChar(20),  
                @State VarChar(10), 
                @PostalCode VarChar(10), 
                @Country VarChar(20), 
                @PhoneNumber VarChar(14), 
                @FaxNumber VarChar(14), 
                @EMail VarChar(40), 
                @PolicyNumber VarChar(40), 
                @PolicyStartDate DateTime, 
                @PolicyEndDate DateTime, 
                @AgentName VarChar(40), 
                @AgentPhoneNumber VarChar(14), 
                @AgentFaxNumber VarChar(14), 
                @AgentEMail  VarChar(40), 


                @Original_InsuranceID Int, 
                @Original_InsuranceCode VarChar(30), 
                @Original_CompanyName VarChar(40), 
                @Original_Address VarChar(40), 
                @Original_City VarChar(20),  
                @Original_State VarChar(10), 
                @Original_PostalCode VarChar(10), 
                @Original_Country VarChar(20), 
                @Original_PhoneNumber VarChar(14), 
                @Original_FaxNumber VarChar(14), 
                @Original_EMail VarChar(40), 
                @Original_PolicyNumber VarChar(40), 
                @Original_PolicyStartDate DateTime, 
                @Original_PolicyEndDate DateTime, 
                @Original_AgentName VarChar(40), 
                @Original_AgentPhoneNumber VarChar(14), 
                @Original_AgentFaxNumber VarChar(14), 
                @Original_AgentEMail  VarChar(40) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 



                UPDATE [dbo].[InsuranceCompanyTable] 
                SET 
                [InsuranceCode] = @InsuranceCode, 
                [CompanyName] = @CompanyName, 
                [Address] = @Address, 
                [City] = @City, 
                [State] = @State, 
                [PostalCode] = @PostalCode, 
                [Country] = @Country, 
                [PhoneNumber] = @PhoneNumber, 
                [FaxNumber] = @FaxNumber, 
                [EMail] = @EMail, 
                [PolicyNumber] = @PolicyNumber, 
                [PolicyStartDate] = @PolicyStartDate, 
                [PolicyEndDate] = @PolicyEndDate, 
                [AgentName] = @AgentName, 
                [AgentPhoneNumber] = @AgentPhoneNumber, 
                [AgentFaxNumber] = @AgentFaxNumber, 
                [AgentEMail] = @AgentEMail 
                WHERE 
                (([InsuranceID] = @Original_InsuranceID) AND 
                ([InsuranceCode] = @Original_InsuranceCode) AND 
                ([CompanyName] = @Original_CompanyName) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([Country] = @Original_Country) AND 
                ([PhoneNumber] = @Original_PhoneNumber) AND 
                ([FaxNumber] = @Original_FaxNumber) AND 
                ([EMail] = @Original_EMail) AND 
                ([PolicyNumber] = @Original_PolicyNumber) AND 
                ([PolicyStartDate] = @Original_PolicyStartDate) AND 
                ([PolicyEndDate] = @Original_PolicyEndDate) AND 
                ([AgentName] = @Original_AgentName) AND 
                ([AgentPhoneNumber] = @Original_AgentPhoneNumber) AND 
                ([AgentFaxNumber] = @Original_AgentFaxNumber) AND 
                ([AgentEMail] = @Original_AgentEMail));


                SELECT " + baseSelectCommand + @" WHERE ([InsuranceCompanyTable].[InsuranceID] = @InsuranceID); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // With NOCOUNT OFF, the procedure reports the number of rows affected, 0 or 1, which
            // lets the caller tell a concurrency mismatch from success.
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Creates the insert procedure, which writes all columns except InsuranceID and returns
        /// the new row.
        /// </summary>
        private void InsuranceCompanyTable_CreateInsertCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // The closing SELECT finds the new row through SCOPE_IDENTITY(), so it relies on
            // InsuranceID being the table's identity column. Reading the row back gives the caller
            // the generated ID together with the stored values.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_Insert] 

                @InsuranceCode VarChar(30), 
                @CompanyName VarChar(40), 
                @Address VarChar(40), 
                @City VarChar(20),  
                @State VarChar(10), 
                @PostalCode VarChar(10), 
                @Country VarChar(20), 
                @PhoneNumber VarChar(14), 
                @FaxNumber VarChar(14), 
                @EMail VarChar(40), 
                @PolicyNumber VarChar(40), 
                @PolicyStartDate DateTime, 
                @PolicyEndDate DateTime, 
                @AgentName VarChar(40), 
                @AgentPhoneNumber VarChar(14), 
                @AgentFaxNumber VarChar(14), 
                @AgentEMail  VarChar(40) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO 
                [dbo].[InsuranceCompanyTable] 
                ([InsuranceCode], 
                [CompanyName], 
                [Address], 
                [City], 
                [State], 
                [PostalCode], 
                [Country], 
                [PhoneNumber], 
                [FaxNumber], 
                [EMail], 
                [PolicyNumber], 
                [PolicyStartDate], 
                [PolicyEndDate], 
                [AgentName], 
                [AgentPhoneNumber], 
                [AgentFaxNumber], 
                [AgentEMail]) 
                VALUES 
                (@InsuranceCode, 
                @CompanyName, 
                @Address, 
                @City, 
                @State, 
                @PostalCode, 
                @Country, 
                @PhoneNumber, 
                @FaxNumber, 
                @EMail, 
                @PolicyNumber, 
                @PolicyStartDate, 
                @PolicyEndDate, 
                @AgentName, 
                @AgentPhoneNumber, 
                @AgentFaxNumber, 
                @AgentEMail);



                SELECT " + baseSelectCommand + @" WHERE ([InsuranceCompanyTable].[InsuranceID] = SCOPE_IDENTITY());

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Creates the delete procedure, which removes a row only if all of its columns still equal
        /// the originals the caller read.
        /// </summary>
        private void InsuranceCompanyTable_CreateDeleteCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // The matching rule is the same as in the update: any column changed since the read,
            // or holding NULL, means zero rows are deleted. No row is returned afterwards, so the
            // rows-affected count is the only sign of success.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[InsuranceCompany_Delete] 

                @Replace_ID Int, 
                @Original_InsuranceID Int, 
                @Original_InsuranceCode VarChar(30), 
                @Original_CompanyName VarChar(40), 
                @Original_Address VarChar(40), 
                @Original_City VarChar(20),  
                @Original_State VarChar(10), 
                @Original_PostalCode VarChar(10), 
                @Original_Country VarChar(20), 
                @Original_PhoneNumber VarChar(14), 
                @Original_FaxNumber VarChar(14), 
                @Original_EMail VarChar(40), 
                @Original_PolicyNumber VarChar(40), 
                @Original_PolicyStartDate DateTime, 
                @Original_PolicyEndDate DateTime, 
                @Original_AgentName VarChar(40), 
                @Original_AgentPhoneNumber VarChar(14), 
                @Original_AgentFaxNumber VarChar(14), 
                @Original_AgentEMail  VarChar(40) 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                
                DELETE FROM [dbo].[InsuranceCompanyTable] 
                WHERE 
                (([InsuranceID] = @Original_InsuranceID) AND 
                ([InsuranceCode] = @Original_InsuranceCode) AND 
                ([CompanyName] = @Original_CompanyName) AND 
                ([Address] = @Original_Address) AND 
                ([City] = @Original_City) AND 
                ([State] = @Original_State) AND 
                ([PostalCode] = @Original_PostalCode) AND 
                ([Country] = @Original_Country) AND 
                ([PhoneNumber] = @Original_PhoneNumber) AND 
                ([FaxNumber] = @Original_FaxNumber) AND 
                ([EMail] = @Original_EMail) AND 
                ([PolicyNumber] = @Original_PolicyNumber) AND 
                ([PolicyStartDate] = @Original_PolicyStartDate) AND 
                ([PolicyEndDate] = @Original_PolicyEndDate) AND 
                ([AgentName] = @Original_AgentName) AND 
                ([AgentPhoneNumber] = @Original_AgentPhoneNumber) AND 
                ([AgentFaxNumber] = @Original_AgentFaxNumber) AND 
                ([AgentEMail] = @Original_AgentEMail));

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Creates the lookup by primary key; it also reads baseSelectCommand, so it depends on the
        /// base select having been built.
        /// </summary>
        private void InsuranceCompanyTable_CreateSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // Returns the full row for @InsuranceID, or an empty result when no row has that ID.
            // The default of 0 lets the procedure be called without an argument.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompanySelect_ByInsuranceID] 

                @InsuranceID int = 0 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT  " + baseSelectCommand + @"Where ([InsuranceCompanyTable].[InsuranceID] = @InsuranceID); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Navigation procedures return only InsuranceID and InsuranceCode, and move through the
        /// table in code order rather than ID order.
        /// </summary>
        private void InsuranceCompanyTable_FirstCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // Returns the row with the lowest code, or an empty result on an empty table.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Order By [InsuranceCompanyTable].[InsuranceCode]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Steps backwards one code from the current one.
        /// </summary>
        private void InsuranceCompanyTable_PreviousCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // The strict < means the result is the nearest lower code. For example, with codes A,
            // C and E, @Code 'C' gives A and @Code 'A' gives nothing. Rows that share the current
            // code are skipped over.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceCode] < @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode] DESC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Steps forward one code from the current one.
        /// </summary>
        private void InsuranceCompanyTable_NextCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // The strict > means the result is the nearest higher code. For example, with codes A,
            // C and E, @Code 'C' gives E and @Code 'E' gives an empty result. Duplicates of the
            // current code are skipped.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceCode]  > @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the row with the highest code, through the same descending sort that Previous
        /// uses without a filter.
        /// </summary>
        private void InsuranceCompanyTable_LastCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Order By [InsuranceCompanyTable].[InsuranceCode] DESC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Finds the first code matching a LIKE pattern, in ascending code order.
        /// </summary>
        private void InsuranceCompanyTable_TypingCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // The caller supplies any wildcards. With codes ABC and ABD, @Code 'AB%' returns ABC
            // because the ascending sort puts it first.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceCode] Like @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Checks that a code exists, by exact comparison.
        /// </summary>
        private void InsuranceCompanyTable_ValidateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // This returns ID and code when @Code exists and an empty result when it does not. If
            // several rows share the code, the ORDER BY cannot choose between them, because they
            // have the same sort key.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceCode] = @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode] ASC; 


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Translates a code into its InsuranceID.
        /// </summary>
        private void InsuranceCompanyTable_CreateGetIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // Only the ID column is returned, so the caller reads a single value. An unknown code
            // gives an empty result, not zero.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_GetID] 
                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceCode] = @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode] ASC; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        private void InsuranceCompanyTable_CreateIDCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // Returns ID and code for that ID, or an empty result. The default 0 allows a call
            // without an argument.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_IDLookup] 
                @Code int = 0 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceID] = @Code) 
                Order By [InsuranceCompanyTable].[InsuranceCode] ASC; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Fetches the row whose code is the literal 'UNKNOWN', with no parameters.
        /// </summary>
        private void InsuranceCompanyTable_CreateUnknownCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // The result is empty unless a row with that exact code already exists in the table;
            // this procedure does not create one.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[InsuranceCompany_UnknownRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [InsuranceCompanyTable].[InsuranceID], 
                [InsuranceCompanyTable].[InsuranceCode] 
                From [dbo].[InsuranceCompanyTable] 
                Where ([InsuranceCompanyTable].[InsuranceCode] = 'UNKNOWN') 
                Order By [InsuranceCompanyTable].[InsuranceCode] ASC; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
        /// <summary>
        /// Creates a row from a code alone, as when a value typed into a lookup has no matching
        /// record.
        /// </summary>
        private void InsuranceCompanyTable_CreateInsertFromLookup(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();


            sqlCommand.Connection = SQLConnection;
            // Only InsuranceCode is supplied, so every other column gets whatever the table gives
            // it by default. The final SELECT names the SCOPE_IDENTITY() value InsuranceID, and
            // that value comes back as numeric(38,0), so the client reads a decimal rather than an
            // int.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[InsuranceCompany_InsertFromLookup] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[InsuranceCompanyTable]  
                ([InsuranceCode])  
                VALUES (@Code); 

                Select [InsuranceID] = SCOPE_IDENTITY(); 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the report query over a range of codes; it also reads baseSelectCommand.
        /// </summary>
        private void InsuranceCompanyTable_CreateReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // BETWEEN includes both ends. For example, 'B' to 'D' returns B, C and D but not DA,
            // since DA sorts after D. If @FirstCode sorts after @LastCode the result is empty.
            // With no schema prefix, the procedure is created in the default schema of the
            // connecting user.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE InsuranceCompany_Report 
                @FirstCode varchar(30), 
                @LastCode varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([InsuranceCompanyTable].[InsuranceCode] Between @FirstCode AND @LastCode) 
                Order By [InsuranceCompanyTable].[InsuranceCode]; 

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            // This uses the same open-connection requirement and duplicate-name failure as the
            // other handlers; nothing here checks first whether the procedure exists.
            sqlCommand.ExecuteNonQuery();
        }
    }
}
