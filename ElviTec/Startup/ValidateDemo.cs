using System;
using ElviTec.Core.Shared;
using System.Data.SqlClient;

namespace ElviTec.Startup
{
    /// <summary>
    /// Decides whether a demo database may still be used by checking its date stamp and the row
    /// counts of several tables through one shared SqlCommand, then runs UpdateDemo when every
    /// check passes.
    /// </summary>
    class ValidateDemo
    {
        /// <summary>
        /// Created in IsDemoValid and reused by every private check, each of which overwrites
        /// CommandText, so the private methods can only run after IsDemoValid has set it up.
        /// </summary>
        SqlCommand sqlCmd;
        private ConnectionObject pririRixConnection;

        /// <summary>
        /// Must be set before IsDemoValid is called; its connection and transaction are attached to
        /// the command, so every read and update here runs inside that transaction.
        /// </summary>
        public ConnectionObject PririRixConnection
        {
            get { return pririRixConnection; }
            set { pririRixConnection = value; }
        }

        #region "Public Methods"

        /// <summary>
        /// Returns false at the first failing check, so later checks and the update do not run;
        /// returns true only when all checks pass, after RunUpdate has run on the same connection.
        /// </summary>
        public bool IsDemoValid()
        {
            sqlCmd = new SqlCommand();
            sqlCmd.Connection = PririRixConnection.sqlConnection;
            sqlCmd.Transaction = PririRixConnection.SqlTransaction;
            sqlCmd.CommandType = System.Data.CommandType.Text;

            // Runs before any check, so the software key is blanked even when validation then
            // fails.
            ClearSoftwareKey();
            
            bool retVal = CheckDBDate();
            if (retVal == false)
                return false;

            retVal = EmployeeCount();
            if (retVal == false)
                return false;

            retVal = TrainingScheduleCount();
            if (retVal == false)
                return false;

            retVal = TrainingHistoryCount();
            if (retVal == false)
                return false;

            retVal = InspectionCount();
            if (retVal == false)
                return false;

            retVal = PostedInspectionCount();
            if (retVal == false)
                return false;

            retVal = IncidentMasterCount();
            if (retVal == false)
                return false;

            UpdateDemo update = new UpdateDemo();
            update.PririRixConnection = PririRixConnection;
            update.RunUpdate();

            return true;
        }

        #endregion

        #region "Private Methods"

        private void ClearSoftwareKey()
        {
            sqlCmd.CommandText = "Update SystemControlTable Set SoftwareKey = '';";
            sqlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Accepts a stored date that is later than 45 days before now. Example: stamped 30 days
        /// ago, Now minus 45 days is earlier, so true; stamped 50 days ago, the check returns
        /// false.
        /// </summary>
        private bool CheckDBDate()
        {
            sqlCmd.CommandText = "Select Top 1 DBDate From SystemControlTable;";
            object dbDate = sqlCmd.ExecuteScalar();
            DateTime resultDate;
            // A database null converts to an empty string, which fails to parse, so the check
            // returns false.
            bool success = DateTime.TryParse(dbDate.ToString(), out resultDate);
            if (success == true)
            {
                // Only this exact stored value resets DBDate, LastBackupDate and LastCompactDate
                // to the server's current time and passes.
                if (resultDate.CompareTo(Convert.ToDateTime("1979-12-30 3:00:00 AM")) == 0)
                {
                    sqlCmd.CommandText = "Update SystemControlTable Set DBDate = GetDate(),  LastBackupDate = GetDate(), LastCompactDate = GetDate();";
                    sqlCmd.ExecuteNonQuery();
                    return true;
                }
                else
                {
                    if (DateTime.Now.AddDays(-45) < resultDate)
                    {
                        return true;
                    }
                    else
                    {
                        // Storing 1900-01-01 makes later calls fail too, since that date is
                        // neither the reset value nor within the last 45 days.
                        sqlCmd.CommandText = "Update SystemControlTable Set DBDate = '1900-01-01';";
                        sqlCmd.ExecuteNonQuery();
                        return false;
                    }
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Passes while fewer than 40 rows have a non-null EmployeeID: 39 passes, 40 fails. The
        /// other count checks follow the same pattern with their own limits.
        /// </summary>
        private bool EmployeeCount()
        {
            sqlCmd.CommandText = "Select Count(EmployeeID) From EmployeeMasterTable;";
            object dbDate = sqlCmd.ExecuteScalar();
            int resultDate;
            // If the scalar does not parse, resultDate stays 0, which is under the limit, so the
            // check passes.
            int.TryParse(dbDate.ToString(), out resultDate);
            if (resultDate < 40)
            {
                return true;
            }
            else
                return false;
        }

        private bool TrainingScheduleCount()
        {
            sqlCmd.CommandText = "Select Count(TrainingScheduleID) From TrainingScheduleTable;";
            object dbDate = sqlCmd.ExecuteScalar();
            int resultDate;
            int.TryParse(dbDate.ToString(), out resultDate);
            // Limit 10: up to 9 training schedules pass.
            if (resultDate < 10)
            {
                return true;
            }
            else
                return false;
        }

        private bool TrainingHistoryCount()
        {
            sqlCmd.CommandText = "Select Count(TrainingHistoryID) From TrainingHistoryTable;";
            object dbDate = sqlCmd.ExecuteScalar();
            int resultDate;
            int.TryParse(dbDate.ToString(), out resultDate);
            // Limit 20: up to 19 training history rows pass.
            if (resultDate < 20)
            {
                return true;
            }
            else
                return false;
        }

        private bool InspectionCount()
        {
            sqlCmd.CommandText = "Select Count(InspectionScheduleID) From InspectionScheduleTable;";
            object dbDate = sqlCmd.ExecuteScalar();
            int resultDate;
            int.TryParse(dbDate.ToString(), out resultDate);
            // Limit 10: up to 9 inspection schedules pass.
            if (resultDate < 10)
            {
                return true;
            }
            else
                return false;
        }

        private bool PostedInspectionCount()
        {
            sqlCmd.CommandText = "Select Count(PostedInspectionID) From PostedInspectionTable";
            object dbDate = sqlCmd.ExecuteScalar();
            int resultDate;
            int.TryParse(dbDate.ToString(), out resultDate);
            // Limit 10: up to 9 posted inspections pass.
            if (resultDate < 10)
            {
                return true;
            }
            else
                return false;
        }

        private bool IncidentMasterCount()
        {
            sqlCmd.CommandText = "Select Count(IncidentMasterID) From IncidentMasterTable";
            object dbDate = sqlCmd.ExecuteScalar();
            int resultDate;
            int.TryParse(dbDate.ToString(), out resultDate);
            // Limit 5: at most 4 incidents pass.
            if (resultDate < 5)
            {
                return true;
            }
            else
                return false;
        }
        #endregion
    }
}
