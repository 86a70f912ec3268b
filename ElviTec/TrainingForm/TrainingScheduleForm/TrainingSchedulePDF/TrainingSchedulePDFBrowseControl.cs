/*
 * Lists the PDF files stored for a training schedule and opens the selected one in a viewer. The
 * constructor subscribes to the base class's View PDF event, shows that button and hides the
 * preview button. The handler reads the file name from the current row and opens it only when the
 * name is not empty. Any exception is reported in an error dialog, and the wait cursor is shown
 * throughout.
 */
using System;
using System.Windows.Forms;

using ElviTec.Core.Shared;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.PDFControl;

namespace ElviTec.TrainingForm.TrainingScheduleForm.TrainingSchedulePDF
{
    /// <summary>
    /// Browse list of the PDF files attached to a training schedule, with a View PDF button that
    /// opens the selected file. There is no training PDF report, so the preview button is hidden.
    /// </summary>
    public class TrainingSchedulePDFBrowseControl : IntermediateBrowseControl
    {
        private System.ComponentModel.IContainer components = null;

        public TrainingSchedulePDFBrowseControl()
            : base()
        {
            InitializeComponent();

            ViewPDFEvent += new EventHandler(TrainingSchedulePDFBrowseControl_ViewPDFEvent);
            HasViewPDFButton = true;
            HasPreviewButton = false;
        }

        private void TrainingSchedulePDFBrowseControl_ViewPDFEvent(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                string fileName;

                // With no rows there is no current row to read, so an empty name is used and
                // nothing opens.
                if (FormData.RowCount > 0)
                    fileName = (string)FormData.CurrentRow["PDFFileName"];
                else
                    fileName = "";

                if (fileName != "")
                {
                    PDFFileViewer pdfFileViewer = new PDFFileViewer();
                    pdfFileViewer.OpenFile(fileName);
                }
            }
            catch (Exception exception)
            {
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.GenericError("Line #:  559", "ElviTec.Core.Standard.PDFControl.PDFFileList - toolStripViewFile_Click", exception);
                errorMessageForm.ShowDialog();
            }
            finally
            {
                // Runs whether the viewer opened, was skipped or threw, so the wait cursor never
                // stays on.
                Cursor = Cursors.Default;
            }
        }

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
    }
}
