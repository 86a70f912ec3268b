/*
 * Browse view for the pictures of an active inspection, built on IntermediateBrowseControl. The
 * constructor runs the designer setup and then subscribes to the InitializeBrowseControls and
 * PreviewReportEvent events, which the base class raises later.
 */
using ElviTec.Core.Standard.BrowseControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPictureTable;




namespace ElviTec.InspectionModule.ActiveInspectionForm
{
    public class ActiveInspectionPictureBrowseControl : IntermediateBrowseControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container, so Dispose has a non-null container to release.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private System.ComponentModel.IContainer components = null;
        public ActiveInspectionPictureBrowseControl()
        {
            InitializeComponent();
            InitializeBrowseControls += ActiveInspectionPictureBrowseControl_InitializeBrowseControls;
            PreviewReportEvent += ActiveInspectionPictureBrowseControl_PreviewReportEvent;
        }

        #region  “ === Events“

        /// <summary>
        /// Reads the connection from FormData, so FormData must already be set when the base raises
        /// this event.
        /// </summary>
        private void ActiveInspectionPictureBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            var data = new ActiveInspectionPictureFormDataProvider { };
            data.InitializeFormDataProvider(FormData.PririRixConnection, FormNumber);
        }

        private void ActiveInspectionPictureBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {

        }
        #endregion

        
    }
}
