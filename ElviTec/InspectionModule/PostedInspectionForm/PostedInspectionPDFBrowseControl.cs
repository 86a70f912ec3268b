/*
 * Browses posted-inspection PDF records on top of the intermediate browse control. The constructor
 * attaches handlers for the initialization, report preview and view-PDF events, and turns on the
 * View PDF button. Initialization sets up a PostedInspectionPDFFormDataProvider with the form's
 * connection and form number. Viewing opens the current row's PDFFileName in a PDFFileViewer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Constants = ElviTec.Core.Shared.Constants;
using IntermediateBrowseControl = ElviTec.Core.Standard.BrowseControl.IntermediateBrowseControl;
using PostedInspectionPDFFormDataProvider = ElviTec.DataProviders.PostedInspectionTables.PostedInspectionPDFTable.PostedInspectionPDFFormDataProvider;
using ErrorMessageForm = ElviTec.Core.Shared.ErrorMessageForm;
using PDFFileViewer = ElviTec.Core.Standard.PDFControl.PDFFileViewer;

namespace ElviTec.InspectionModule.PostedInspectionForm
{
    public class PostedInspectionPDFBrowseControl : IntermediateBrowseControl
    {
        /// <summary>
        /// Disposes the designer container only when disposing is true, then calls the base
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public PostedInspectionPDFBrowseControl()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(PostedInspectionPDFBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(PostedInspectionPDFBrowseControl_PreviewReportEvent);
            ViewPDFEvent += new EventHandler(PostedInspectionPDFBrowseControl_ViewPDFEvent);

            // Turns on the base class's View PDF button; its handler is the one attached to
            // ViewPDFEvent above.
            HasViewPDFButton = true;
        }

        private void PostedInspectionPDFBrowseControl_ViewPDFEvent(object sender, EventArgs e)
        {
            // A wait cursor shows while the file opens, and the finally block puts the default
            // back.
            Cursor = Cursors.WaitCursor;

            try
            {
                String PostedInspectionPDFFileName;

                // With no rows the current row is never read and the name stays empty. An empty
                // name, whether from that case or from the row itself, means no viewer is created.
                if (FormData.RowCount > 0)
                    PostedInspectionPDFFileName = (String)FormData.CurrentRow["PDFFileName"];
                else
                    PostedInspectionPDFFileName = "";

                if (PostedInspectionPDFFileName != "")
                {
                    PDFFileViewer fileViewer = new PDFFileViewer();
                    fileViewer.OpenFile(PostedInspectionPDFFileName);
                }
            }
            catch (Exception except)
            {
                ErrorMessageForm errorMessage = new ErrorMessageForm();
                errorMessage.GenericError("Line #:  559", "ElviTec.Core.Standard.PDFControl.PDFFileList - toolStripViewFile_Click",
                    except);
                errorMessage.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void PostedInspectionPDFBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            PostedInspectionPDFFormDataProvider dataProvider = new PostedInspectionPDFFormDataProvider();
            // Passes the provider the same connection and form number that this browse control
            // uses.
            dataProvider.InitializeFormDataProvider(FormData.PririRixConnection, FormNumber);
        }

        private void PostedInspectionPDFBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
        }
    }
}
