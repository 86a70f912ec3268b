using ElviTec.Core.Standard.BrowseControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPictureTable;




namespace ElviTec.InspectionModule.PostedInspectionForm
{
    public class PostedInspectionPictureBrowseControl : IntermediateBrowseControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private System.ComponentModel.IContainer components = null;
        public PostedInspectionPictureBrowseControl()
        {
            InitializeComponent();
            InitializeBrowseControls += PostedInspectionPictureBrowseControl_InitializeBrowseControls;
            PreviewReportEvent += PostedInspectionPictureBrowseControl_PreviewReportEvent;
        }

        #region  “ === Events“

        private void PostedInspectionPictureBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            var data = new PostedInspectionPictureFormDataProvider { };
            data.InitializeFormDataProvider(FormData.PririRixConnection, FormNumber);
        }

        private void PostedInspectionPictureBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {

        }
        #endregion

        
    }
}
