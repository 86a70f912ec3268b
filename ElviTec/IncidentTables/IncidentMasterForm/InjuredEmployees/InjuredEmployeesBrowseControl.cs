using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.IncidentTables.InjuredEmployeeTable;
using ElviTec.IncidentReports.InjuredEmployeeReport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.InjuredEmployees
{
    /// <summary>
    /// Read-only panel for the injured employees of one incident. The specific data provider and report are
    /// attached through the base class events.
    /// </summary>
    public class InjuredEmployeesBrowseControl : IntermediateBrowseControl
    // Purpose:   A BrowseControl object is used to display information for a specific
    //            record in a read-only format used by a PririRix Software form.
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Constructor

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private System.ComponentModel.IContainer components = null;

        public InjuredEmployeesBrowseControl()
        // Purpose:  Initialize the object and set up the display characteristics
            : base()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(InjuredEmployeesBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(InjuredEmployeesBrowseControl_PreviewReportEvent);
        }

        #endregion


        #region Browse Control Event Handler Methods

        private void InjuredEmployeesBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        // Purpose:  Declare the InjuredEmployees-specific Data Provider and initialize it with the
        //           connection and the form number.
        {
            InjuredEmployeeFormDataProvider injuredEmployeesFormDataProvider = new InjuredEmployeeFormDataProvider();
            injuredEmployeesFormDataProvider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
        }


        private void InjuredEmployeesBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        // Purpose:  Print this record.
        {
            InjuredEmployeeRptClass injuredEmployeesRptClass = new InjuredEmployeeRptClass();
            injuredEmployeesRptClass.PririRixConnection = this.FormData.PririRixConnection;
            // Using the same key as first and last code limits the report to the incident in
            // ForeignKey.
            injuredEmployeesRptClass.FirstCriteriaFirstCode = this.FormData.ForeignKey.ToString();
            injuredEmployeesRptClass.FirstCriteriaLastCode = this.FormData.ForeignKey.ToString();

            injuredEmployeesRptClass.PreviewReport();
        }
        #endregion

    }
}
