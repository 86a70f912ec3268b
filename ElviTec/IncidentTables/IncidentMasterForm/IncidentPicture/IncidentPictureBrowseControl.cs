using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.IncidentTables.IncidentPictureTable;
using ElviTec.IncidentReports.IncidentPictureReport;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentPicture
{
    /// <summary>
    /// Read-only panel for the pictures of one incident. The picture-specific data provider and
    /// report are attached through the base class events.
    /// </summary>
    public class IncidentPictureBrowseControl : IntermediateBrowseControl
    // Purpose:   A BrowseControl object is used to display information for a specific
    //            record in a read-only format used by a PririRix Software form.
    {
        /// DISPOSE FUNCTION   Dispose()
        protected override void Dispose(bool disposing)
        {
            // components is set only by InitializeComponent. When disposing is false, as from a
            // finalizer, only the base cleanup runs.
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

        public IncidentPictureBrowseControl()
        // Purpose:  Initialize the object and set up the display characteristics
            : base()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(IncidentPictureBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(IncidentPictureBrowseControl_PreviewReportEvent);
        }

        #endregion


        #region Browse Control Event Handler Methods

        private void IncidentPictureBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        // Purpose:  Declare the IncidentPicture-specific Data Provider and initialize it with the
        //           connection and the form number.
        {
            IncidentPictureFormDataProvider incidentPictureFormDataProvider = new IncidentPictureFormDataProvider();
            incidentPictureFormDataProvider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
        }


        private void IncidentPictureBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        // Purpose:  Print this record.
        {
            IncidentPictureRptClass incidentPictureRptClass = new IncidentPictureRptClass();
            incidentPictureRptClass.PririRixConnection = this.FormData.PririRixConnection;
            // Using the same key as first and last code limits the report to the incident in
            // ForeignKey. ForeignKey must not be null here, because ToString is called on it.
            incidentPictureRptClass.FirstCriteriaFirstCode = this.FormData.ForeignKey.ToString();
            incidentPictureRptClass.FirstCriteriaLastCode = this.FormData.ForeignKey.ToString();

            incidentPictureRptClass.PreviewReport();
        }
        #endregion

    }
}
