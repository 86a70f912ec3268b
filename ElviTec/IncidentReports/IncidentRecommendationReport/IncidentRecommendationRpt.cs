/*
 * Report-criteria form for the incident recommendation list, driven by two events of the
 * ReportForm base. On InitializeFormControls it fills the level choice, points both code pickers
 * at incident master records and creates the report object. On GetReportCriteria it copies the
 * chosen level and code range into that object. Initialisation must run first, because the
 * criteria handler relies on ReportClass and on a selected combo item.
 */
namespace ElviTec.IncidentReports.IncidentRecommendationReport {
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    using ElviTec.Core.ResourceFiles;
    using ElviTec.Core.Shared;
    using ElviTec.Core.Standard;
    using ElviTec.Core.Standard.StandardReports;
    using ElviTec.Core.Shared.Constants;

    public partial class IncidentRecommendationRpt : ReportForm {
        public IncidentRecommendationRpt() {
            InitializeComponent();
            this.MinimumSize = new Size(550, 300);
            HelpTopic = "Incident Recommendation List";
            this.InitializeFormControls += IncidentRecommendationRpt_InitializeFormControls;
            this.GetReportCriteria += IncidentRecommendationRpt_GetReportCriteria;
        }

        private void IncidentRecommendationRpt_GetReportCriteria(object sender, EventArgs e) {
            // SelectedItem is non-null only because initialisation selected index 0. DropDownList
            // style stops typing, so the value is the Summary or Detail label text.
            ReportClass.ReportLevel = comboReportLevel.SelectedItem.ToString();
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void IncidentRecommendationRpt_InitializeFormControls(object sender, EventArgs e) {
            Text = ReportNames.IncidentRecommendationList;
            comboReportLevel.Items.Add(ReportLabels.Summary);
            comboReportLevel.Items.Add(ReportLabels.Detail);
            // Summary is the default level.
            comboReportLevel.SelectedIndex = 0;
            listBoxFirst.InitializeControl(PririRixConnection, FormNumbers.IncidentMaster);
            // Together with MoveLastRecord below, this makes the default range span every incident
            // code.
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(PririRixConnection, FormNumbers.IncidentMaster);
            listBoxLast.MoveLastRecord();
            // This overrides the designer's true value once the pickers are initialised.
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;
            // The report object must exist before GetReportCriteria writes into it.
            ReportClass = new IncidentRecommendationRptClass();
            ReportClass.PririRixConnection = PririRixConnection;
            ReportClass.ReportNumber = FormNumbers.IncidentRecommendationList;
            labelReportLevel.Text = FormLabels.ReportLevel;
            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
    }
}
