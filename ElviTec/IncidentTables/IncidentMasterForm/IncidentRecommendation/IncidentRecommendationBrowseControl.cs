using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable;
using ElviTec.IncidentReports.IncidentRecommendationReport;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentRecommendation
{
    /// <summary>
    /// Read-only panel for the recommendations of one incident. The specific data provider and report are
    /// attached through the base class events.
    /// </summary>
    public class IncidentRecommendationBrowseControl : IntermediateBrowseControl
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

        public IncidentRecommendationBrowseControl()
        // Purpose:  Initialize the object and set up the display characteristics
            : base()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(IncidentRecommendationBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(IncidentRecommendationBrowseControl_PreviewReportEvent);
        }

        #endregion


        #region Browse Control Event Handler Methods

        private void IncidentRecommendationBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        // Purpose:  Declare the IncidentRecommendation-specific Data Provider and initialize it with the
        //           connection and the form number.
        {
            IncidentRecommendationFormDataProvider incidentRecommendationFormDataProvider = new IncidentRecommendationFormDataProvider();
            incidentRecommendationFormDataProvider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
        }


        private void IncidentRecommendationBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        // Purpose:  Print this record.
        {
            IncidentRecommendationRptClass incidentRecommendationRptClass = new IncidentRecommendationRptClass();
            incidentRecommendationRptClass.PririRixConnection = this.FormData.PririRixConnection;
            // Using the same key as first and last code limits the report to the incident in
            // ForeignKey.
            incidentRecommendationRptClass.FirstCriteriaFirstCode = this.FormData.ForeignKey.ToString();
            incidentRecommendationRptClass.FirstCriteriaLastCode = this.FormData.ForeignKey.ToString();

            incidentRecommendationRptClass.PreviewReport();
        }
        #endregion

    }
}
