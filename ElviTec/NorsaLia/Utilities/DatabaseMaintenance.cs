/*
 * Drops the PririRixBackupCommand and PririRixShrinkCommand procedures when the inherited
 * DropSpecialCommands event fires. It uses the same guarded DROP PROCEDURE on the shared
 * SQLConnection as the table classes.
 */
using System;
using System.Data.SqlClient;
using ElviTec.NorsaLia.StoredProcedureStandard;
namespace ElviTec.NorsaLia.Utilities
{
    public class DatabaseMaintenance : StoredProcedures
    {
        public DatabaseMaintenance()
        {
            DropSpecialCommands += new System.EventHandler(DatabaseMaintenance_DropSpecialCommands);
        }

        /// <summary>
        /// The backup drop runs before the shrink drop. If the backup drop throws, the shrink
        /// procedure is left untouched.
        /// </summary>
        private void DatabaseMaintenance_DropSpecialCommands(Object sender, System.EventArgs e)
        {
            BackupCommand();
            ShrinkCommand();
        }

        private void BackupCommand()
        {
            // Both helpers write to the inherited sqlCommand field, so once this handler finishes
            // the field holds the shrink command.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PririRixBackupCommand]'))
                DROP PROCEDURE [dbo].[PririRixBackupCommand];";
            // 800 seconds, about 13 minutes, before the drop times out.
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();     
        }

        private void ShrinkCommand()
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PririRixShrinkCommand]'))
                DROP PROCEDURE [dbo].[PririRixShrinkCommand];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery(); 
        }
    }

}
