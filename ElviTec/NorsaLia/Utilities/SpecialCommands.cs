/*
 * Removes six shared stored procedures, covering the system control lookup, company validation and
 * workstation ID procedures, when the inherited special drop event fires. The single event handler
 * calls six private helpers in a fixed order. Each helper overwrites the inherited sqlCommand with
 * a new guarded DROP PROCEDURE on SQLConnection and executes it.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace ElviTec.NorsaLia.Utilities
{
    /// <summary>
    /// Subscribes only to the special drop event, so the other inherited drop events do nothing for
    /// this class.
    /// </summary>
    public class SpecialCommands : ElviTec.NorsaLia.StoredProcedureStandard.StoredProcedures
    {
        /// <summary>
        /// The one subscription here is the only way the helpers below are reached.
        /// </summary>
        public SpecialCommands()
        {
            DropSpecialCommands += new EventHandler(SpecialCommands_DropSpecialCommands);
        }
        /// <summary>
        /// Runs the six drops in sequence. Each targets a different procedure, so only a failure
        /// changes the outcome: an exception from one helper skips every helper after it.
        /// </summary>
        private void SpecialCommands_DropSpecialCommands(Object sender, EventArgs e)
        {
            SystemControlPropertyProvider();
            ValidateCompany();
            UpdateUserCount();
            GetUserCount();
            DeleteUser();
            ValidateUser();
        }

        /// <summary>
        /// Drops the company-validation procedure.
        /// </summary>
        private void ValidateCompany()
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ValidateCompany]'))\r\n                DROP PROCEDURE [dbo].[ValidateCompany];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Despite its name, this helper drops the single-user validation procedure.
        /// </summary>
        private void GetUserCount()
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ValidateSingleUser]'))\r\n                DROP PROCEDURE [dbo].[ValidateSingleUser];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Despite its name, this helper drops the update-workstation-ID procedure.
        /// </summary>
        private void UpdateUserCount()
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[UpdateWorkstationID]'))\r\n                DROP PROCEDURE [dbo].[UpdateWorkstationID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the delete-workstation-ID procedure.
        /// </summary>
        private void DeleteUser()
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[DeleteWorkstationID]'))\r\n                DROP PROCEDURE [dbo].[DeleteWorkstationID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the validate-workstation-ID procedure.
        /// </summary>
        private void ValidateUser()
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ValidateWorkstationID]'))\r\n                DROP PROCEDURE [dbo].[ValidateWorkstationID];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Drops the system control table getter. It is called first in the handler, so it runs
        /// before any other drop here.
        /// </summary>
        private void SystemControlPropertyProvider()
        {
            sqlCommand = new System.Data.SqlClient.SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = "IF EXISTS \r\n                (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[GetSystemControlTable]'))\r\n                DROP PROCEDURE [dbo].[GetSystemControlTable];";
            sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
