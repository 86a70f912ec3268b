/*
 * Decides whether this workstation may go on as the single registered user of the database,
 * through stored procedures for counting, registering, checking and removing workstation IDs. The
 * handler attached to the CreateSQLCommands event is the only place the four commands are built,
 * so it must have run before either public method. The ID used is the WorkstationId of
 * PririRixConnection.sqlConnection, and each call attaches that connection and the current
 * transaction. The meter-related properties are write-only; nothing in this class reads the fields
 * they set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.Shared.SQLCommands.StandardCommand;

namespace ElviTec.Core.Shared.SQLCommands.UtilityCommands
{
    public class UserCountCommands : StandardCommands
    {
        SqlCommand cmdInsert;

        SqlCommand cmdCount;

        SqlCommand cmdDelete;

        SqlCommand cmdValidate;

        /// <summary>
        /// Back the write-only properties below; no method here reads them.
        /// </summary>
        int unitID;
        int meterNumber;
        string meterType;
        DateTime startDate;
        DateTime stopDate;
        string description;
        double oldMeter;
        double newMeter;
        double readingChange;

        public UserCountCommands()
        {
            CreateSQLCommands += new System.EventHandler(UserCountCommands_CreateSQLCommands);
        }

        void UserCountCommands_CreateSQLCommands(object sender, System.EventArgs e)
        {
            cmdCount = new SqlCommand();
            cmdCount.CommandType = CommandType.StoredProcedure;
            cmdCount.CommandText = "[dbo].[ValidateSingleUser]";

            cmdInsert = new SqlCommand();
            cmdInsert.CommandType = CommandType.StoredProcedure;
            cmdInsert.CommandText = "[dbo].[UpdateWorkstationID]";
            cmdInsert.Parameters.Add("@WorkstationID", SqlDbType.VarChar);

            cmdDelete = new SqlCommand();
            cmdDelete.CommandType = CommandType.StoredProcedure;
            cmdDelete.CommandText = "[dbo].[DeleteWorkstationID]";
            cmdDelete.Parameters.Add("@WorkstationID", SqlDbType.VarChar);

            cmdValidate = new SqlCommand();
            cmdValidate.CommandType = CommandType.StoredProcedure;
            cmdValidate.CommandText = "[dbo].[ValidateWorkstationID]";
            cmdValidate.Parameters.Add("@WorkstationID", SqlDbType.VarChar);
        }

        /// <summary>
        /// Count 0 registers this workstation and gives true; count 1 gives true only if the check
        /// procedure returns 1 for this ID; a count of 2 or more gives false without further
        /// queries. A null scalar result makes ToString throw.
        /// </summary>
        public bool UserCountCommands_ValidateWorkstationID()
        {
            //check the db to see how many users are in it
            cmdCount.Connection = PririRixConnection.sqlConnection;
            cmdCount.Transaction = PririRixConnection.SqlTransaction;
            object o = cmdCount.ExecuteScalar();
            int i = 0;
            // An unparsable count leaves i at 0, so it takes the registering path as if no
            // workstation were present.
            int.TryParse(o.ToString(), out i);
            
            //if the count is 0 then insert our workstation and return true
            if(i == 0)
            {
                 //we are the only user, insert our workstation
                cmdInsert.Connection = PririRixConnection.sqlConnection;
                cmdInsert.Transaction = PririRixConnection.SqlTransaction;
                cmdInsert.Parameters["@WorkstationID"].Value = PririRixConnection.sqlConnection.WorkstationId;
                cmdInsert.ExecuteNonQuery();
                
                //return true bc we have now added our workstation
                return true;
            }
            else if(i == 1)
            {
                cmdValidate.Connection = PririRixConnection.sqlConnection;
                cmdValidate.Transaction = PririRixConnection.SqlTransaction;
                cmdValidate.Parameters["@WorkstationID"].Value = PririRixConnection.sqlConnection.WorkstationId;
                o = cmdValidate.ExecuteScalar();
                // i is reused here: an unparsable result sets it to 0, and the answer is false.
                int.TryParse(o.ToString(), out i);
                if (i == 1)
                {
                    return true;
                }
                else {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the row matching this connection's WorkstationId, the same ID the validate
        /// method registers.
        /// </summary>
        public void UserCountCommands_DeleteWorkstationID()
        {
            cmdDelete.Connection = PririRixConnection.sqlConnection;
            cmdDelete.Transaction = PririRixConnection.SqlTransaction;
            cmdDelete.Parameters["@WorkstationID"].Value = PririRixConnection.sqlConnection.WorkstationId;
            cmdDelete.ExecuteNonQuery();
        }

        /// <summary>
        /// Write-only: the value is stored in unitID and not read anywhere in this class.
        /// </summary>
        public int UnitID
        {
            set { this.unitID = value; }
        }

        public int MeterNumber
        {
            set { this.meterNumber = value; }
        }

        public string MeterType
        {
            set { this.meterType = value; }
        }

        public DateTime StartDate
        {
            set { this.startDate = value; }
        }

        public DateTime StopDate
        {
            set { this.stopDate = value; }
        }

        public string Description
        {
            set { this.description = value; }
        }

        public double OldMeter
        {
            set { this.oldMeter = value; }
        }

        public double NewMeter
        {
            set { this.newMeter = value; }
        }

        public double ReadingChange
        {
            set { this.readingChange = value; }
        }
    }
}
