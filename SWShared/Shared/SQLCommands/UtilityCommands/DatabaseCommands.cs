/*
 * Wraps two stored procedures, one that shrinks the database and one that backs it up to a file
 * name the caller supplies. The constructor subscribes to the base class's CreateSQLCommands
 * event, and the command objects exist only after that event has run. Each action attaches the
 * shared connection object's connection and transaction just before executing, so it runs inside
 * any transaction opened there. BackupFileName has to be set before the backup call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ElviTec.Core.Shared.SQLCommands.StandardCommand;

namespace ElviTec.Core.Shared.SQLCommands.UtilityCommands
{
    public class DatabaseCommands : StandardCommands
    {
        private SqlCommand cmdShrink;
        private SqlCommand cmdBackup;
        private string backupFileName;


        //================================================================
        // Constructor

        public DatabaseCommands()
        {
            // The handler is only subscribed here; the commands are built later, when the base
            // class raises the event.
            this.CreateSQLCommands += new System.EventHandler(this.DatabaseCommands_CreateSQLCommands);
        }

        //================================================================
        // CreateSQLCommands event
        //----------------------------------------------------------------
        private void DatabaseCommands_CreateSQLCommands(object sender, System.EventArgs e)
        {
            cmdShrink = new SqlCommand();
            cmdShrink.CommandType = CommandType.StoredProcedure;
            cmdShrink.CommandText = "[dbo].[PririRixShrinkCommand]";

            cmdBackup = new SqlCommand();
            cmdBackup.CommandType = CommandType.StoredProcedure;
            cmdBackup.CommandText = "[dbo].[PririRixBackupCommand]";
            // The parameter is declared without a value; each backup call fills it in.
            cmdBackup.Parameters.Add("@BackupFileName", SqlDbType.VarChar);

        }

        //================================================================
        public string BackupFileName
        {
            set
            {
                backupFileName = value;
            }
        }


        //================================================================
        public bool DatabaseCommands_BackupCommand()
        {
            // Reads the sqlConnection field rather than the SqlConnection property, so a Closed or
            // Broken connection is not reopened here.
            cmdBackup.Connection  = PririRixConnection.sqlConnection;
            cmdBackup.Transaction = PririRixConnection.SqlTransaction;

            cmdBackup.Parameters["@BackupFileName"].Value = backupFileName;

            cmdBackup.ExecuteNonQuery();

            // Returns true once the procedure finishes; a failure throws instead.
            return true;
        }

        //================================================================
        public void DatabaseCommands_ShrinkDatabase()
        {
            // Like the backup, this uses the field directly and joins any open transaction.
            cmdShrink.Connection  = PririRixConnection.sqlConnection;
            cmdShrink.Transaction = PririRixConnection.SqlTransaction;

            cmdShrink.ExecuteNonQuery();
        }
    }
}
