/*
 * Browse screen shared by the department and job code forms. The constructor uses the form number
 * to choose a report number and a help topic. It then hooks two base-class events: report preview
 * builds and previews a report over the form's data connection, and the special delete command
 * opens a modal delete dialog for the selected code. Editing or deleting the unknown code is
 * switched off for both forms.
 */
namespace ElviTec.MasterTables.BasicForm
{
    using ElviTec.Core.DataProvider;
    using ElviTec.Core.Shared.Constants;
    using ElviTec.Core.Standard;
    using ElviTec.Core.Standard.BrowseControl;
    using ElviTec.MasterReports.BasicReport;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class BasicBrowseControl : StandardBrowseControl
    {
        private IContainer components = null;

        public BasicBrowseControl(FormNumbers _FormNumber)
        {
            InitializeComponent();
            FormNumber = _FormNumber;
            // Only the department and job form numbers are handled; for any other value, neither
            // reportNumber nor HelpTopic is assigned here.
            switch (_FormNumber)
            {
                case FormNumbers.DepartmentForm:
                    this.reportNumber = FormNumbers.DepartmentReport;
                    HelpTopic = "Department Code Form";
                    break;

                case FormNumbers.JobForm:
                    this.reportNumber = FormNumbers.JobReport;
                    HelpTopic = "Job Code Form";
                    break;
            }
            base.PreviewReportEvent += new EventHandler(this.BasicBrowseControl_PreviewReportEvent);
            base.SpecialDeleteCommand += new EventHandler(this.BasicBrowseControl_SpecialDeleteCommand);
            base.AllowEditDeleteUnknownCode = false;
        }

        private void BasicBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
            // The report is built fresh on each preview, so it always uses the report number
            // chosen in the constructor and the form data's current connection.
            BasicRptClass report = new BasicRptClass
            {
                ReportNumber = this.reportNumber,
                PririRixConnection = base.FormData.PririRixConnection
            };
            report.PreviewReport();
        }

        private void BasicBrowseControl_SpecialDeleteCommand(object sender, EventArgs e)
        {
            DeleteCodeForm form = new DeleteCodeForm(FormNumber) {
                DataProvider = base.FormData,
                PrimaryKey = base.FormData.PrimaryKey,
                CurrentCode = (string) base.FormData.CurrentRow[1]
            };
            // The dialog is modal, with the parent form as its owner, so the browse screen waits
            // until the delete dialog closes.
            form.ShowDialog(this.ParentForm);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
