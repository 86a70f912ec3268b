using ElviTec.Core.Standard.BrowseControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.DataProviders.InspectionTables.InspectionCheckListTable;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
    public class InspectionCheckListBrowseControl : IntermediateBrowseControl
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
        public InspectionCheckListBrowseControl()
        {
            InitializeComponent();
            InitializeBrowseControls += InspectionCheckListBrowseControl_InitializeBrowseControls;
            PreviewReportEvent += InspectionCheckListBrowseControl_PreviewReportEvent;
            HasPreviewButton = false;
        }

        #region  “ === Events“

        private void InspectionCheckListBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            var data = new InspectionCheckListFormDataProvider { };
            data.InitializeFormDataProvider(FormData.PririRixConnection, FormNumber);
        }

        private void InspectionCheckListBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {

        }
        #endregion

       
    }
}
