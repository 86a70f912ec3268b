using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.PDFControl;
using ElviTec.DataProviders.IncidentTables.IncidentPDFTable;
using ElviTec.IncidentReports.IncidentPDFReport;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentPDF
{
    /// <summary>
    /// Read-only panel for the PDF documents of one incident. Besides the report preview, it offers
    /// a button that opens the current row's file.
    /// </summary>
    public class IncidentPDFBrowseControl : IntermediateBrowseControl
        // Purpose:   A BrowseControl object is used to display information for a specific
        //            record in a read-only format used by a PririRix Software form.
        {
        private IContainer components = null;

        public IncidentPDFBrowseControl()
            // Purpose:  Initialize the object and set up the display characteristics
            : base()
            {
            InitializeComponent();

            InitializeBrowseControls += new EventHandler(IncidentPDFBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(IncidentPDFBrowseControl_PreviewReportEvent);

            ViewPDFEvent += new EventHandler(IncidentPDFBrowseControl_ViewPDFEvent);
            HasViewPDFButton = true;
            }

        private void IncidentPDFBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
            // Purpose:  Declare the IncidentPDF-specific Data Provider and initialize it with the
            //           connection and the form number.
            {
            IncidentPDFFormDataProvider incidentPDFFormDataProvider = new IncidentPDFFormDataProvider();
            incidentPDFFormDataProvider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
            }

        private void IncidentPDFBrowseControl_ViewPDFEvent(object sender, EventArgs e)
            {
            {
                Cursor = Cursors.WaitCursor;

                try
                {
                    string fileName;

                    // CurrentRow is read only when there are rows; with none, the name stays empty
                    // and nothing is opened. A DBNull in PDFFileName fails the string cast and
                    // ends in the error dialog below.
                    if (this.FormData.RowCount > 0)
                        fileName = (string)this.FormData.CurrentRow["PDFFileName"];
                    else
                        fileName = "";

                    // An empty file name opens nothing. Any other value is passed unchanged to
                    // PDFFileViewer.
                    if (fileName != "")
                    {
                        PDFFileViewer pdfFileViewer = new PDFFileViewer();

                        pdfFileViewer.OpenFile(fileName);
                    }
                }
                catch (Exception exception)
                {
                    // A failure while reading the row or opening the file is shown in a modal
                    // dialog and does not leave the handler.
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.GenericError("Line #:  559", "ElviTec.Core.Standard.PDFControl.PDFFileList - toolStripViewFile_Click", exception);
                    errorMessageForm.ShowDialog();
                }
                finally
                {
                    // Runs on both paths, so the wait cursor is cleared even after an error.
                    Cursor = Cursors.Default;
                }
            }
            }

        private void IncidentPDFBrowseControl_PreviewReportEvent(object sender, EventArgs e)
                // Purpose:  Print this record.
                {
            IncidentPDFRptClass incidentPDFRptClass = new IncidentPDFRptClass();
            incidentPDFRptClass.PririRixConnection = this.FormData.PririRixConnection;
            // Using the same key as first and last code restricts the report to the incident in
            // ForeignKey.
            incidentPDFRptClass.FirstCriteriaFirstCode = this.FormData.ForeignKey.ToString();
            incidentPDFRptClass.FirstCriteriaLastCode = this.FormData.ForeignKey.ToString();

            incidentPDFRptClass.PreviewReport();
        }

        protected override void Dispose(bool disposing)
        // Purpose:   Dispose of any resources used by the form.
        // Inputs:    bool disposing        Indicator that managed resources should be disposed.
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

    }
}
