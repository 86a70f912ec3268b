/*
 * A browse list of posted inspection checklist entries built on IntermediateBrowseControl; when
 * the base control raises its initialize event, a checklist form data provider is set up with the
 * form's connection and form number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.PostedInspectionTables.PostedInspectionCheckListTable;

namespace ElviTec.InspectionModule.PostedInspectionForm
{
    public class PostedInspectionCheckListBrowseControl : IntermediateBrowseControl
    {
        public PostedInspectionCheckListBrowseControl()
        {
            InitializeComponent();

            InitializeBrowseControls += PostedInspectionCheckListBrowseControl_InitializeBrowseControls;
            PreviewReportEvent += PostedInspectionCheckListBrowseControl_PreviewReportEvent;
        }

        private void PostedInspectionCheckListBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            // The provider is held only in this local variable and the control keeps no reference
            // to it, so any lasting effect comes from InitializeFormDataProvider itself.
            PostedInspectionCheckListFormDataProvider postedInspectionCheckListFormDataProvider =
                new PostedInspectionCheckListFormDataProvider();
            postedInspectionCheckListFormDataProvider.InitializeFormDataProvider(FormData.PririRixConnection, FormNumber);
        }

        private void PostedInspectionCheckListBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called through Dispose rather than from a
        /// finalizer, then lets the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
