/*
 * Builds the application's database schema by running a fixed series of table builders against one
 * shared SqlConnection, while a WinForms progress bar and label report progress. RunUpdate sets up
 * the bar and then calls six stage methods in order: system control, master, incident, training,
 * inspection and utility tables. Each stage creates one builder object per table, hands it the
 * connection, calls its RunUpdate and advances the bar by one step. The stage order matters
 * because later tables add foreign keys to tables that earlier steps create.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElviTec.ElleLix
{
    public class CreateDBClass
    {
        /// <summary>
        /// Passed as-is to every table builder. Nothing in this class opens it, so it must already
        /// be open before RunUpdate, because SqlCommand.ExecuteNonQuery throws on a closed
        /// connection.
        /// </summary>
        private SqlConnection sqlConnection;
        /// <summary>
        /// Assigned only at the start of RunUpdate. The private stage methods call PerformStep on
        /// it, so they depend on RunUpdate having run first.
        /// </summary>
        private ProgressBar pbBar;
        public SqlConnection SQLConnection
        {
            get { return sqlConnection; }
            set { sqlConnection = value; }
        }

        /// <summary>
        /// Runs the stages in sequence and returns false as soon as one returns false. Every stage
        /// shown returns true, so in practice a SQL failure reaches the caller as an exception from
        /// ExecuteNonQuery. When that happens, the bar and label stay at the stage that failed.
        /// </summary>
        public bool RunUpdate(ProgressBar _pbBar, Label _label)
        {
            pbBar = _pbBar;
            // Maximum 120 with Step 2 gives room for 60 steps; the stages below perform 36, so the
            // bar stops at 72 out of 120.
            pbBar.Maximum = 120;
            pbBar.Step = 2;
            pbBar.Value = 0;
            // Refresh repaints the control immediately. The table work that follows runs
            // synchronously, so without it the new value or text might not appear until the whole
            // build returns.
            pbBar.Refresh();
            _label.Text = "System Control Table....";
            _label.Refresh();
            if (!SystemControlTable()) { return false; }
            _label.Text = "Master Tables....";
            _label.Refresh();
            // Later stages add foreign keys to tables such as EmployeeMasterTable,
            // LocationCodeTable, JobTitleCodeTable and TrainingClassCodeTable. An ALTER TABLE that
            // references a missing table fails, so this stage must stay ahead of the incident,
            // training and inspection stages.
            if (!MasterTables()) { return false; }
            _label.Text = "Inicident Tables....";
            _label.Refresh();
            if (!IncidentTables()) { return false; }
            _label.Text = "Training Schedule Tables....";
            _label.Refresh();
            if (!TrainingScheduleTables()) { return false; }
            _label.Text = "Inspection Tables....";
            _label.Refresh();
            if (!InspectionTables()) { return false; }
            _label.Text = "Utilities....";
            _label.Refresh();
            if (!Utilities()) { return false; }
            return true;
        }

        /// <summary>
        /// Runs eight steps. Each step creates a builder, gives it the connection and calls
        /// RunUpdate, which in CreateStandard raises CreateTable, then CreateConstraints, then
        /// InsertRow for whichever handlers the builder subscribed. The bar advances once after
        /// each builder.
        /// </summary>
        private bool MasterTables()
        {
            ElviTec.ElleLix.MasterTables.BasicTables tclBasicTables = new ElviTec.ElleLix.MasterTables.BasicTables();
            tclBasicTables.SQLConnection = this.sqlConnection;
            // One BasicTables instance is reused for two roots. RootName is reassigned between the
            // two RunUpdate calls, so it must be set before each call.
            tclBasicTables.RootName = "Department";
            tclBasicTables.RunUpdate();
            pbBar.PerformStep();
            tclBasicTables.RootName = "JobTitle";
            tclBasicTables.RunUpdate();
            pbBar.PerformStep();
            tclBasicTables = null;

            ElviTec.ElleLix.MasterTables.TrainingClassCodeTable tclTrainingClassCodeTable = new ElviTec.ElleLix.MasterTables.TrainingClassCodeTable();
            tclTrainingClassCodeTable.SQLConnection = this.sqlConnection;
            tclTrainingClassCodeTable.RunUpdate();
            tclTrainingClassCodeTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.MasterTables.LocationCodeTable tclLocationCodeTable = new ElviTec.ElleLix.MasterTables.LocationCodeTable();
            tclLocationCodeTable.SQLConnection = this.sqlConnection;
            tclLocationCodeTable.RunUpdate();
            tclLocationCodeTable = null;
            pbBar.PerformStep();


            ElviTec.ElleLix.MasterTables.EmployeeMasterTable tclEmployeeMasterTable = new ElviTec.ElleLix.MasterTables.EmployeeMasterTable();
            tclEmployeeMasterTable.SQLConnection = this.sqlConnection;
            tclEmployeeMasterTable.RunUpdate();
            tclEmployeeMasterTable = null;
            pbBar.PerformStep();


            ElviTec.ElleLix.MasterTables.InjuryClassCodeTable tclInjuryClassCodeTable = new ElviTec.ElleLix.MasterTables.InjuryClassCodeTable();
            tclInjuryClassCodeTable.SQLConnection = this.sqlConnection;
            tclInjuryClassCodeTable.RunUpdate();
            tclInjuryClassCodeTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.MasterTables.IllnessTypeCodeTable tclIllnessTypeCodeTable = new ElviTec.ElleLix.MasterTables.IllnessTypeCodeTable();
            tclIllnessTypeCodeTable.SQLConnection = this.sqlConnection;
            tclIllnessTypeCodeTable.RunUpdate();
            tclIllnessTypeCodeTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.MasterTables.InsuranceCompanyTable tclInsuranceCompanyTable = new ElviTec.ElleLix.MasterTables.InsuranceCompanyTable();
            tclInsuranceCompanyTable.SQLConnection = this.sqlConnection;
            tclInsuranceCompanyTable.RunUpdate();
            tclInsuranceCompanyTable = null;
            pbBar.PerformStep();

           return true;
        }
        /// <summary>
        /// Runs seven steps. WitnessStatementTable adds a foreign key to IncidentMasterTable, so
        /// the IncidentMasterTable step has to stay first in this stage.
        /// </summary>
        private bool IncidentTables()
        {

            ElviTec.ElleLix.IncidentTables.IncidentMasterTable tclIncidentMasterTable = new ElviTec.ElleLix.IncidentTables.IncidentMasterTable();
            tclIncidentMasterTable.SQLConnection = this.sqlConnection;
            tclIncidentMasterTable.RunUpdate();
            tclIncidentMasterTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.IncidentTables.InjuredEmployeeTable tclInjuryTable = new ElviTec.ElleLix.IncidentTables.InjuredEmployeeTable();
            tclInjuryTable.SQLConnection = this.sqlConnection;
            tclInjuryTable.RunUpdate();
            tclInjuryTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.IncidentTables.WitnessStatementTable tclWitnessStatementTable = new ElviTec.ElleLix.IncidentTables.WitnessStatementTable();
            tclWitnessStatementTable.SQLConnection = this.sqlConnection;
            tclWitnessStatementTable.RunUpdate();
            tclWitnessStatementTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.IncidentTables.InvestigationTeamTable tclInvestigationTeamTable = new ElviTec.ElleLix.IncidentTables.InvestigationTeamTable();
            tclInvestigationTeamTable.SQLConnection = this.sqlConnection;
            tclInvestigationTeamTable.RunUpdate();
            tclInvestigationTeamTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.IncidentTables.IncidentPictureTable tclIncidentPictureTable = new ElviTec.ElleLix.IncidentTables.IncidentPictureTable();
            tclIncidentPictureTable.SQLConnection = this.sqlConnection;
            tclIncidentPictureTable.RunUpdate();
            tclIncidentPictureTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.IncidentTables.IncidentPDFTable tclIncidentPDFTable = new ElviTec.ElleLix.IncidentTables.IncidentPDFTable();
            tclIncidentPDFTable.SQLConnection = this.sqlConnection;
            tclIncidentPDFTable.RunUpdate();
            tclIncidentPDFTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.IncidentTables.IncidentRecommendationTable tclIncidentRecommendationTable = new ElviTec.ElleLix.IncidentTables.IncidentRecommendationTable();
            tclIncidentRecommendationTable.SQLConnection = this.sqlConnection;
            tclIncidentRecommendationTable.RunUpdate();
            tclIncidentRecommendationTable = null;
            pbBar.PerformStep();


            return true;
        }
        /// <summary>
        /// Runs four steps. TrainingScheduleTable's foreign keys point at LocationCodeTable,
        /// TrainingClassCodeTable and EmployeeMasterTable, so this stage must run after
        /// MasterTables.
        /// </summary>
        private bool TrainingScheduleTables()
        {
            // TrainingTables resolves to ElviTec.ElleLix.TrainingTables because this code sits
            // inside the ElviTec.ElleLix namespace.
            TrainingTables.TrainingScheduleTable tclTrainingScheduleTable = new TrainingTables.TrainingScheduleTable();
            tclTrainingScheduleTable.SQLConnection = this.sqlConnection;
            tclTrainingScheduleTable.RunUpdate();
            tclTrainingScheduleTable = null;
            pbBar.PerformStep();

            TrainingTables.TrainingPDFTable tclTrainingPDFTable = new TrainingTables.TrainingPDFTable();
            tclTrainingPDFTable.SQLConnection = this.sqlConnection;
            tclTrainingPDFTable.RunUpdate();
            tclTrainingPDFTable = null;
            pbBar.PerformStep();

            TrainingTables.TrainingEmployeeTable tclTrainingEmployeeTable = new TrainingTables.TrainingEmployeeTable();
            tclTrainingEmployeeTable.SQLConnection = this.sqlConnection;
            tclTrainingEmployeeTable.RunUpdate();
            tclTrainingEmployeeTable = null;
            pbBar.PerformStep();

            TrainingTables.TrainingHistoryTable tclTrainingHistoryTable = new TrainingTables.TrainingHistoryTable();
            tclTrainingHistoryTable.SQLConnection = this.sqlConnection;
            tclTrainingHistoryTable.RunUpdate();
            tclTrainingHistoryTable = null;
            pbBar.PerformStep();

            return true;
        }
        /// <summary>
        /// The largest stage, with twelve steps: the schedule and checklist builders, then the
        /// Active set, then the Posted set. InspectionScheduleTable references LocationCodeTable
        /// and EmployeeMasterTable, which the master stage must already have produced.
        /// </summary>
        private bool InspectionTables()
        {

            ElviTec.ElleLix.InspectionTables.InspectionScheduleTable tclInspectionScheduleTable = new ElviTec.ElleLix.InspectionTables.InspectionScheduleTable();
            tclInspectionScheduleTable.SQLConnection = this.sqlConnection;
            tclInspectionScheduleTable.RunUpdate();
            tclInspectionScheduleTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.InspectionCheckListTable tclInspectionCheckListTable = new ElviTec.ElleLix.InspectionTables.InspectionCheckListTable();
            tclInspectionCheckListTable.SQLConnection = this.sqlConnection;
            tclInspectionCheckListTable.RunUpdate();
            tclInspectionCheckListTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.ActiveInspectionTable tclActiveInspectionTable = new ElviTec.ElleLix.InspectionTables.ActiveInspectionTable();
            tclActiveInspectionTable.SQLConnection = this.sqlConnection;
            tclActiveInspectionTable.RunUpdate();
            tclActiveInspectionTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.ActiveInspectionCheckListTable tclActiveInspectionCheckListTable = new ElviTec.ElleLix.InspectionTables.ActiveInspectionCheckListTable();
            tclActiveInspectionCheckListTable.SQLConnection = this.sqlConnection;
            tclActiveInspectionCheckListTable.RunUpdate();
            tclActiveInspectionCheckListTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.ActiveInspectionPDFTable tclActiveInspectionPDFTable = new ElviTec.ElleLix.InspectionTables.ActiveInspectionPDFTable();
            tclActiveInspectionPDFTable.SQLConnection = this.sqlConnection;
            tclActiveInspectionPDFTable.RunUpdate();
            tclActiveInspectionPDFTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.ActiveInspectionPictureTable tclActiveInspectionPictureTable = new ElviTec.ElleLix.InspectionTables.ActiveInspectionPictureTable();
            tclActiveInspectionPictureTable.SQLConnection = this.sqlConnection;
            tclActiveInspectionPictureTable.RunUpdate();
            tclActiveInspectionPictureTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.ActiveInspectionRecommendationTable tclActiveInspectionRecommendationTable = new ElviTec.ElleLix.InspectionTables.ActiveInspectionRecommendationTable();
            tclActiveInspectionRecommendationTable.SQLConnection = this.sqlConnection;
            tclActiveInspectionRecommendationTable.RunUpdate();
            tclActiveInspectionRecommendationTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.PostedInspectionTable tclPostedInspectionTable = new ElviTec.ElleLix.InspectionTables.PostedInspectionTable();
            tclPostedInspectionTable.SQLConnection = this.sqlConnection;
            tclPostedInspectionTable.RunUpdate();
            tclPostedInspectionTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.PostedInspectionCheckListTable tclPostedInspectionCheckListTable = new ElviTec.ElleLix.InspectionTables.PostedInspectionCheckListTable();
            tclPostedInspectionCheckListTable.SQLConnection = this.sqlConnection;
            tclPostedInspectionCheckListTable.RunUpdate();
            tclPostedInspectionCheckListTable = null;
            pbBar.PerformStep();


            ElviTec.ElleLix.InspectionTables.PostedInspectionPDFTable tclPostedInspectionPDFTable = new ElviTec.ElleLix.InspectionTables.PostedInspectionPDFTable();
            tclPostedInspectionPDFTable.SQLConnection = this.sqlConnection;
            tclPostedInspectionPDFTable.RunUpdate();
            tclPostedInspectionPDFTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.PostedInspectionPictureTable tclPostedInspectionPictureTable = new ElviTec.ElleLix.InspectionTables.PostedInspectionPictureTable();
            tclPostedInspectionPictureTable.SQLConnection = this.sqlConnection;
            tclPostedInspectionPictureTable.RunUpdate();
            tclPostedInspectionPictureTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.InspectionTables.PostedInspectionRecommendationTable tclPostedInspectionRecommendationTable = new ElviTec.ElleLix.InspectionTables.PostedInspectionRecommendationTable();
            tclPostedInspectionRecommendationTable.SQLConnection = this.sqlConnection;
            tclPostedInspectionRecommendationTable.RunUpdate();
            tclPostedInspectionRecommendationTable = null;
            pbBar.PerformStep();

            return true;
        }
        /// <summary>
        /// The last stage, with four steps. The bar ends this stage at 72 of 120.
        /// </summary>
        private bool Utilities()
        {

            ElviTec.ElleLix.Utilities.SecurityGroupTable tclSecurityGroupTable = new ElviTec.ElleLix.Utilities.SecurityGroupTable();
            tclSecurityGroupTable.SQLConnection = this.sqlConnection;
            tclSecurityGroupTable.RunUpdate();
            tclSecurityGroupTable = null;
            pbBar.PerformStep();


            ElviTec.ElleLix.Utilities.SecurityPermissionsTable tclSecurityPermissionsTable = new ElviTec.ElleLix.Utilities.SecurityPermissionsTable();
            tclSecurityPermissionsTable.SQLConnection = this.sqlConnection;
            tclSecurityPermissionsTable.RunUpdate();
            tclSecurityPermissionsTable = null;
            pbBar.PerformStep();


            ElviTec.ElleLix.Utilities.SecurityUserTable tclSecurityUserTable = new ElviTec.ElleLix.Utilities.SecurityUserTable();
            tclSecurityUserTable.SQLConnection = this.sqlConnection;
            tclSecurityUserTable.RunUpdate();
            tclSecurityUserTable = null;
            pbBar.PerformStep();

            ElviTec.ElleLix.Utilities.UserTable tclUserTable = new ElviTec.ElleLix.Utilities.UserTable();
            tclUserTable.SQLConnection = this.sqlConnection;
            tclUserTable.RunUpdate();
            tclUserTable = null;
            pbBar.PerformStep();

           return true;
        }

        /// <summary>
        /// The first step RunUpdate takes, a single builder worth one bar step. It returns true
        /// unconditionally, so any SQL error escapes as an exception instead.
        /// </summary>
        private bool SystemControlTable()
        {
            ElviTec.ElleLix.Utilities.SystemControlTable tclSystemControlTable = new ElviTec.ElleLix.Utilities.SystemControlTable();
            tclSystemControlTable.SQLConnection = this.sqlConnection;
            tclSystemControlTable.RunUpdate();
            tclSystemControlTable = null;
            pbBar.PerformStep();
            return true;
        }
    }
}
