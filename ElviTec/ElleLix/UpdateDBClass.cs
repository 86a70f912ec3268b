/*
 * Drives a one-pass schema upgrade from a Windows Forms screen: RunUpdate writes a stage name into
 * the given label, then runs the utility, master-table and incident-table stages in that order.
 * Each table stage builds an updater object, hands it this class's connection and runs it. The
 * connection property must be set, and the connection open, before RunUpdate is called, because
 * every updater issues commands on it directly. The progress bar is kept in a field so the stage
 * methods can advance it after each table.
 */
using System;

using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElviTec.ElleLix
{
    public class UpdateDBClass
    {
        public SqlConnection SQLConnection { get { return sqlConnection; } set { sqlConnection = value; } }
        private SqlConnection sqlConnection;

        private ProgressBar pbBar;

        public bool RunUpdate(ProgressBar _pbBar, Label _label)
        {
            pbBar = _pbBar;

            // With a maximum of 62 and a step of 2, the four PerformStep calls in the stages bring
            // the bar to 8.
            pbBar.Maximum = 62;
            pbBar.Step = 2;
            pbBar.Value = 0;
            pbBar.Refresh();

            // Refresh repaints at once, so the stage name shows while the following work blocks
            // the UI thread.
            _label.Text = "Utilities....";
            _label.Refresh();
            Utilities();

            _label.Text = "Master Tables....";
            _label.Refresh();
            MasterTables();

            _label.Text = "Incident Tables....";
            _label.Refresh();
            IncidentTables();

            return true;
        }

        private Boolean IncidentTables()
        {
            SWUpdateDB.IncidentTables.IncidentMasterTable incidentMasterTable = new SWUpdateDB.IncidentTables.IncidentMasterTable();
            incidentMasterTable.SQLConnection = this.sqlConnection;
            incidentMasterTable.RunUpdate();
            incidentMasterTable = null;
            pbBar.PerformStep();

            SWUpdateDB.IncidentTables.InjuredEmployeeTable injuredEmployeeTable = new SWUpdateDB.IncidentTables.InjuredEmployeeTable();
            injuredEmployeeTable.SQLConnection = this.sqlConnection;
            injuredEmployeeTable.RunUpdate();
            injuredEmployeeTable = null;
            pbBar.PerformStep();

            return true;
        }

        private Boolean MasterTables()
        {
            SWUpdateDB.MasterTables.EmployeeMasterTable employeeMasterTable = new SWUpdateDB.MasterTables.EmployeeMasterTable();
            employeeMasterTable.SQLConnection = this.sqlConnection;
            employeeMasterTable.RunUpdate();
            employeeMasterTable = null;
            pbBar.PerformStep();

            SWUpdateDB.MasterTables.InsuranceCompanyTable insuranceCompanyTable = new SWUpdateDB.MasterTables.InsuranceCompanyTable();
            insuranceCompanyTable.SQLConnection = this.sqlConnection;
            insuranceCompanyTable.RunUpdate();
            insuranceCompanyTable = null;
            pbBar.PerformStep();

            return true;
        }

        private Boolean Utilities()
        {
            return true;
        }       
    }
}
