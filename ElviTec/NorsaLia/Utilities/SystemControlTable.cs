/*
 * Drops five stored procedures behind a system control table, spread across four events inherited
 * from StoredProcedures. Each handler builds a new SqlCommand on the inherited SQLConnection,
 * stores it in the shared sqlCommand field, and runs a DROP PROCEDURE guarded by IF EXISTS, so a
 * procedure that does not exist is skipped without error. This class subscribes nothing to the
 * insert, delete or navigation events.
 */
using System;
using System.Data.SqlClient;
using ElviTec.NorsaLia.StoredProcedureStandard;

namespace ElviTec.NorsaLia.Utilities
{
    public class SystemControlTable : StoredProcedures
    {
        public SystemControlTable()
        {
            DropSelectCommand += SystemControlTable_DropSelectCommand;
            DropUpdateCommand += SystemControlTable_DropUpdateCommand;
            DropReportCommands += SystemControlTable_DropReportCommands;
            // The special event carries two drops, so this class covers five procedures with four
            // handlers.
            DropSpecialCommands += SystemControlTable_DropSpecialCommands;
        }

        private void SystemControlTable_DropSelectCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SystemControlSelect]'))
                DROP PROCEDURE [dbo].[SystemControlSelect];";
            // The timeout is 800 seconds for this batch alone.
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void SystemControlTable_DropUpdateCommand(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SystemControlUpdate]'))
                DROP PROCEDURE [dbo].[SystemControlUpdate];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        private void SystemControlTable_DropReportCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SystemControlReport]'))
                DROP PROCEDURE [dbo].[SystemControlReport];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the clear procedure first and then the update procedure. If the first
        /// ExecuteNonQuery throws, the second drop is never attempted.
        /// </summary>
        private void SystemControlTable_DropSpecialCommands(object sender, EventArgs e)
        {
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SystemControl_ClearSoftwareKey]'))
                DROP PROCEDURE [dbo].[SystemControl_ClearSoftwareKey];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();

            // This reassignment replaces the field's reference to the clear command, so after the
            // handler returns sqlCommand holds the update drop.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"IF EXISTS 
                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SystemControl_UpdateSoftwareKey]'))
                DROP PROCEDURE [dbo].[SystemControl_UpdateSoftwareKey];";
            sqlCommand.CommandTimeout = 800;

            sqlCommand.ExecuteNonQuery();
        }
    }
}
