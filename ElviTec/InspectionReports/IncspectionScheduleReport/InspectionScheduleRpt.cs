/*
 * Runs the inspection schedule report dialog. It fills a report-type combo with two upper-cased
 * report names, loads first and last code pickers from the inspection setup data and sets a
 * default next date. It also creates an InspectionScheduleRptClass on the form's
 * PririRixConnection. Choosing a report type switches which inputs are enabled. When criteria are
 * requested, every input is copied into the report class, which decides which values it uses.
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


namespace ElviTec.InspectionReports.IncspectionScheduleReport
{
    public partial class InspectionScheduleRpt : ReportForm
    { 
        public InspectionScheduleRpt()
        {
            InitializeComponent();

            this.MinimumSize = new Size(550, 300);
            this.HelpTopic = "Inspection Schedule List";

            this.InitializeFormControls += new System.EventHandler(this.InspectionScheduleRpt_InitializeFormControls);
            this.GetReportCriteria += new System.EventHandler(this.InspectionScheduleRpt_GetReportCriteria);

            this.comboReportType.SelectedIndexChanged += new System.EventHandler(this.comboReportType_SelectedIndexChanged);
        }
        /// <summary>
        /// The test compares against the upper-cased schedule-list name, matching how the items are
        /// added. Any other item, here the due-inspection list, enables only the date, since that
        /// report filters on a next date rather than on a code range.
        /// </summary>
        private void comboReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboReportType.SelectedItem.ToString() == ReportNames.InspectionScheduleList.ToUpper())
            {
                listBoxFirst.Enabled = true;
                listBoxLast.Enabled = true;
                dateNextDate.Enabled = false; 
            }
            else
            {
                listBoxFirst.Enabled = false;
                listBoxLast.Enabled = false;
                dateNextDate.Enabled = true; 
            }
        }

        private void InspectionScheduleRpt_GetReportCriteria(object sender, EventArgs e)
        {
            ReportClass.ReportType = comboReportType.SelectedItem.ToString();
            // Both codes and the date are copied whatever the report type; the report class reads
            // only the ones that belong to the selected type.
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
            // A null DateValue becomes DateTime.MinValue through Convert.ToDateTime instead of
            // throwing.
            ReportClass.FirstCriteriaFirstDate = Convert.ToDateTime(dateNextDate.DateValue);
        }

        private void InspectionScheduleRpt_InitializeFormControls(object sender, System.EventArgs e)
        {
            this.Text = ReportNames.InspectionScheduleList;

            comboReportType.Items.Add(ReportNames.DueInspectionList.ToUpper());
            comboReportType.Items.Add(ReportNames.InspectionScheduleList.ToUpper()); 
            // Index 0 is the due-inspection list, so that report is selected by default.
            comboReportType.SelectedIndex = 0;

            this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.Inspection_Setup_41000);
            this.listBoxFirst.MoveFirstRecord();
            this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.Inspection_Setup_41000);
            this.listBoxLast.MoveLastRecord();

            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;

            // The due cutoff defaults to one month ahead; AddMonths clamps to the last valid day,
            // so the 31st becomes the 30th when the next month has 30 days.
            dateNextDate.DateValue = DateTime.Now.AddMonths(1);

            this.ReportClass = new InspectionScheduleRptClass();
            this.ReportClass.PririRixConnection = this.PririRixConnection;
            this.ReportClass.ReportNumber = Constants.FormNumbers.Inspection_Report_19000;
            this.labelReportType.Text = FormLabels.ReportLevel;
            this.labelFirstCode.Text = FormLabels.FirstCode;
            this.labelLastCode.Text = FormLabels.LastCode;
            this.labelNextDate.Text = FormLabels.NextDate; 
        }
    }
}
