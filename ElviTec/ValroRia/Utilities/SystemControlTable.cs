/*
 * Generates the SQL Server stored procedures for a system control table holding company details,
 * backup and compaction settings, a database version and date, and a software key. The constructor
 * subscribes handlers to base-class events, and each handler builds a CREATE PROCEDURE text on
 * sqlCommand and executes it over SQLConnection. The base-select handler stores a complete SELECT
 * Top 1 statement, ending in a semicolon, in baseSelectCommand. The select, update and report
 * procedures append that statement, so it has to run first.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ElviTec.ValroRia.Utilities
    {
    public class SystemControlTable : ElviTec.ValroRia.StoredProcedureStandard.StoredProcedures
        {
        /// <summary> The constructor </summary>
        public SystemControlTable()
            {
            // Only five events are handled here; the navigation, insert, delete and lookup events
            // get no handler in this class.
            CreateBaseSelectCommand += new EventHandler(SystemControlTable_CreateBaseSelectCommand);
            CreateSelectCommand += new EventHandler(SystemControlTable_CreateSelectCommand);
            CreateUpdateCommand += new EventHandler(SystemControlTable_CreateUpdateCommand);
            CreateReportCommands += new EventHandler(SystemControlTable_CreateReportCommands);
            CreateSpecialCommands += new EventHandler(SystemControlTable_CreateSpecialCommands);
            } // class constructor


        void SystemControlTable_CreateBaseSelectCommand(object sender, EventArgs e)
            {
            // This text is a whole statement with its own SELECT Top 1 and trailing semicolon, so
            // users append it without adding a keyword; Top 1 returns one row even if the table
            // holds several.
            baseSelectCommand = @"

            SELECT Top 1 [SystemControlTable].[CompanyName]
            , [SystemControlTable].[Address1]
            , [SystemControlTable].[Address2]
            , [SystemControlTable].[Address3]
            , [SystemControlTable].[PhoneNumber]
            , [SystemControlTable].[FaxNumber]
            , [SystemControlTable].[DBVersion]
            , [SystemControlTable].[BackupDays]
            , [SystemControlTable].[LastBackupDate]
            , [SystemControlTable].[CompactDays]
            , [SystemControlTable].[LastCompactDate]
            , [SystemControlTable].[ShowReminders]
            , [SystemControlTable].[DBDate]
            , [SystemControlTable].[SoftwareKey]
              FROM [dbo].[SystemControlTable];

            ";
            }


        void SystemControlTable_CreateSelectCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
; 
            sqlCommand.Connection = SQLConnection;

            // The procedure body is just SET NOCOUNT OFF followed by the shared SELECT, returning
            // the first control row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SystemControlSelect] 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; " + baseSelectCommand + @"

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            }


        private void SystemControlTable_CreateUpdateCommand(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // The UPDATE has no WHERE clause, so every row in the table receives these values, and
            // the appended SELECT then returns the first row as written. None of the twenty-eight
            // parameters has a default, so a caller must supply each one.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SystemControlUpdate] 

                @CompanyName varchar(40), 
                @Address1 varchar(40), 
                @Address2 varchar(40), 
                @Address3 varchar(40), 
                @PhoneNumber varchar(14), 
                @FaxNumber varchar(14), 
                @DBVersion varchar(14), 
                @BackupDays int, 
                @LastBackupDate datetime, 
                @CompactDays int, 
                @LastCompactDate datetime, 
                @ShowReminders bit, 
                @DBDate datetime, 
                @SoftwareKey varchar(50), 


                @Original_CompanyName varchar(40), 
                @Original_Address1 varchar(40), 
                @Original_Address2 varchar(40), 
                @Original_Address3 varchar(40), 
                @Original_PhoneNumber varchar(14), 
                @Original_FaxNumber varchar(14), 
                @Original_DBVersion varchar(14), 
                @Original_BackupDays int, 
                @Original_LastBackupDate datetime, 
                @Original_CompactDays int, 
                @Original_LastCompactDate datetime, 
                @Original_ShowReminders bit, 
                @Original_DBDate datetime, 
                @Original_SoftwareKey varchar(50) 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 

                UPDATE [dbo].[SystemControlTable] SET 
                [CompanyName] = @CompanyName, 
                [Address1] = @Address1, 
                [Address2] = @Address2, 
                [Address3] = @Address3, 
                [PhoneNumber] = @PhoneNumber, 
                [FaxNumber] = @FaxNumber, 
                [DBVersion] = @DBVersion, 
                [BackupDays] = @BackupDays, 
                [LastBackupDate] = @LastBackupDate, 
                [CompactDays] = @CompactDays, 
                [LastCompactDate] = @LastCompactDate, 
                [ShowReminders] = @ShowReminders, 
                [DBDate] = @DBDate, 
                [SoftwareKey] = @SoftwareKey;" + baseSelectCommand + @"END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            }


        private void SystemControlTable_CreateReportCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
; 
            sqlCommand.Connection = SQLConnection;

            // The report procedure's body is the same single-row SELECT as the select procedure's.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SystemControlReport] 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF;" + baseSelectCommand + @" 
                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
            }


        /// <summary>
        /// Creates two procedures that touch only the SoftwareKey column; neither UPDATE has a
        /// WHERE clause, so each writes every row.
        /// </summary>
        private void SystemControlTable_CreateSpecialCommands(object sender, EventArgs e)
            {
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
;
            // Setting SoftwareKey to the empty string clears it rather than making it NULL.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[SystemControl_ClearSoftwareKey] 

                WITH ENCRYPTION AS 

                BEGIN 

                SET NOCOUNT OFF; 
                Update SystemControlTable Set SoftwareKey = '';

                END;
                ";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            // A new command is used because this CREATE PROCEDURE must run in a separate batch
            // from the previous one.
            sqlCommand = new System.Data.SqlClient.SqlCommand();

            sqlCommand.Connection = SQLConnection;
            // Sets every row's SoftwareKey to the given value of up to 50 characters.
            sqlCommand.CommandText = @"CREATE PROCEDURE [dbo].[SystemControl_UpdateSoftwareKey] 
                @SoftwareKey varchar(50)
                
                WITH ENCRYPTION 
                AS 

                BEGIN 

                SET NOCOUNT OFF; 
                Update SystemControlTable Set SoftwareKey = @SoftwareKey;

                END";

            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();



            }
        }
    }
