using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.IncidentTables.InvestigationTeamTable;
using ElviTec.IncidentReports.InvestigationTeamReport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.InvestigationTeam
{
    /// <summary>
    /// Read-only panel for the investigation team members of one incident. The specific data provider and report are
    /// attached through the base class events.
    /// </summary>
    public class InvestigationTeamBrowseControl : IntermediateBrowseControl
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

        public InvestigationTeamBrowseControl()
        // Purpose:  Initialize the object and set up the display characteristics
            : base()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(InvestigationTeamBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(InvestigationTeamBrowseControl_PreviewReportEvent);
        }

        #endregion


        #region Browse Control Event Handler Methods

        private void InvestigationTeamBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        // Purpose:  Declare the InvestigationTeam-specific Data Provider and initialize it with the
        //           connection and the form number.
        {
            InvestigationTeamFormDataProvider investigationTeamFormDataProvider = new InvestigationTeamFormDataProvider();
            investigationTeamFormDataProvider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
        }


        private void InvestigationTeamBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        // Purpose:  Print this record.
        {
            InvestigationTeamRptClass investigationTeamRptClass = new InvestigationTeamRptClass();
            investigationTeamRptClass.PririRixConnection = this.FormData.PririRixConnection;
            // Using the same key as first and last code limits the report to the incident in
            // ForeignKey.
            investigationTeamRptClass.FirstCriteriaFirstCode = this.FormData.ForeignKey.ToString();
            investigationTeamRptClass.FirstCriteriaLastCode = this.FormData.ForeignKey.ToString();

            investigationTeamRptClass.PreviewReport();
        }
        #endregion

    }
}
