/*
 * Shows a form for the investigation team listing where the user picks a report level and a code
 * range, then hands both to an InvestigationTeamRptClass. The InitializeFormControls handler fills
 * the level combo and the two list boxes, creates the report class with the connection and report
 * number, and sets the labels. The GetReportCriteria handler copies the level and both list box
 * texts into that class. It needs initialization to have run first, because it uses the combo
 * items and the ReportClass set up there.
 */
namespace ElviTec.IncidentReports.InvestigationTeamReport {
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    using ElviTec.Core.ResourceFiles;
    using ElviTec.Core.Shared;
    using ElviTec.Core.Standard;
    using ElviTec.Core.Standard.StandardReports;
    using ElviTec.DataProviders.IncidentTables;
    using ElviTec.Core.Shared.Constants;

    public partial class InvestigationTeamRpt : ReportForm {
        public InvestigationTeamRpt() {
            InitializeComponent();
            this.MinimumSize = new Size(550, 300);
            HelpTopic = "Investigation Team List";
            this.InitializeFormControls += InvestigationTeamRpt_InitializeFormControls;
            this.GetReportCriteria += InvestigationTeamRpt_GetReportCriteria;
        }

        private void InvestigationTeamRpt_GetReportCriteria(object sender, EventArgs e) {
            // Only Summary and Detail are listed, and the DropDownList style prevents free text,
            // so after initialization this gives one of those two. Before initialization,
            // SelectedItem is null and ToString throws.
            ReportClass.ReportLevel = comboReportLevel.SelectedItem.ToString();
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void InvestigationTeamRpt_InitializeFormControls(object sender, EventArgs e) {
            Text = ReportNames.InvestigationTeamList;
            // Summary is added first, so setting SelectedIndex to 0 makes Summary the default
            // level.
            comboReportLevel.Items.Add(ReportLabels.Summary);
            comboReportLevel.Items.Add(ReportLabels.Detail);
            comboReportLevel.SelectedIndex = 0;
            listBoxFirst.InitializeControl(PririRixConnection, FormNumbers.PririRixAdministration);
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(PririRixConnection, FormNumbers.PririRixAdministration);
            listBoxLast.MoveLastRecord();
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;
            // The report class gets the form's own connection, so the report queries the same
            // database as the list boxes.
            ReportClass = new InvestigationTeamRptClass();
            ReportClass.PririRixConnection = PririRixConnection;
            ReportClass.ReportNumber = FormNumbers.InvestigationTeamList;
            labelReportLevel.Text = FormLabels.ReportLevel;
            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
    }
}
