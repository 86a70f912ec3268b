/*
 * Creates five small stored procedures but does not run them. One returns a SystemControlTable
 * row, and four count, add, remove and check UserTable rows keyed by a workstation string. The
 * handler creates them in a fixed order through the inherited sqlCommand field, and an exception
 * from one stops the rest from being created.
 */
using System;
using System.Data.SqlClient;


namespace ElviTec.ValroRia.Utilities
{
    /// <summary>
    /// Special Commands Class
    /// </summary>
    public class SpecialCommands : StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// Initialize The Class
        /// </summary>
        public SpecialCommands()
        {
            CreateSpecialCommands += SpecialCommands_CreateSpecialCommands;
        }


        /// <summary>
        /// Create Device Commands
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void SpecialCommands_CreateSpecialCommands(object sender, EventArgs e)
        {
            SystemControlPropertyProvider();
            GetUserCount();
            UpdateUserCount();
            DeleteUser();
            ValidateUser();
        }

        /// <summary>
        /// Get NumberOfUsers
        /// </summary>
        private void GetUserCount()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // ValidateSingleUser returns one row whose NumberOFUsers holds the count of UserTable
            // rows with a non-NULL SecurityID, since Count(column) skips NULLs.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ValidateSingleUser] 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Count(SecurityID) AS NumberOFUsers From UserTable;

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Update WorkstationID
        /// </summary>
        private void UpdateUserCount()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // UpdateWorkstationID inserts a new row holding only the workstation string; it never
            // updates an existing row, so calling it twice with the same value leaves two rows.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[UpdateWorkstationID] 
                @WorkstationID varchar(30)

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Insert Into UserTable (Workstation) Values (@WorkStationID);

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Delete WorkstationID
        /// </summary>
        private void DeleteUser()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // DeleteWorkstationID removes every UserTable row for that workstation, so duplicates
            // added by UpdateWorkstationID all go in one call. An unknown value deletes nothing.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[DeleteWorkstationID] 
                @WorkstationID varchar(30)

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Delete From UserTable Where Workstation = @WorkStationID;

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Validate WorkstationID
        /// </summary>
        private void ValidateUser()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // ValidateWorkstationID returns an unnamed count of that workstation's rows with a
            // non-NULL SecurityID. A result of 0 means no such row, and 2 would mean the
            // workstation was added twice.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[ValidateWorkstationID] 
                @WorkstationID varchar(30)

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                Select Count(SecurityID) From UserTable Where Workstation = @WorkStationID;

                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Get SystemControl
        /// </summary>
        private void SystemControlPropertyProvider()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // GetSystemControlTable returns at most one row with all columns. Without an Order By,
            // which row comes back is undefined when the table holds more than one, and an empty
            // table yields no row.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[GetSystemControlTable] 

                WITH ENCRYPTION 
                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                Select Top 1
                * 
                From SystemControlTable;


                END;
                ";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
