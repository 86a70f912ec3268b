using System;
using ElviTec.Core.Shared;

namespace ElviTec.Startup
{
    /// <summary>
    /// Runs the table updates of SWUpdateDB, the same steps and order as UpdateDBClass but without
    /// its progress bar. Each step checks the database before it alters it, so a database already
    /// in the updated shape is left as it is.
    /// </summary>
    class UpdateDemo
    {
        private ConnectionObject pririRixConnection;

        public ConnectionObject PririRixConnection
        {
            get { return pririRixConnection; }
            set { pririRixConnection = value; }
        }

        /// <summary>
        /// The steps build their own commands on the connection without a transaction, so no
        /// transaction may be open on it when this runs.
        /// </summary>
        public void RunUpdate()
        {
            // Master tables go first, as in UpdateDBClass, so the insurance-company table exists
            // before the incident columns that refer to insurance IDs are added.
            SWUpdateDB.MasterTables.EmployeeMasterTable employeeMasterTable = new SWUpdateDB.MasterTables.EmployeeMasterTable();
            employeeMasterTable.SQLConnection = PririRixConnection.sqlConnection;
            employeeMasterTable.RunUpdate();

            SWUpdateDB.MasterTables.InsuranceCompanyTable insuranceCompanyTable = new SWUpdateDB.MasterTables.InsuranceCompanyTable();
            insuranceCompanyTable.SQLConnection = PririRixConnection.sqlConnection;
            insuranceCompanyTable.RunUpdate();

            SWUpdateDB.IncidentTables.IncidentMasterTable incidentMasterTable = new SWUpdateDB.IncidentTables.IncidentMasterTable();
            incidentMasterTable.SQLConnection = PririRixConnection.sqlConnection;
            incidentMasterTable.RunUpdate();

            SWUpdateDB.IncidentTables.InjuredEmployeeTable injuredEmployeeTable = new SWUpdateDB.IncidentTables.InjuredEmployeeTable();
            injuredEmployeeTable.SQLConnection = PririRixConnection.sqlConnection;
            injuredEmployeeTable.RunUpdate();
        }
    }
}
