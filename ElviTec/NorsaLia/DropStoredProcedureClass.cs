/*
 * Drops SQL Server stored procedures in five groups (utilities, master, incident, training,
 * inspection) while reporting progress on a caller-supplied label and progress bar. RunUpdate
 * stores the bar, then calls each group method in turn. Each group method creates table helpers
 * one by one, hands every helper the same shared connection, runs it, and steps the bar once. The
 * SQLConnection property must be set before RunUpdate, because the group methods copy the field
 * into each helper when they create it. All work runs synchronously on the calling thread.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec;
using ElviTec.NorsaLia.IncidentTables;
using ElviTec.NorsaLia.InspectionTables;
using ElviTec.NorsaLia.MasterTables;
using ElviTec.NorsaLia.TrainingTables;
using ElviTec.NorsaLia.Utilities;

namespace ElviTec.NorsaLia   
{    
    public class DropStoredProcedureClass
    {
		/// <summary>
		/// Shared by every helper created below. It stays null until the SQLConnection setter runs,
		/// and nothing here checks it before handing it on.
		/// </summary>
		SqlConnection			sqlConnection		= null;
		/// <summary>
		/// Assigned only inside RunUpdate and stepped by the private group methods, so those
		/// methods depend on RunUpdate having run first. They are private and called only from
		/// RunUpdate.
		/// </summary>
		ProgressBar				pbBar				= null;
		
		/// <summary>
		/// Set this before RunUpdate. Each group method reads the field at the moment it creates a
		/// helper, so a later change affects only helpers created afterwards.
		/// </summary>
		public SqlConnection SQLConnection
		{
			set
			{
                sqlConnection = value;
			}
			get
			{
				return sqlConnection;
			}
		}

        /// <summary>
        /// Returns true once the inspection group finishes. There is no catch, so an exception from
        /// any helper propagates at once. Later groups then never run, and the bar and label stay
        /// at the point reached.
        /// </summary>
        public bool RunUpdate(System.Windows.Forms.ProgressBar _pbBar, System.Windows.Forms.Label _label)
        {
			pbBar = _pbBar;
            // Resets the bar to 0 with step 1, so each PerformStep in the group methods advances
            // it by exactly one unit toward the fixed Maximum.
            pbBar.Minimum = 0;
            pbBar.Maximum = 113;
            pbBar.Step = 1;
            pbBar.Value = 0;
			// Refresh forces an immediate repaint. The calls below block this thread, so without
			// it the bar would not redraw until RunUpdate returns.
			pbBar.Refresh();
			
			// Each label is set and repainted before its group starts, so the text names the group
			// in progress rather than the one just finished.
			_label.Text = "Dropping Stored Procedures - Utilities....";_label.Refresh();
            this.Utilities();
			_label.Text = "Dropping Stored Procedures - Master Tables....";_label.Refresh();
			this.MasterTables();
			_label.Text = "Dropping Stored Procedures - Incident Tables....";_label.Refresh();
            this.IncidentTables();
			_label.Text = "Dropping Stored Procedures - Training Tables....";_label.Refresh();
			this.TrainingTables();
			_label.Text = "Dropping Stored Procedures - Inspection Tables....";_label.Refresh();
			this.InspectionTables();
			
			return true;
			
    	}

        /// <summary>
        /// Every block follows one pattern: create the helper, give it the shared connection, run
        /// it, clear the local, and step the bar. The step comes after RunUpdate returns, so a
        /// helper that throws never gets its step counted.
        /// </summary>
        private bool IncidentTables()
        {
            IncidentMasterTable incidentMasterTable = new IncidentMasterTable();
            incidentMasterTable.SQLConnection = sqlConnection;
            incidentMasterTable.RunUpdate();
            // Clearing the local only drops this method's reference; no Dispose is called on the
            // helper.
            incidentMasterTable = null;
            pbBar.PerformStep();

            InjuredEmployeeTable injuredEmployeeTable = new InjuredEmployeeTable();
            injuredEmployeeTable.SQLConnection = sqlConnection;
            injuredEmployeeTable.RunUpdate();
            injuredEmployeeTable = null;
            pbBar.PerformStep();

            IncidentPDFTable incidentPDFTable = new IncidentPDFTable();
            incidentPDFTable.SQLConnection = sqlConnection;
            incidentPDFTable.RunUpdate();
            incidentPDFTable = null;
            pbBar.PerformStep();

            IncidentPictureTable incidentPictureTable = new IncidentPictureTable();
            incidentPictureTable.SQLConnection = sqlConnection;
            incidentPictureTable.RunUpdate();
            incidentPictureTable = null;
            pbBar.PerformStep();

            InvestigationTeamTable investigationTable1 = new InvestigationTeamTable();
            investigationTable1.SQLConnection = sqlConnection;
            investigationTable1.RunUpdate();
            investigationTable1 = null;
            pbBar.PerformStep();

            WitnessStatementTable witnessTable1 = new WitnessStatementTable();
            witnessTable1.SQLConnection = sqlConnection;
            witnessTable1.RunUpdate();
            witnessTable1 = null;
            pbBar.PerformStep();

            IncidentRecommendationTable incidentRecommendationTable = new IncidentRecommendationTable();
            incidentRecommendationTable.SQLConnection = sqlConnection;
            incidentRecommendationTable.RunUpdate();
            incidentRecommendationTable = null;
            pbBar.PerformStep();

            return true;
        }

		/// <summary>
		/// Four helpers run in the same create, connect, run and step pattern, raising the bar by
		/// four units.
		/// </summary>
		private bool TrainingTables()
		{
			TrainingScheduleTable trainingScheduleTable = new TrainingScheduleTable();
			trainingScheduleTable.SQLConnection = sqlConnection;
			trainingScheduleTable.RunUpdate();
			trainingScheduleTable = null;
            pbBar.PerformStep();

			TrainingPDFTable trainingPDFTable = new TrainingPDFTable();
			trainingPDFTable.SQLConnection = sqlConnection;
			trainingPDFTable.RunUpdate();
			trainingPDFTable = null;
            pbBar.PerformStep();

			TrainingEmployeeTable trainingEmployeeTable = new TrainingEmployeeTable();
			trainingEmployeeTable.SQLConnection = sqlConnection;
			trainingEmployeeTable.RunUpdate();
			trainingEmployeeTable = null;
            pbBar.PerformStep();
			
			TrainingHistoryTable trainingHistoryTable= new TrainingHistoryTable();
			trainingHistoryTable.SQLConnection = sqlConnection;
			trainingHistoryTable.RunUpdate();
			trainingHistoryTable = null;
            pbBar.PerformStep();

            return true;
		}

		/// <summary>
		/// Two schedule-level helpers run first. Then the five Active helpers and the five Posted
		/// ones follow in the same order (main, checklist, PDF, picture, recommendation), for
		/// twelve steps in all.
		/// </summary>
		private bool InspectionTables()
		{
			InspectionScheduleTable inspectionScheduleTable = new InspectionScheduleTable();
			inspectionScheduleTable.SQLConnection = sqlConnection;
			inspectionScheduleTable.RunUpdate();
			inspectionScheduleTable = null;
            pbBar.PerformStep();

			InspectionCheckListTable inspectionCheckListTable = new InspectionCheckListTable();
			inspectionCheckListTable.SQLConnection = sqlConnection;
			inspectionCheckListTable.RunUpdate();
			inspectionCheckListTable = null;
            pbBar.PerformStep();

			ActiveInspectionTable inspectionTable1 = new ActiveInspectionTable();
			inspectionTable1.SQLConnection = sqlConnection;
			inspectionTable1.RunUpdate();
			inspectionTable1 = null;
            pbBar.PerformStep();

			ActiveInspectionCheckListTable checklistTable1 = new ActiveInspectionCheckListTable();
			checklistTable1.SQLConnection = sqlConnection;
			checklistTable1.RunUpdate();
			checklistTable1 = null;
            pbBar.PerformStep();

			ActiveInspectionPDFTable itPDFTable1 = new ActiveInspectionPDFTable();
			itPDFTable1.SQLConnection = sqlConnection;
			itPDFTable1.RunUpdate();
			itPDFTable1 = null;
            pbBar.PerformStep();

			ActiveInspectionPictureTable ipic1 = new ActiveInspectionPictureTable();
			ipic1.SQLConnection = sqlConnection;
			ipic1.RunUpdate();
			ipic1 = null;
            pbBar.PerformStep();

			ActiveInspectionRecommendationTable irecc1 = new ActiveInspectionRecommendationTable();
			irecc1.SQLConnection = sqlConnection;
			irecc1.RunUpdate();
			irecc1 = null;
            pbBar.PerformStep();

			PostedInspectionTable inspectionTable2 = new PostedInspectionTable();
			inspectionTable2.SQLConnection = sqlConnection;
			inspectionTable2.RunUpdate();
			inspectionTable2 = null;
            pbBar.PerformStep();

			PostedInspectionCheckListTable checklistTable2 = new PostedInspectionCheckListTable();
			checklistTable2.SQLConnection = sqlConnection;
			checklistTable2.RunUpdate();
			checklistTable2 = null;
            pbBar.PerformStep();

			PostedInspectionPDFTable itPDFTable2 = new PostedInspectionPDFTable();
			itPDFTable2.SQLConnection = sqlConnection;
			itPDFTable2.RunUpdate();
			itPDFTable2 = null;
            pbBar.PerformStep();

			PostedInspectionPictureTable ipic2 = new PostedInspectionPictureTable();
			ipic2.SQLConnection = sqlConnection;
			ipic2.RunUpdate();
			ipic2 = null;
            pbBar.PerformStep();

			PostedInspectionRecommendationTable irecc2 = new PostedInspectionRecommendationTable();
			irecc2.SQLConnection = sqlConnection;
			irecc2.RunUpdate();
			irecc2 = null;
            pbBar.PerformStep();

			return true;
		}

		private bool MasterTables()
		{
            // One BasicTables instance serves two roots. The connection is set once and only
            // RootName changes between runs, so RootName must be assigned before each RunUpdate.
            // Each run counts as its own step.
            BasicTables table1 = new BasicTables();
			table1.SQLConnection = sqlConnection;
			table1.RootName = "Department";
			table1.RunUpdate();
            pbBar.PerformStep();

			// Same instance as above; the connection assigned earlier still applies, and only the
			// root name differs for this second run.
			table1.RootName = "JobTitle";
			table1.RunUpdate();
            pbBar.PerformStep();

			table1= null;

			EmployeeMasterTable table2 = new EmployeeMasterTable();
			table2.SQLConnection = sqlConnection;
			table2.RunUpdate();
			table2 = null;
            pbBar.PerformStep();

			TrainingClassCodeTable table3 = new TrainingClassCodeTable();
			table3.SQLConnection = sqlConnection;
			table3.RunUpdate();
			table3 = null;
            pbBar.PerformStep();

			LocationCodeTable table4 = new LocationCodeTable();
			table4.SQLConnection = sqlConnection;
			table4.RunUpdate();
			table4 = null;
            pbBar.PerformStep();

			InjuryClassTable table5 = new InjuryClassTable();
			table5.SQLConnection = sqlConnection;
			table5.RunUpdate();
			table5 = null;
            pbBar.PerformStep();

			IllnessTypeTable table6 = new IllnessTypeTable();
			table6.SQLConnection = sqlConnection;
			table6.RunUpdate();
			table6 = null;
            pbBar.PerformStep();

			InsuranceCompanyTable table7 = new InsuranceCompanyTable();
			table7.SQLConnection = sqlConnection;
			table7.RunUpdate();
			table7 = null;
            pbBar.PerformStep();

            return true;
		}

		/// <summary>
		/// Runs first in RunUpdate. Seven helpers run here, from SpecialCommands through
		/// PurgeTableCommands, each stepping the bar once after it completes.
		/// </summary>
		private bool Utilities()
		{
            SpecialCommands t0 = new SpecialCommands();
            t0.SQLConnection = sqlConnection;
            t0.RunUpdate();
            t0 = null;
            pbBar.PerformStep();

			SystemControlTable u0 = new SystemControlTable();
			u0.SQLConnection = sqlConnection;
			u0.RunUpdate();
			u0 = null;
            pbBar.PerformStep();

			SecurityGroupTable u1 = new SecurityGroupTable();
			u1.SQLConnection = sqlConnection;
			u1.RunUpdate();
			u1 = null;
            pbBar.PerformStep();

			SecurityPermissionTable u2 = new SecurityPermissionTable();
			u2.SQLConnection = sqlConnection;
			u2.RunUpdate();
			u2 = null;
            pbBar.PerformStep();

			SecurityUserTable u3 = new SecurityUserTable();
			u3.SQLConnection = sqlConnection;
            u3.RunUpdate();
			u3 = null;
            pbBar.PerformStep();
            
            DatabaseMaintenance u4 = new DatabaseMaintenance();
            u4.SQLConnection = sqlConnection;
            u4.RunUpdate();
            u4 = null;
            pbBar.PerformStep();

            PurgeTableCommands t1 = new PurgeTableCommands();
            t1.SQLConnection = sqlConnection;
            t1.RunUpdate();
            t1 = null;
            pbBar.PerformStep();
            
			return true;
		}
    }
}
