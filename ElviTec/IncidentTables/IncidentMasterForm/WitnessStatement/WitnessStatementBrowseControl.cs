using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.IncidentTables.WitnessStatementTable;
using ElviTec.IncidentReports.WitnessStatementReport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.WitnessStatement
{
    /// <summary>
    /// Read-only panel for the witness statements of one incident. The specific data provider and report are
    /// attached through the base class events.
    /// </summary>
    public class WitnessStatementBrowseControl : IntermediateBrowseControl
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

        public WitnessStatementBrowseControl()
        // Purpose:  Initialize the object and set up the display characteristics
            : base()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(WitnessStatementBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(WitnessStatementBrowseControl_PreviewReportEvent);
        }

        #endregion


        #region Browse Control Event Handler Methods

        private void WitnessStatementBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        // Purpose:  Declare the WitnessStatement-specific Data Provider and initialize it with the
        //           connection and the form number.
        {
            WitnessStatementFormDataProvider witnessStatementFormDataProvider = new WitnessStatementFormDataProvider();
            witnessStatementFormDataProvider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
        }


        private void WitnessStatementBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        // Purpose:  Print this record.
        {
            WitnessStatementRptClass witnessStatementRptClass = new WitnessStatementRptClass();
            witnessStatementRptClass.PririRixConnection = this.FormData.PririRixConnection;
            // Using the same key as first and last code limits the report to the incident in
            // ForeignKey.
            witnessStatementRptClass.FirstCriteriaFirstCode = this.FormData.ForeignKey.ToString();
            witnessStatementRptClass.FirstCriteriaLastCode = this.FormData.ForeignKey.ToString();

            witnessStatementRptClass.PreviewReport();
        }
        #endregion

    }
}
