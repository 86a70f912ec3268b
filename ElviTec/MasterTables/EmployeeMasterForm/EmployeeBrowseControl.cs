/*
 * Specializes the standard browse control for employee records. The constructor wires two
 * base-class events: one builds and previews a summary employee report sorted by employee code,
 * and the other opens a modal delete-authorization dialog for the current row's employee code.
 * Editing or deleting an unknown code is switched off.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.StandardReports;
using masterreports = ElviTec.MasterReports.EmployeeMasterReports;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterTables.EmployeeMasterForm
{
    internal sealed class EmployeeBrowseControl : StandardBrowseControl
    {
        private IContainer components;

        public EmployeeBrowseControl()
        {
            // Cleared first, then InitializeComponent assigns a fresh Container that Dispose later
            // releases.
            components = null;
            InitializeComponent();
            HelpTopic = "Employee Master Form";
            reportNumber = Constants.FormNumbers.EmployeeCode;
            PreviewReportEvent += EmployeeBrowseControl_PreviewReportEvent;
            SpecialDeleteCommand += EmployeeBrowseControl_SpecialDeleteCommand;
            AllowEditDeleteUnknownCode = false;
        }

        private void EmployeeBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
            masterreports.EmployeeMasterRptClass reportClass = new masterreports.EmployeeMasterRptClass();
            reportClass.PririRixConnection = FormData.PririRixConnection;
            // Reuses the number set in the constructor, so the form and its report share one
            // identifier.
            reportClass.ReportNumber = reportNumber;
            reportClass.SortOrder = SortOrders.EmployeeCode;
            reportClass.ReportLevel = FormLabels.Summary;
            reportClass.PreviewReport();
        }

        private void EmployeeBrowseControl_SpecialDeleteCommand(object sender, EventArgs e)
        {
            // The using block disposes the dialog after ShowDialog returns, because a form shown
            // modally is not disposed on close.
            using (var deleteCodeAuthorization = new DeleteCodeForm(FormNumber))
            {
                deleteCodeAuthorization.DataProvider = FormData;
                deleteCodeAuthorization.PrimaryKey = FormData.PrimaryKey;
                // The cast throws InvalidCastException if the EmployeeCode cell holds DBNull or a
                // non-string value.
                deleteCodeAuthorization.CurrentCode = (string)FormData.CurrentRow["EmployeeCode"];
                deleteCodeAuthorization.ShowDialog(ParentForm);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, but the base class is always
            // called.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
