/*
 * Lets the user pick a first and last illness type code and passes that range to
 * IllnessTypeCodeRptIllnessType, which builds the illness type list. The constructor only hooks
 * two ReportForm events. The InitializeFormControls handler loads both pickers over
 * PririRixConnection, creates and configures ReportClass, and sets captions. The GetReportCriteria
 * handler then copies the picked codes into ReportClass, so it depends on the initialization
 * handler having assigned that instance first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.IllnessTypeReport
{
    // ************************************************************************************************
    // *  Illness Type Code List
    // *  Form: IllnessTypeCodeRptForm.cs
    // *
    // ************************************************************************************************
    public partial class IllnessTypeCodeReportForm : ReportForm
    {
        public IllnessTypeCodeReportForm()
        {
            InitializeComponent();

            this.MinimumSize = new Size(550, 300);

            HelpTopic = "Illness Type Code List";

            InitializeFormControls += IllnessTypeCodeReportForm_InitializeFormControls;
            GetReportCriteria += IllnessTypeCodeReportForm_GetReportCriteria;
        }

        private void IllnessTypeCodeReportForm_GetReportCriteria(object sender, EventArgs e)
        {
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void IllnessTypeCodeReportForm_InitializeFormControls(object sender, EventArgs e)
        {
            Text = ReportNames.IllnessTypeList;

            listBoxFirst.InitializeControl(PririRixConnection, Constants.FormNumbers.IllnessTypeCode);
            // Starting the first picker on the first record and the last picker on the last record
            // makes the default range span every illness type code.
            listBoxFirst.MoveFirstRecord();

            listBoxLast.InitializeControl(PririRixConnection, Constants.FormNumbers.IllnessTypeCode);
            listBoxLast.MoveLastRecord();

            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;

            ReportClass = new IllnessTypeCodeRptIllnessType();
            ReportClass.PririRixConnection = PririRixConnection;
            ReportClass.ReportNumber = Constants.FormNumbers.IllnessTypeList;

            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
    }
}
