/*
 * Runs the posted inspection report dialog. A report-level combo offers Summary and Detail in
 * upper case. Two code pickers are loaded from the risk assessment setup data and moved to the
 * first and last records. A PostedInspectionRptClass is created on the form's PririRixConnection
 * with report number 46002, and when criteria are requested it receives the selected level and
 * both codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.StandardReports;
using Constants = ElviTec.Core.Shared.Constants;


namespace ElviTec.InspectionReports.PostedInspectionReport
{
    public partial class PostedInspectionRpt : ReportForm
    {
        public PostedInspectionRpt()
        {
            InitializeComponent();

            this.MinimumSize = new Size(550, 300);
            this.HelpTopic = "Posted Inspection List";

            this.InitializeFormControls += new System.EventHandler(this.PostedInspectionRpt_InitializeFormControls);
            this.GetReportCriteria += new System.EventHandler(this.PostedInspectionRpt_GetReportCriteria);
        }

        private void PostedInspectionRpt_GetReportCriteria(object sender, EventArgs e)
        {
            // Here ReportType carries the upper-cased Summary or Detail label, not a report name
            // as in the schedule form.
            ReportClass.ReportType = comboReportLevel.SelectedItem.ToString(); 
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void PostedInspectionRpt_InitializeFormControls(object sender, System.EventArgs e)
        {
            this.Text = ReportNames.PostedInspectionList;

            comboReportLevel.Items.Add(ReportLabels.Summary.ToUpper());
            comboReportLevel.Items.Add(ReportLabels.Detail.ToUpper());
            comboReportLevel.SelectedIndex = 0;

            this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.RiskAssessment_Setup_41005);
            // Putting the first picker on the first record and the last picker on the last one
            // makes the default range run from the first to the last record.
            this.listBoxFirst.MoveFirstRecord();
            this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.RiskAssessment_Setup_41005);
            this.listBoxLast.MoveLastRecord();

            // The designer turns shortcut keys on, and they are switched off here once the pickers
            // are loaded.
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;

            this.ReportClass = new PostedInspectionRptClass();
            this.ReportClass.PririRixConnection = this.PririRixConnection;
            this.ReportClass.ReportNumber = Constants.FormNumbers.Inspection_PostedReport_46002;
            this.labelReportLevel.Text = FormLabels.ReportLevel;
            this.labelFirstCode.Text = FormLabels.FirstCode;
            this.labelLastCode.Text = FormLabels.LastCode;
        } 
    }
}
