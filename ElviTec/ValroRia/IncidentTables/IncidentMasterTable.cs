/*
 * Generates the SQL Server stored procedures for the incident master table: finding, paging,
 * inserting, updating, deleting and reporting on incident rows. The constructor attaches one
 * handler to each command-creation event inherited from StoredProcedures, and the base class
 * decides when those events are raised. The base-select handler only fills the shared
 * baseSelectCommand text. The select, update, insert and report handlers splice that text into
 * their procedures, so it must be filled before they run. Every other handler builds a new
 * SqlCommand on the shared sqlCommand field, points it at SQLConnection, and runs a CREATE
 * PROCEDURE batch with ExecuteNonQuery.
 */
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.IncidentTables
{
    /// <summary>
    /// The fields baseSelectCommand, sqlCommand and SQLConnection and all the Create events used
    /// below are inherited, so this class only supplies the SQL text for each procedure.
    /// </summary>
    public class IncidentMasterTable : StoredProcedures
    {
        /// <summary>
        /// Only subscribes handlers and runs no SQL. Nothing reaches the database until the base
        /// class raises these events on an open SQLConnection.
        /// </summary>
        public IncidentMasterTable()
        {
            // This must run before any handler that concatenates baseSelectCommand. Otherwise
            // their SELECT bodies would hold whatever text the field had before.
            CreateBaseSelectCommand += IncidentMasterTable_CreateBaseSelectCommand;
            CreateSelectCommand += IncidentMasterTable_CreateSelectCommand;
            CreateUpdateCommand += IncidentMasterTable_CreateUpdateCommand;
            CreateInsertCommand += IncidentMasterTable_CreateInsertCommand;
            CreateDeleteCommand += IncidentMasterTable_CreateDeleteCommand;
            CreateFirstCommand += IncidentMasterTable_FirstCommand;
            CreatePreviousCommand += IncidentMasterTable_PreviousCommand;
            CreateNextCommand += IncidentMasterTable_NextCommand;
            CreateLastCommand += IncidentMasterTable_LastCommand;
            CreateTypingCommand += IncidentMasterTable_TypingCommand;
            CreateValidateCommand += IncidentMasterTable_ValidateCommand;
            CreateReportCommands += IncidentMasterTable_CreateReportCommands;
        }

        /// <summary>
        /// Sets only the shared column list and join, with no database call. The text starts at the
        /// first column without the SELECT keyword and ends after the JOIN clause, so every user
        /// writes "SELECT" (or "SELECT Top(...)") before it and a WHERE clause after it.
        /// </summary>
        private void IncidentMasterTable_CreateBaseSelectCommand(object sender, System.EventArgs e)
        {

            // The INNER JOIN to LocationCodeTable on LocationID drops any incident whose
            // LocationID has no matching location row. Such incidents never come back from any
            // procedure built on this text. The trailing newline lets a caller append "Where"
            // directly without a separating space.
            baseSelectCommand = @"

            [IncidentMasterTable].[IncidentMasterID]
            , [IncidentMasterTable].[IncidentDateTime]
            , [IncidentMasterTable].[IncidentStatus]
            , [IncidentMasterTable].[LocationID]
            , [IncidentMasterTable].[LocationCode] 
            , [IncidentMasterTable].[LocationCompanyName] 
            , [IncidentMasterTable].[LocationAddress] 
            , [IncidentMasterTable].[LocationCity] 
            , [IncidentMasterTable].[LocationState] 
            , [IncidentMasterTable].[LocationPostalCode] 
            , [IncidentMasterTable].[LocationCountry] 
            , [IncidentMasterTable].[LocationPhoneNumber] 
            , [IncidentMasterTable].[LocationFaxNumber] 
            , [IncidentMasterTable].[LocationEmail] 
            , [IncidentMasterTable].[LocationContact] 
            , [IncidentMasterTable].[LocationDescription]
            , [IncidentMasterTable].[IncidentDescription]
            , [IncidentMasterTable].[CompletedBy]
            , [IncidentMasterTable].[CompletedByTitle]
            , [IncidentMasterTable].[CompletedByPhone]
            , [IncidentMasterTable].[CompletedDate]
              FROM [dbo].[IncidentMasterTable] 
            INNER JOIN [dbo].[LocationCodeTable] ON 
            [IncidentMasterTable].[LocationID] = [LocationCodeTable].[LocationID] 

                ";

        }

        private void IncidentMasterTable_CreateSelectCommand(object sender, System.EventArgs e)
        {
            // Each batch gets a fresh command object, which replaces the one held in the shared
            // sqlCommand field.
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // A find-first by ID. With @IncidentMasterID = 250 and @Filter = 'NO FILTER', it
            // returns up to 100 rows with IDs 250 and up, in ascending order. Passing a status
            // such as 'OPEN' instead keeps only rows whose IncidentStatus equals it. @Filter has
            // no default, so callers must always pass it. The default '100' for @MaxRecords is a
            // string literal that SQL Server converts to the int 100.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_SelectFindFirstByIncidentMasterID] 

                @IncidentMasterID int = 0, 
                @Filter VarChar(10) ,
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([IncidentMasterTable].[IncidentMasterID] >= @IncidentMasterID) AND 
                ((@Filter = 'NO FILTER') OR ([IncidentMasterTable].[IncidentStatus] = @Filter)) 
                Order By [IncidentMasterTable].[IncidentMasterID]; 

                END;
                ";

            // The timeout is in seconds, so the CREATE may run for up to 800 seconds before the
            // client gives up.
            sqlCommand.CommandTimeout = 800;


            // ExecuteNonQuery needs SQLConnection to be open. Running it again against a database
            // that already has a procedure of this name fails with a SqlException, because CREATE
            // PROCEDURE does not replace an existing one.
            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Same shape as the ID search, keyed on IncidentDateTime. Rows sharing the same
            // timestamp are ordered by IncidentMasterID, so the order among ties is stable.
            // @IncidentDateTime has no default and must be supplied.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_SelectFindFirstByIncidentDateTime] 

                @IncidentDateTime DateTime, 
                @Filter VarChar(10) ,
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @"Where ([IncidentMasterTable].[IncidentDateTime] >= @IncidentDateTime) AND 
                ((@Filter = 'NO FILTER') OR ([IncidentMasterTable].[IncidentStatus] = @Filter)) 
                Order By [IncidentMasterTable].[IncidentDateTime], [IncidentMasterTable].[IncidentMasterID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Compares the code on the joined LocationCodeTable row against @Code. The rows are
            // then sorted by the LocationCode copy stored on the incident row, with ties broken by
            // IncidentMasterID. The comparison is on strings, so @Code 'B' returns codes from 'B'
            // onward in collation order.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_SelectFindFirstByLocationCode] 

                @Code VarChar(30), 
                @Filter VarChar(10) ,
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] >= @Code) AND 
                ((@Filter = 'NO FILTER') OR ([IncidentMasterTable].[IncidentStatus] = @Filter)) 
                Order By [IncidentMasterTable].[LocationCode], [IncidentMasterTable].[IncidentMasterID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();

            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // The caller supplies any wildcards in @Code. For example, 'NY%' matches every
            // location code that begins with NY, while a value with no wildcard matches only that
            // exact code.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_SelectLikeByLocationCode] 

                @Code VarChar(30), 
                @Filter VarChar(10) ,
                @MaxRecords int = '100' 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT Top(@MaxRecords) " + baseSelectCommand + @" Where ([LocationCodeTable].[LocationCode] Like @Code) AND 
                ((@Filter = 'NO FILTER') OR ([IncidentMasterTable].[IncidentStatus] = @Filter)) 
                Order By [IncidentMasterTable].[LocationCode], [IncidentMasterTable].[IncidentMasterID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the update procedure, which uses optimistic concurrency. The new values are
        /// written only if the stored row still matches the Original_ values the caller read
        /// earlier. The procedure then returns the row so the caller can refresh its copy.
        /// </summary>
        private void IncidentMasterTable_CreateUpdateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // The WHERE clause compares every column except LocationDescription and
            // IncidentDescription, so edits made meanwhile to those two text columns do not block
            // an update. CompletedDate matches when it is stored as NULL or equals the original.
            // Under the default ANSI_NULLS setting, a NULL in any other compared column makes its
            // test false, and that row is never updated. The closing SELECT reads the row by
            // @IncidentMasterID whether or not the UPDATE matched, so a failed match returns the
            // unchanged row rather than an error.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_Update] 

                @IncidentMasterID Int, 
                @IncidentDateTime DateTime, 
                @IncidentStatus VarChar(10), 
                @LocationID Int, 
                @LocationCode Varchar(30),  
                @LocationCompanyName Varchar(40),  
                @LocationAddress Varchar(40),  
                @LocationCity Varchar(20),  
                @LocationState Varchar(4),  
                @LocationPostalCode Varchar(10),  
                @LocationCountry Varchar(20),  
                @LocationPhoneNumber Varchar(14),  
                @LocationFaxNumber Varchar(14),  
                @LocationEmail Varchar(40),  
                @LocationContact Varchar(40),  
                @LocationDescription VarChar(Max), 
                @IncidentDescription VarChar(Max), 
                @CompletedBy Varchar(30), 
                @CompletedByTitle Varchar(30), 
                @CompletedByPhone Varchar(14), 
                @CompletedDate DateTime, 

                @Original_IncidentMasterID Int, 
                @Original_IncidentDateTime DateTime, 
                @Original_IncidentStatus VarChar(10), 
                @Original_LocationID Int, 
                @Original_LocationCode Varchar(30),  
                @Original_LocationCompanyName Varchar(40),  
                @Original_LocationAddress Varchar(40),  
                @Original_LocationCity Varchar(20),  
                @Original_LocationState Varchar(4),  
                @Original_LocationPostalCode Varchar(10),  
                @Original_LocationCountry Varchar(20),  
                @Original_LocationPhoneNumber Varchar(14),  
                @Original_LocationFaxNumber Varchar(14),  
                @Original_LocationEmail Varchar(40),  
                @Original_LocationContact Varchar(40),  
                @Original_CompletedBy Varchar(30), 
                @Original_CompletedByTitle Varchar(30), 
                @Original_CompletedByPhone Varchar(14), 
                @Original_CompletedDate DateTime 


                WITH ENCRYPTION AS 

                BEGIN 

                UPDATE [dbo].[IncidentMasterTable] 
                SET 
                [IncidentDateTime] = @IncidentDateTime, 
                [IncidentStatus] = @IncidentStatus, 
                [LocationID] = @LocationID, 
                [LocationCode] = @LocationCode, 
                [LocationCompanyName] = @LocationCompanyName, 
                [LocationAddress] = @LocationAddress, 
                [LocationCity] = @LocationCity, 
                [LocationState] = @LocationState, 
                [LocationPostalCode] = @LocationPostalCode, 
                [LocationCountry] = @LocationCountry, 
                [LocationPhoneNumber] = @LocationPhoneNumber, 
                [LocationFaxNumber] = @LocationFaxNumber, 
                [LocationEmail] = @LocationEmail, 
                [LocationContact] = @LocationContact, 
                [LocationDescription] = @LocationDescription, 
                [IncidentDescription] = @IncidentDescription, 
                [CompletedBy] = @CompletedBy, 
                [CompletedByTitle] = @CompletedByTitle, 
                [CompletedByPhone] = @CompletedByPhone, 
                [CompletedDate] = @CompletedDate 
                WHERE 
                (([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([IncidentDateTime] = @Original_IncidentDateTime) AND 
                ([IncidentStatus] = @Original_IncidentStatus) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([LocationCompanyName] = @Original_LocationCompanyName) AND 
                ([LocationAddress] = @Original_LocationAddress) AND 
                ([LocationCity] = @Original_LocationCity) AND 
                ([LocationState] = @Original_LocationState) AND 
                ([LocationPostalCode] = @Original_LocationPostalCode) AND 
                ([LocationCountry] = @Original_LocationCountry) AND 
                ([LocationPhoneNumber] = @Original_LocationPhoneNumber) AND 
                ([LocationFaxNumber] = @Original_LocationFaxNumber) AND 
                ([LocationEmail] = @Original_LocationEmail) AND 
                ([LocationContact] = @Original_LocationContact) AND 
                ([CompletedBy] = @Original_CompletedBy) AND 
                ([CompletedByTitle] = @Original_CompletedByTitle) AND 
                ([CompletedByPhone] = @Original_CompletedByPhone) AND 
                (([CompletedDate] IS NULL) OR ([CompletedDate] = @Original_CompletedDate)));

                SELECT " + baseSelectCommand + @" WHERE (IncidentMasterID = @IncidentMasterID); 

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            // Any SqlException from the CREATE escapes to whoever raised the event.
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the insert procedure, which adds a row and returns it through the shared joined
        /// select.
        /// </summary>
        private void IncidentMasterTable_CreateInsertCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // IncidentMasterID is not in the column list, so the database must generate it.
            // SCOPE_IDENTITY() returns the identity value created by this INSERT in this scope, so
            // triggers on other tables do not change which row is read back. If @LocationID has no
            // LocationCodeTable row, the INSERT still succeeds, but the inner join makes the
            // closing SELECT return no rows.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_Insert] 

                @IncidentDateTime DateTime, 
                @IncidentStatus VarChar(10), 
                @LocationID Int, 
                @LocationCode Varchar(30),  
                @LocationCompanyName Varchar(40),  
                @LocationAddress Varchar(40),  
                @LocationCity Varchar(20),  
                @LocationState Varchar(4),  
                @LocationPostalCode Varchar(10),  
                @LocationCountry Varchar(20),  
                @LocationPhoneNumber Varchar(14),  
                @LocationFaxNumber Varchar(14),  
                @LocationEmail Varchar(40),  
                @LocationContact Varchar(40),  
                @LocationDescription VarChar(Max), 
                @IncidentDescription VarChar(Max), 
                @CompletedBy Varchar(30), 
                @CompletedByTitle Varchar(30), 
                @CompletedByPhone Varchar(14), 
                @CompletedDate DateTime 


                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                INSERT INTO [dbo].[IncidentMasterTable] 
                ([IncidentDateTime], 
                [IncidentStatus], 
                [LocationID], 
                [LocationCode], 
                [LocationCompanyName], 
                [LocationAddress], 
                [LocationCity], 
                [LocationState], 
                [LocationPostalCode], 
                [LocationCountry], 
                [LocationPhoneNumber], 
                [LocationFaxNumber], 
                [LocationEmail], 
                [LocationContact], 
                [LocationDescription], 
                [IncidentDescription], 
                [CompletedBy], 
                [CompletedByTitle], 
                [CompletedByPhone], 
                [CompletedDate]) 
                VALUES 
                (@IncidentDateTime, 
                @IncidentStatus, 
                @LocationID, 
                @LocationCode, 
                @LocationCompanyName, 
                @LocationAddress, 
                @LocationCity, 
                @LocationState, 
                @LocationPostalCode, 
                @LocationCountry, 
                @LocationPhoneNumber, 
                @LocationFaxNumber, 
                @LocationEmail, 
                @LocationContact, 
                @LocationDescription, 
                @IncidentDescription, 
                @CompletedBy, 
                @CompletedByTitle, 
                @CompletedByPhone, 
                @CompletedDate);



                SELECT " + baseSelectCommand + @" WHERE (IncidentMasterID = SCOPE_IDENTITY());

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            // As with the other CREATE batches, this throws if the procedure already exists or the
            // connection is closed.
            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Creates the delete procedure, guarded by the same concurrency check as the update
        /// procedure.
        /// </summary>
        private void IncidentMasterTable_CreateDeleteCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // A row is removed only when all the listed originals still match, with the same NULL
            // handling for CompletedDate as in the update procedure. There is no closing SELECT.
            // SET NOCOUNT OFF keeps the affected-row count going back to the client, and a count
            // of 0 is how a caller learns that the row changed or no longer exists.
            sqlCommand.CommandText = @"


                CREATE PROCEDURE [dbo].[IncidentMasterTable_Delete] 

                @Original_IncidentMasterID Int, 
                @Original_IncidentDateTime DateTime, 
                @Original_IncidentStatus VarChar(10), 
                @Original_LocationID Int, 
                @Original_LocationCode Varchar(30),  
                @Original_LocationCompanyName Varchar(40),  
                @Original_LocationAddress Varchar(40),  
                @Original_LocationCity Varchar(20),  
                @Original_LocationState Varchar(4),  
                @Original_LocationPostalCode Varchar(10),  
                @Original_LocationCountry Varchar(20),  
                @Original_LocationPhoneNumber Varchar(14),  
                @Original_LocationFaxNumber Varchar(14),  
                @Original_LocationEmail Varchar(40),  
                @Original_LocationContact Varchar(40),  
                @Original_CompletedBy Varchar(30), 
                @Original_CompletedByTitle Varchar(30), 
                @Original_CompletedByPhone Varchar(14), 
                @Original_CompletedDate DateTime 
 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE FROM [dbo].[IncidentMasterTable] 
                WHERE 
                (([IncidentMasterID] = @Original_IncidentMasterID) AND 
                ([IncidentDateTime] = @Original_IncidentDateTime) AND 
                ([IncidentStatus] = @Original_IncidentStatus) AND 
                ([LocationID] = @Original_LocationID) AND 
                ([LocationCode] = @Original_LocationCode) AND 
                ([LocationCompanyName] = @Original_LocationCompanyName) AND 
                ([LocationAddress] = @Original_LocationAddress) AND 
                ([LocationCity] = @Original_LocationCity) AND 
                ([LocationState] = @Original_LocationState) AND 
                ([LocationPostalCode] = @Original_LocationPostalCode) AND 
                ([LocationCountry] = @Original_LocationCountry) AND 
                ([LocationPhoneNumber] = @Original_LocationPhoneNumber) AND 
                ([LocationFaxNumber] = @Original_LocationFaxNumber) AND 
                ([LocationEmail] = @Original_LocationEmail) AND 
                ([LocationContact] = @Original_LocationContact) AND 
                ([CompletedBy] = @Original_CompletedBy) AND 
                ([CompletedByTitle] = @Original_CompletedByTitle) AND 
                ([CompletedByPhone] = @Original_CompletedByPhone) AND 
                (([CompletedDate] IS NULL) OR ([CompletedDate] = @Original_CompletedDate)));

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Creates the report procedure, which returns every joined row in an ID range with no TOP
        /// limit.
        /// </summary>
        private void IncidentMasterTable_CreateReportCommands(object sender, System.EventArgs e)
        {
      
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // BETWEEN includes both ends: @FirstCode 10 and @LastCode 20 return IDs 10 through 20.
            // If @FirstCode is greater than @LastCode, nothing is returned. The procedure name has
            // no schema prefix, so it is created in the default schema of the connection's user.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE IncidentMasterTable_Report
                @FirstCode Int, 
                @LastCode Int 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                SELECT " + baseSelectCommand + @" Where ([IncidentMasterTable].[IncidentMasterID] Between @FirstCode AND @LastCode) 
                Order By [IncidentMasterTable].[IncidentMasterID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();

           



        }

        /// <summary>
        /// Creates the first-record lookup used for navigation; it returns only keys, not the
        /// joined row.
        /// </summary>
        private void IncidentMasterTable_FirstCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Returns the lowest IncidentMasterID, repeated in two columns, or no row when the
            // table is empty. The unjoined select means an incident missing from LocationCodeTable
            // can still be found here.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_FirstRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IncidentMasterTable].[IncidentMasterID], 
                [IncidentMasterTable].[IncidentMasterID] 
                From [dbo].[IncidentMasterTable] 
                Order By [IncidentMasterTable].[IncidentMasterID]; 

                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the step-back lookup: the nearest key below the current one.
        /// </summary>
        private void IncidentMasterTable_PreviousCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // @Code is varchar but is compared with the int ID. SQL Server converts @Code to int,
            // so a non-numeric value raises a conversion error. With @Code '42', the DESC order
            // plus Top 1 gives the largest ID below 42. At the lowest ID, the result is empty.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_PreviousRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IncidentMasterTable].[IncidentMasterID], 
                [IncidentMasterTable].[IncidentMasterID] 
                From [dbo].[IncidentMasterTable] 
                Where ([IncidentMasterTable].[IncidentMasterID] < @Code) 
                Order By [IncidentMasterTable].[IncidentMasterID] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the step-forward lookup: the nearest key above the current one.
        /// </summary>
        private void IncidentMasterTable_NextCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // This mirrors the previous-record procedure. With @Code '42', the ascending order
            // plus Top 1 gives the smallest ID above 42. At the highest ID, no row comes back, and
            // a non-numeric @Code fails the int conversion.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_NextRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IncidentMasterTable].[IncidentMasterID], 
                [IncidentMasterTable].[IncidentMasterID] 
                From [dbo].[IncidentMasterTable] 
                Where ([IncidentMasterTable].[IncidentMasterID]  > @Code) 
                Order By [IncidentMasterTable].[IncidentMasterID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the last-record lookup, the counterpart of the first-record procedure.
        /// </summary>
        private void IncidentMasterTable_LastCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Descending order makes Top 1 the highest IncidentMasterID. An empty table gives no
            // row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_LastRecord] 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IncidentMasterTable].[IncidentMasterID], 
                [IncidentMasterTable].[IncidentMasterID] 
                From [dbo].[IncidentMasterTable] 
                Order By [IncidentMasterTable].[IncidentMasterID] DESC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the type-ahead lookup that finds the first ID matching partial input.
        /// </summary>
        private void IncidentMasterTable_TypingCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // LIKE converts the int ID to text before matching. For example, @Code '12%' matches
            // 12, 120 and 1234, and the ascending order returns 12 first. Without a wildcard, the
            // value must equal the whole ID.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_TypingRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Top 1 
                [IncidentMasterTable].[IncidentMasterID], 
                [IncidentMasterTable].[IncidentMasterID] 
                From [dbo].[IncidentMasterTable] 
                Where ([IncidentMasterTable].[IncidentMasterID] Like @Code) 
                Order By [IncidentMasterTable].[IncidentMasterID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Creates the existence check for an exact ID.
        /// </summary>
        private void IncidentMasterTable_ValidateCommand(object sender, System.EventArgs e)
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;

            // Returns the ID twice when a row with exactly that key exists, and no row otherwise.
            // @Code goes through the same varchar-to-int conversion as the navigation procedures,
            // so non-numeric input raises an error rather than returning no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[IncidentMasterTable_ValidateRecord] 

                @Code varchar(30) 

                WITH ENCRYPTION AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1 
                [IncidentMasterTable].[IncidentMasterID], 
                [IncidentMasterTable].[IncidentMasterID] 
                From [dbo].[IncidentMasterTable] 
                Where ([IncidentMasterTable].[IncidentMasterID] = @Code) 
                Order By [IncidentMasterTable].[IncidentMasterID] ASC; 


                END;
                ";

            sqlCommand.CommandTimeout = 800;


            sqlCommand.ExecuteNonQuery();
        }



    }
}
