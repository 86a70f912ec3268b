/*
 * Runs a fixed sequence of table objects that create stored procedures over one shared
 * SqlConnection, and reports progress on a ProgressBar and Label supplied by the caller. RunUpdate
 * is the only public entry point. It sets up the bar, then calls five private group methods in
 * turn, updating the label text before each one. Each group method builds one table object at a
 * time, gives it the SQLConnection value, calls its RunUpdate, clears the local reference and
 * advances the bar by one. The connection must be assigned before RunUpdate is called, and the
 * group methods depend on the pbBar field that RunUpdate sets.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElviTec.ValroRia
{
	/// <summary>
	/// Creates the stored procedures for all of the application tables.
	/// </summary>
    public class CreateStoredProcedureClass : object
	{
		// this program will create the stored procedures that are
		// needed to run some of the queries in the PririRix application.
		private SqlConnection sqlConnection;
		
        /// <summary>
        /// Holds the connection that every table object in this class receives. It is passed along
        /// as stored, so it must be assigned before RunUpdate, and the same connection serves every
        /// group.
        /// </summary>
        public SqlConnection SQLConnection
		{
			get { return sqlConnection;		}
			set { sqlConnection = value;	}
		}// end of public SQLConnection

        /// <summary>
        /// Progress bar handed in by the most recent RunUpdate call. The private group methods step
        /// it directly, so running any of them before RunUpdate has assigned it would dereference
        /// null.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbBar;

        /// <summary>
        /// Resets the bar, then runs the Utilities, MasterTables, IncidentTables, TrainingTables
        /// and InspectionTables groups in that order, showing a label message before each. It
        /// returns true once all five have run, and the group results are not checked. An exception
        /// from any table object leaves this method early, so later groups are skipped and the bar
        /// and label stay where they stopped.
        /// </summary>
        public bool RunUpdate(System.Windows.Forms.ProgressBar _pbBar, System.Windows.Forms.Label _label)
		{
			// set the local progress bar variable
			pbBar = _pbBar;
			// set the progress bar 
			pbBar.Minimum = 0;
            // The scale is fixed at 103. With Step at 1, each PerformStep in the group methods
            // moves the bar one unit, so after 10 finished table objects Value is 10 of 103.
            pbBar.Maximum = 103;
			// A Step of 1 makes PerformStep add exactly one unit, so the bar position equals the
			// number of table runs completed in this call.
			pbBar.Step = 1;
			// Starting at zero means a second RunUpdate call on the same instance begins with an
			// empty bar instead of adding to the previous run's value.
			pbBar.Value = 0;
			// Refresh repaints the bar immediately. The whole update runs synchronously on the
			// caller's thread, so without explicit repaints the control would not redraw until
			// RunUpdate returns.
			pbBar.Refresh();

			// create all of the table stored procedures.
            _label.Text = "Creating Stored Procedures - Utilities....";
            // Each label change is followed by Refresh for the same reason, so the message is
            // visible while the group it names is still running.
            _label.Refresh();
            // Utilities runs first. Because the label names each group before that group starts, a
            // failure leaves the label showing the group that was running.
            Utilities();
            _label.Text = "Creating Stored Procedures - Master Tables....";
            _label.Refresh();
            MasterTables();
            _label.Text = "Creating Stored Procedures - Incident Tables....";
            _label.Refresh();
            IncidentTables();
            _label.Text = "Creating Stored Procedures - Training Tables....";
            _label.Refresh();
            TrainingTables();
            _label.Text = "Creating Stored Procedures - Inspection Tables....";
            _label.Refresh();
            InspectionTables();
			// Always true; this value does not reflect whether any stored procedure was created.
			return true;
		}// end of public RunUpdate

        /// <summary>
        /// Incident group: seven table objects, each run to completion before the next is created,
        /// and each followed by one bar step.
        /// </summary>
        private bool IncidentTables()
        {
            // incident master table commands
            ElviTec.ValroRia.IncidentTables.IncidentMasterTable incidentMasterTable = new IncidentTables.IncidentMasterTable();
            // Every table object gets the same connection instance from this class, and no
            // connection is opened or closed here.
            incidentMasterTable.SQLConnection = sqlConnection;
            // The object's RunUpdate result is discarded, as in every group method.
            incidentMasterTable.RunUpdate();
            // Only the local reference is cleared; nothing is disposed here.
            incidentMasterTable = null;
            // One step per table object, taken after its RunUpdate returns, so the bar reflects
            // completed work only.
            pbBar.PerformStep();

            // injury employee table commands
            ElviTec.ValroRia.IncidentTables.InjuredEmployeeTable injuredEmployeeTable = new IncidentTables.InjuredEmployeeTable();
            injuredEmployeeTable.SQLConnection = sqlConnection;
            injuredEmployeeTable.RunUpdate();
            injuredEmployeeTable = null;
            pbBar.PerformStep();

            // incident attachment PDF
            ElviTec.ValroRia.IncidentTables.IncidentPDFTable incidentPDFTable = new IncidentTables.IncidentPDFTable();
            incidentPDFTable.SQLConnection = sqlConnection;
            incidentPDFTable.RunUpdate();
            incidentPDFTable = null;
            pbBar.PerformStep();

            // incident attachement Picture
            ElviTec.ValroRia.IncidentTables.IncidentPictureTable incidentPictureTable = new IncidentTables.IncidentPictureTable();
            incidentPictureTable.SQLConnection = sqlConnection;
            incidentPictureTable.RunUpdate();
            incidentPictureTable = null;
            pbBar.PerformStep();

            // incident investigation team
            ElviTec.ValroRia.IncidentTables.InvestigationTeamTable investigationTeamTable = new IncidentTables.InvestigationTeamTable();
            investigationTeamTable.SQLConnection = sqlConnection;
            investigationTeamTable.RunUpdate();
            investigationTeamTable = null;
            pbBar.PerformStep();

            // incident witness statements
            ElviTec.ValroRia.IncidentTables.WitnessStatementTable witnessStatementTable = new IncidentTables.WitnessStatementTable();
            witnessStatementTable.SQLConnection = sqlConnection;
            witnessStatementTable.RunUpdate();
            witnessStatementTable = null;
            pbBar.PerformStep();

            // incident recommendations
            ElviTec.ValroRia.IncidentTables.IncidentRecommendationTable incidentRecommendationTable = new IncidentTables.IncidentRecommendationTable();
            incidentRecommendationTable.SQLConnection = sqlConnection;
            incidentRecommendationTable.RunUpdate();
            incidentRecommendationTable = null;
            pbBar.PerformStep();
            // Returns true without checking the table objects' results, and RunUpdate ignores this
            // value as well.
            return true;
        }// end private IncidentTables

        /// <summary>
        /// Training group: four table objects, run one after another with one bar step each.
        /// </summary>
        private bool TrainingTables()
        {
            // training schedule header commands
            ElviTec.ValroRia.TrainingTables.TrainingScheduleTable trainingScheduleTable = new TrainingTables.TrainingScheduleTable();
            trainingScheduleTable.SQLConnection = sqlConnection;
            trainingScheduleTable.RunUpdate();
            trainingScheduleTable = null;
            pbBar.PerformStep();

            // training attachment PDF commands
            ElviTec.ValroRia.TrainingTables.TrainingPDFTable trainingPDFTable = new TrainingTables.TrainingPDFTable();
            trainingPDFTable.SQLConnection = sqlConnection;
            trainingPDFTable.RunUpdate();
            trainingPDFTable = null;
            pbBar.PerformStep();

            // training employee results
            ElviTec.ValroRia.TrainingTables.TrainingEmployeeTable trainingEmployeeTable = new TrainingTables.TrainingEmployeeTable();
            trainingEmployeeTable.SQLConnection = sqlConnection;
            trainingEmployeeTable.RunUpdate();
            trainingEmployeeTable = null;
            pbBar.PerformStep();

            // Training History table
            ElviTec.ValroRia.TrainingTables.TrainingHistoryTable trainingHistoryTable = new TrainingTables.TrainingHistoryTable();
            trainingHistoryTable.SQLConnection = sqlConnection;
            trainingHistoryTable.RunUpdate();
            trainingHistoryTable = null;
            pbBar.PerformStep();

            return true;
        }// end private TrainingTables

        /// <summary>
        /// Inspection group: twelve table objects, run one after another in the order below, each
        /// followed by one bar step. It is the last group RunUpdate calls.
        /// </summary>
        private bool InspectionTables()
        {
            // Pending inspection Schedule
            ElviTec.ValroRia.InspectionTables.InspectionScheduleTable inspectionScheduleTable = new InspectionTables.InspectionScheduleTable();
            inspectionScheduleTable.SQLConnection = sqlConnection;
            inspectionScheduleTable.RunUpdate();
            inspectionScheduleTable = null;
            pbBar.PerformStep();

            // Pending inspection checklist
            ElviTec.ValroRia.InspectionTables.InspectionCheckListTable inspectionCheckListTable = new InspectionTables.InspectionCheckListTable();
            inspectionCheckListTable.SQLConnection = sqlConnection;
            inspectionCheckListTable.RunUpdate();
            inspectionCheckListTable = null;
            pbBar.PerformStep();

            // Active inspection header
            ElviTec.ValroRia.InspectionTables.ActiveInspectionTable activeInspectionTable = new InspectionTables.ActiveInspectionTable();
            activeInspectionTable.SQLConnection = sqlConnection;
            activeInspectionTable.RunUpdate();
            activeInspectionTable = null;
            pbBar.PerformStep();

            // Active inspection checklist
            ElviTec.ValroRia.InspectionTables.ActiveInspectionCheckListTable activeInspectionCheckListTable = new InspectionTables.ActiveInspectionCheckListTable();
            activeInspectionCheckListTable.SQLConnection = sqlConnection;
            activeInspectionCheckListTable.RunUpdate();
            activeInspectionCheckListTable = null;
            pbBar.PerformStep();

            // Active inspection attachment PDF
            ElviTec.ValroRia.InspectionTables.ActiveInspectionPDFTable activeInspectionPDFTable = new InspectionTables.ActiveInspectionPDFTable();
            activeInspectionPDFTable.SQLConnection = sqlConnection;
            activeInspectionPDFTable.RunUpdate();
            activeInspectionPDFTable = null;
            pbBar.PerformStep();

            // Active inspection attachment picture
            ElviTec.ValroRia.InspectionTables.ActiveInspectionPictureTable activeInspectionPictureTable = new InspectionTables.ActiveInspectionPictureTable();
            activeInspectionPictureTable.SQLConnection = sqlConnection;
            activeInspectionPictureTable.RunUpdate();
            activeInspectionPictureTable = null;
            pbBar.PerformStep();

            // Active inspection Recommendation
            ElviTec.ValroRia.InspectionTables.ActiveInspectionRecommendationTable activeInspectionRecommendationTable = new InspectionTables.ActiveInspectionRecommendationTable();
            activeInspectionRecommendationTable.SQLConnection = sqlConnection;
            activeInspectionRecommendationTable.RunUpdate();
            activeInspectionRecommendationTable = null;
            pbBar.PerformStep();

            // Posted inspection header
            ElviTec.ValroRia.InspectionTables.PostedInspectionTable postedInspectionTable = new InspectionTables.PostedInspectionTable();
            postedInspectionTable.SQLConnection = sqlConnection;
            postedInspectionTable.RunUpdate();
            postedInspectionTable = null;
            pbBar.PerformStep();

            // Posted inspection checklist
            ElviTec.ValroRia.InspectionTables.PostedInspectionCheckListTable postedInspectionCheckListTable = new InspectionTables.PostedInspectionCheckListTable();
            postedInspectionCheckListTable.SQLConnection = sqlConnection;
            postedInspectionCheckListTable.RunUpdate();
            postedInspectionCheckListTable = null;
            pbBar.PerformStep();

            // Posted inspection attachment PDF
            ElviTec.ValroRia.InspectionTables.PostedInspectionPDFTable postedInspectionPDFTable = new InspectionTables.PostedInspectionPDFTable();
            postedInspectionPDFTable.SQLConnection = sqlConnection;
            postedInspectionPDFTable.RunUpdate();
            postedInspectionPDFTable = null;
            pbBar.PerformStep();

            // Posted inspection attachment picture
            ElviTec.ValroRia.InspectionTables.PostedInspectionPictureTable postedInspectionPictureTable = new InspectionTables.PostedInspectionPictureTable();
            postedInspectionPictureTable.SQLConnection = sqlConnection;
            postedInspectionPictureTable.RunUpdate();
            postedInspectionPictureTable = null;
            pbBar.PerformStep();

            // Posted inspection Recommendation
            ElviTec.ValroRia.InspectionTables.PostedInspectionRecommendationTable postedInspectionRecommendationTable = new InspectionTables.PostedInspectionRecommendationTable();
            postedInspectionRecommendationTable.SQLConnection = sqlConnection;
            postedInspectionRecommendationTable.RunUpdate();
            postedInspectionRecommendationTable = null;
            pbBar.PerformStep();
            // Returns true after the twelfth step; this is the last work RunUpdate does before its
            // own return.
            return true;
        }// end private InspectionTables

        /// <summary>
        /// Master group: eight steps for seven table objects, because the BasicTables object is run
        /// twice under two root names.
        /// </summary>
        private bool MasterTables()
		{
			// update the department and job title tables
            ElviTec.ValroRia.MasterTables.BasicTables basicTables = new ElviTec.ValroRia.MasterTables.BasicTables();
            // The connection is set once here and not again before the second run below.
            basicTables.SQLConnection = this.sqlConnection;
            // RootName is the only property changed between the two runs of this object; for the
            // first run it is Department.
            basicTables.RootName = "Department";
            basicTables.RunUpdate();
            pbBar.PerformStep();

            // Same object, second run: only RootName changes, so the JobTitle run reuses the
            // connection assigned above and gets its own bar step.
            basicTables.RootName = "JobTitle";
            basicTables.RunUpdate();
            pbBar.PerformStep();
            // Cleared only after both runs, because the JobTitle run needs the same object.
            basicTables = null;

            // update the employee master table
            ElviTec.ValroRia.MasterTables.EmployeeMasterTable employeeMasterTable = new MasterTables.EmployeeMasterTable();
            // From here on each table object follows the single-run pattern used in the other
            // groups.
            employeeMasterTable.SQLConnection = sqlConnection;
            employeeMasterTable.RunUpdate();
            employeeMasterTable = null;
            pbBar.PerformStep();

            // update the Training Code Table
            ElviTec.ValroRia.MasterTables.TrainingClassCodeTable trainingClassCodeTable = new MasterTables.TrainingClassCodeTable();
            trainingClassCodeTable.SQLConnection = sqlConnection;
            trainingClassCodeTable.RunUpdate();
            trainingClassCodeTable = null;
            pbBar.PerformStep();

            // update the Location Code Table
            ElviTec.ValroRia.MasterTables.LocationCodeTable locationCodeTable = new MasterTables.LocationCodeTable();
            locationCodeTable.SQLConnection = sqlConnection;
            locationCodeTable.RunUpdate();
            locationCodeTable = null;
            pbBar.PerformStep();

            // update the Injury Class Code Table
            ElviTec.ValroRia.MasterTables.InjuryClassCodeTable injuryClassCodeTable = new MasterTables.InjuryClassCodeTable();
            injuryClassCodeTable.SQLConnection = sqlConnection;
            injuryClassCodeTable.RunUpdate();
            injuryClassCodeTable = null;
            pbBar.PerformStep();

            // update the Illness Type Code Table
            ElviTec.ValroRia.MasterTables.IllnessTypeCodeTable illnessTypeCodeTable = new MasterTables.IllnessTypeCodeTable();
            illnessTypeCodeTable.SQLConnection = sqlConnection;
            illnessTypeCodeTable.RunUpdate();
            illnessTypeCodeTable = null;
            pbBar.PerformStep();

            // update the Insurance Company Table
            ElviTec.ValroRia.MasterTables.InsuranceCompanyTable insuranceCompanyTable = new MasterTables.InsuranceCompanyTable();
            insuranceCompanyTable.SQLConnection = sqlConnection;
            insuranceCompanyTable.RunUpdate();
            insuranceCompanyTable = null;
            pbBar.PerformStep();

			// Returns true after eight steps, two of them from BasicTables.
			return true;
		}// end private MasterTables

        /// <summary>
        /// Utilities group, run first by RunUpdate: seven table objects, each given the shared
        /// connection, run, released and followed by one bar step.
        /// </summary>
        private bool Utilities()
        {

            //// add the default and special SQL commands
            ElviTec.ValroRia.Utilities.SpecialCommands specialCommands = new Utilities.SpecialCommands();
            // Because Utilities runs before the master tables, these table objects are the first
            // to use the connection in each RunUpdate call.
            specialCommands.SQLConnection = sqlConnection;
            specialCommands.RunUpdate();
            specialCommands = null;
            pbBar.PerformStep();

            // create the system control table
            ElviTec.ValroRia.Utilities.SystemControlTable systemControlTable = new Utilities.SystemControlTable();
            systemControlTable.SQLConnection = sqlConnection;
            systemControlTable.RunUpdate();
            systemControlTable = null;
            pbBar.PerformStep();

            // create the security group table
            ElviTec.ValroRia.Utilities.SecurityGroupTable securityGroupTable = new Utilities.SecurityGroupTable();
            securityGroupTable.SQLConnection = sqlConnection;
            securityGroupTable.RunUpdate();
            securityGroupTable = null;
            pbBar.PerformStep();

            // create the security permission table
            ElviTec.ValroRia.Utilities.SecurityPermissionTable sec = new Utilities.SecurityPermissionTable();
            // sec and secUT follow the same pattern as the other table objects despite their
            // shorter names.
            sec.SQLConnection = sqlConnection;
            sec.RunUpdate();
            sec = null;
            pbBar.PerformStep();

            // create the security user table
            ElviTec.ValroRia.Utilities.SecurityUserTable secUT = new Utilities.SecurityUserTable();
            secUT.SQLConnection = sqlConnection;
            secUT.RunUpdate();
            secUT = null;
            pbBar.PerformStep();

            // create the database Maintenance Table
            ElviTec.ValroRia.Utilities.DatabaseMaintenance databaseMaintenance = new Utilities.DatabaseMaintenance();
            databaseMaintenance.SQLConnection = sqlConnection;
            databaseMaintenance.RunUpdate();
            databaseMaintenance = null;
            pbBar.PerformStep();

            // create the Purge stored procedure commands
            ElviTec.ValroRia.Utilities.PurgeTableCommands purgeTableCommands = new Utilities.PurgeTableCommands();
            purgeTableCommands.SQLConnection = sqlConnection;
            purgeTableCommands.RunUpdate();
            purgeTableCommands = null;
            pbBar.PerformStep();
            // Like every group method, returns true whatever the table objects did.
            return true;
        }// end private Utilities

    }// end of public class CreateStoredProcedureClass

}
