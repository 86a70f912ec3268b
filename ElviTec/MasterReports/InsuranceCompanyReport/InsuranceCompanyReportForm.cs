/*
 * Lets the user choose a summary or detail level and a first and last insurance company code, and
 * hands them to InsuranceCompanyRptClass for the insurance company list. The constructor hooks two
 * ReportForm events. The InitializeFormControls handler fills the level combo, loads both pickers
 * over PririRixConnection, creates ReportClass and sets captions. The GetReportCriteria handler
 * copies the user's choices into that ReportClass, so it relies on initialization having run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.InsuranceCompanyReport
{
    // ************************************************************************************************
    // *  Insurance Company List
    // *  Form: InsuranceCompanyReportForm.cs
    // *
    // ************************************************************************************************
    public partial class InsuranceCompanyReportForm : ReportForm
    {
        public InsuranceCompanyReportForm()
        {
            InitializeComponent();

            this.MinimumSize = new Size(550, 300);

            HelpTopic = "Insurance Company List";

            InitializeFormControls += InsuranceCompanyReportForm_InitializeFormControls;
            GetReportCriteria += InsuranceCompanyReportForm_GetReportCriteria;
        }

        private void InsuranceCompanyReportForm_GetReportCriteria(object sender, EventArgs e)
        {
            // The level is passed as the combo's display text, which is whichever string
            // FormLabels.Summary or FormLabels.Detail supplied, not the selected index.
            ReportClass.ReportLevel = comboReportLevel.Text;
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void InsuranceCompanyReportForm_InitializeFormControls(object sender, EventArgs e)
        {
            Text = ReportNames.InsuranceCompanyList;
            LabelReportLevel.Text = FormLabels.ReportLevel;

            comboReportLevel.Items.Add(FormLabels.Summary);
            comboReportLevel.Items.Add(FormLabels.Detail);
            // Index 0 is FormLabels.Summary, because it was added first, so the form opens on the
            // summary level.
            comboReportLevel.SelectedIndex = 0;

            listBoxFirst.InitializeControl(PririRixConnection, Constants.FormNumbers.InsuranceCompany);
            // Moving the first picker to the first record and the last picker to the last record
            // gives a default range covering every insurance company code.
            listBoxFirst.MoveFirstRecord();

            listBoxLast.InitializeControl(PririRixConnection, Constants.FormNumbers.InsuranceCompany);
            listBoxLast.MoveLastRecord();

            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;

            ReportClass = new InsuranceCompanyRptClass();

            ReportClass.PririRixConnection = PririRixConnection;
            ReportClass.ReportNumber = Constants.FormNumbers.InsuranceCompanyList;

            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
    }
}
