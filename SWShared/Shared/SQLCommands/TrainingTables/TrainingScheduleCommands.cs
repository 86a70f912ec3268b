/*
 * Creates a training history record from a training schedule entry by calling a stored procedure
 * with the schedule ID on the base class connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ElviTec.Core.Shared.SQLCommands.TrainingTables
{
	/// <summary>
	/// Summary description for TrainingScheduleCommands.
	/// </summary>
    public class TrainingScheduleCommands : ElviTec.Core.Shared.SQLCommands.StandardCommand.StandardCommands
    {
        /// <summary>
        /// Created by the handler below only after PririRixConnection is set.
        /// </summary>
        private SqlCommand cmdSQL;

        public TrainingScheduleCommands()
        {
            // Ties command creation to the base setter of PririRixConnection; calling
            // CreateTrainingHistory earlier throws NullReferenceException on cmdSQL.
            CreateSQLCommands += new EventHandler(TrainingScheduleCommands_CreateSQLCommands);
        }

        void TrainingScheduleCommands_CreateSQLCommands(object sender, EventArgs e)
        {
            cmdSQL = new SqlCommand();
            cmdSQL.CommandType = CommandType.StoredProcedure;
            cmdSQL.CommandText = "[dbo].[TrainingScheduleTable_CreateHistory]";
            cmdSQL.Parameters.Add("@TrainingScheduleID", SqlDbType.Int);
        }

        public void CreateTrainingHistory(int _trainingScheduleID)
        {
            cmdSQL.Connection = this.PririRixConnection.sqlConnection;
            // Enlists the command in the pending transaction, which SqlCommand requires when the
            // connection has one.
            cmdSQL.Transaction = this.PririRixConnection.SqlTransaction;
            cmdSQL.Parameters["@TrainingScheduleID"].Value = _trainingScheduleID;
            cmdSQL.ExecuteNonQuery();
        }
    }
}
