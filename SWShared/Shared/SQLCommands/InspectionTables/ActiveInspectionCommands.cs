/*
 * Closes a scheduled inspection through a stored procedure that takes its ID and completion date,
 * using the base class connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ElviTec.Core.Shared.SQLCommands.InspectionTables
{
	/// <summary>
	/// Summary description for ActiveInspectionCommands.
	/// </summary>
    public class ActiveInspectionCommands : ElviTec.Core.Shared.SQLCommands.StandardCommand.StandardCommands
    {
        /// <summary>
        /// Rebuilt whenever PririRixConnection is set; parameter values from a previous call are
        /// lost then.
        /// </summary>
        private SqlCommand cmdSQL;

        public ActiveInspectionCommands()
        {
            // Subscribing here makes the base setter of PririRixConnection build cmdSQL; until
            // that property is set, cmdSQL is null and PostActiveInspection throws.
            CreateSQLCommands += new EventHandler(ActiveInspectionCommands_CreateSQLCommands);
        }

        void ActiveInspectionCommands_CreateSQLCommands(object sender, EventArgs e)
        {
            cmdSQL = new SqlCommand();
            cmdSQL.CommandType = CommandType.StoredProcedure;
            cmdSQL.CommandText = "[dbo].[ActiveInspectionScheduleTable_CloseInspection]";
            cmdSQL.Parameters.Add("@ActiveInspectionID", SqlDbType.Int);
            cmdSQL.Parameters.Add("@CompletedDate", SqlDbType.DateTime);
        }

        public void PostActiveInspection(int _activeInspectionID, DateTime  _completedDate)
        {
            cmdSQL.Connection = this.PririRixConnection.sqlConnection;
            // A command on a connection with a pending local transaction must be enlisted in it,
            // or ExecuteNonQuery throws InvalidOperationException.
            cmdSQL.Transaction = this.PririRixConnection.SqlTransaction;
            cmdSQL.Parameters["@ActiveInspectionID"].Value = _activeInspectionID;
            cmdSQL.Parameters["@CompletedDate"].Value = _completedDate;
            // Errors are not caught here, so SQL failures reach the caller.
            cmdSQL.ExecuteNonQuery();
        }
    }
}
