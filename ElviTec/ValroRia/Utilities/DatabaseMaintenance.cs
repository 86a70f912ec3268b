/*
 * Creates two maintenance stored procedures when the inherited special-commands event is handled.
 * One backs the ElviTec database up to a file and the other shrinks it, and each then stamps a
 * date column on every SystemControlTable row. Both creating methods reuse the inherited
 * sqlCommand field in turn, backup first.
 */
using System;
using System.Data.SqlClient;

namespace ElviTec.ValroRia.Utilities
{
    /// <summary>
    /// Database Maintenance Class
    /// </summary>
    public class DatabaseMaintenance : StoredProcedureStandard.StoredProcedures
    {
        public DatabaseMaintenance()
        {
            CreateSpecialCommands += DatabaseMaintenance_CreateSpecialCommands;
        }

        /// <summary>
        /// Create Backup Command
        /// </summary>
        /// <param name="sender">EventHandler</param>
        /// <param name="e">EventArgs</param>
        void DatabaseMaintenance_CreateSpecialCommands(object sender, EventArgs e)
        {
            // The backup procedure is created before the shrink procedure; if creating the first
            // throws, the second is never created.
            BackupCommand();
            ShrinkCommand();
        }

        /// <summary>
        /// Perform SQL Backup Command
        /// </summary>
        private void BackupCommand()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The created procedure writes a full backup to the path in @BackupFileName, as the
            // SQL Server service sees it on its own machine, and INIT overwrites any backup sets
            // already in that file. The Update has no Where, so it sets LastBackupDate on every
            // SystemControlTable row. The literal ends right after the semicolon, so the appended
            // END follows it directly.
            sqlCommand.CommandText = @"CREATE PROCEDURE [dbo].[PririRixBackupCommand] 

                @BackupFileName varchar(150)

                WITH ENCRYPTION 
                AS 

                BEGIN 

                SET NOCOUNT OFF; Backup Database ElviTec
                TO Disk = @BackupFileName 
                With Blocksize = 512, 
                DESCRIPTION = 'PririRix VB Backup', INIT;
               
                Update SystemControlTable Set [LastBackupDate] = GetDate();" +
                "END";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Perform SQL Shrink Command
        /// </summary>
        private void ShrinkCommand()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // Shrinks the ElviTec database, then stamps LastCompactDate on every row of
            // SystemControlTable.
            sqlCommand.CommandText = @"CREATE PROCEDURE [dbo].[PririRixShrinkCommand] 

                WITH ENCRYPTION 
                AS 

                BEGIN 

                SET NOCOUNT OFF; dbcc shrinkdatabase(ElviTec);
                Update SystemControlTable Set [LastCompactDate] = GetDate();" +
                "END";
            // The 800 seconds cover only creating the procedure; a later backup or shrink run gets
            // the timeout of the command that calls it.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
