/*
 * Creates an active inspection from an inspection schedule entry by running a stored procedure
 * with the schedule ID on the shared connection and transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ElviTec.Core.Shared.SQLCommands.InspectionTables
{
	/// <summary>
	/// Summary description for InspectionScheduleCommands.
	/// </summary>
    public class InspectionScheduleCommands : ElviTec.Core.Shared.SQLCommands.StandardCommand.StandardCommands
    {
        private SqlCommand cmdSQL;

        public InspectionScheduleCommands()
        {
            // The base class raises this event when PririRixConnection is set; that builds cmdSQL,
            // so the property must be set before CreateActiveInspection.
            CreateSQLCommands += new EventHandler(InspectionScheduleCommands_CreateSQLCommands);
        }

        void InspectionScheduleCommands_CreateSQLCommands(object sender, EventArgs e)
        {
            cmdSQL = new SqlCommand();
            cmdSQL.CommandType = CommandType.StoredProcedure;
            cmdSQL.CommandText = "[dbo].[InspectionScheduleTable_CreateActiveInspection]";
            cmdSQL.Parameters.Add("@InspectionScheduleID", SqlDbType.Int);
        }

        public void CreateActiveInspection(int _inspectionScheduleID)
        {
            cmdSQL.Connection = this.PririRixConnection.sqlConnection;
            cmdSQL.Transaction = this.PririRixConnection.SqlTransaction;
            cmdSQL.Parameters["@InspectionScheduleID"].Value = _inspectionScheduleID;
            // The connection must already be open; exceptions are not caught and reach the caller.
            cmdSQL.ExecuteNonQuery();
        }
    }
}
