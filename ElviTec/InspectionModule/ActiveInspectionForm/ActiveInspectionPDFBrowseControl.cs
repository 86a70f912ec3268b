/*
 * Lists the PDF files attached to an active inspection in a read-only browse and opens the
 * selected file on request. The constructor wires handlers to three base-class events and turns on
 * the View PDF button. On View PDF, the file name is read from the PDFFileName column of the
 * current row in FormData, and a non-empty name is passed to a new PDFFileViewer. Any exception
 * along that path is shown in an error dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Constants = ElviTec.Core.Shared.Constants;
using IntermediateBrowseControl = ElviTec.Core.Standard.BrowseControl.IntermediateBrowseControl;
using ActiveInspectionPDFFormDataProvider = ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable.ActiveInspectionPDFFormDataProvider;
using ErrorMessageForm = ElviTec.Core.Shared.ErrorMessageForm;
using PDFFileViewer = ElviTec.Core.Standard.PDFControl.PDFFileViewer;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
    /// <summary>
    /// Browse list of the PDF files attached to an active inspection, with a View PDF button that
    /// opens the selected file.
    /// </summary>
    public class ActiveInspectionPDFBrowseControl : IntermediateBrowseControl
    {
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

        public ActiveInspectionPDFBrowseControl()
        {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(ActiveInspectionPDFBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(ActiveInspectionPDFBrowseControl_PreviewReportEvent);
            ViewPDFEvent += new EventHandler(ActiveInspectionPDFBrowseControl_ViewPDFEvent);

            HasViewPDFButton = true;
        }

        private void ActiveInspectionPDFBrowseControl_ViewPDFEvent(object sender, EventArgs e)
        {
            // The wait cursor stays on while the viewer opens the file and is restored in the
            // finally block.
            Cursor = Cursors.WaitCursor;

            try
            {
                String ActiveInspectionPDFFileName;

                // With zero rows there is no current row to read, so the name falls back to empty
                // and nothing is opened; if the column held a database null, the String cast would
                // throw and land in the catch below.
                if (FormData.RowCount > 0)
                    ActiveInspectionPDFFileName = (String)FormData.CurrentRow["PDFFileName"];
                else
                    ActiveInspectionPDFFileName = "";

                if (ActiveInspectionPDFFileName != "")
                {
                    PDFFileViewer fileViewer = new PDFFileViewer();
                    fileViewer.OpenFile(ActiveInspectionPDFFileName);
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
                // Placed in finally so the wait cursor is cleared after success, after an
                // exception and after the error dialog closes.
                Cursor = Cursors.Default;
            }
        }

        private void ActiveInspectionPDFBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            ActiveInspectionPDFFormDataProvider dataProvider = new ActiveInspectionPDFFormDataProvider();
            dataProvider.InitializeFormDataProvider(FormData.PririRixConnection, FormNumber);
        }

        private void ActiveInspectionPDFBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
        }
    }
}
