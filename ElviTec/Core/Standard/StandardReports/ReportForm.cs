/*
 * Builds the report criteria form's toolbar and sends Preview, Print and Export through one shared
 * RunReport, each passing a delegate that calls the matching ReportClass method and a word used
 * only in the error text. InitializeForm runs the subclass's setup events after the base has
 * stored the form number and connection. Errors from setup or from running a report are shown in
 * an ErrorMessageForm instead of being thrown to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.HelpSystem;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard.StandardReports
{
    /// <summary>
    /// Criteria form of a report, opened by the main window as an MDI child. A subclass creates
    /// ReportClass in a CreateReportClassEvent or InitializeFormControls handler and copies its
    /// criteria into ReportClass in a GetReportCriteria handler; the Preview, Print and Export
    /// buttons raise GetReportCriteria and then run the report.
    /// </summary>
    public class ReportForm : StandardForm
    {
        #region Events and Members

        protected event EventHandler InitializeFormControls;
        protected event EventHandler GetReportCriteria;
        protected event EventHandler CreateReportClassEvent;

        protected BaseReportClass ReportClass;

        private ToolStrip reportToolStrip;
        private ToolStripButton toolStripPreviewButton;
        private ToolStripButton toolStripPrintButton;
        private ToolStripButton toolStripExportButton;
        private ToolStripButton toolStripHelpButton;

        #endregion

        public ReportForm() : base()
        {
            // InitializeComponent must come first, since the buttons labelled below are created
            // there.
            InitializeComponent();

            toolStripPreviewButton.Text = ButtonLabels.Preview;
            toolStripPreviewButton.ToolTipText = ButtonLabels.PreviewTip;
            toolStripPrintButton.Text = ButtonLabels.Print;
            toolStripPrintButton.ToolTipText = ButtonLabels.PrintTip;
            toolStripExportButton.Text = ButtonLabels.Export;
            toolStripExportButton.ToolTipText = ButtonLabels.ExportTip;
            toolStripHelpButton.Text = ButtonLabels.Help;
            toolStripHelpButton.ToolTipText = ButtonLabels.HelpTip;

            // ReportClass is read when the button is clicked, not when the handler is attached, so
            // it may be created later in InitializeForm; if it is still null at the click, the
            // call throws and the generic error form shows it. Example: the Print button's error
            // text ends in "ReportForm - Print Report".
            toolStripPreviewButton.Click += delegate(object sender, EventArgs e) { RunReport(delegate { ReportClass.PreviewReport(); }, "Preview"); };
            toolStripPrintButton.Click += delegate(object sender, EventArgs e) { RunReport(delegate { ReportClass.PrintReport(); }, "Print"); };
            toolStripExportButton.Click += delegate(object sender, EventArgs e) { RunReport(delegate { ReportClass.ExportReport(); }, "Export"); };
            toolStripHelpButton.Click += new EventHandler(toolStripHelpButton_Click);
        }

        /// <summary>
        /// The report class is created before the form's controls, so InitializeFormControls
        /// handlers can already use it.
        /// </summary>
        public override void InitializeForm(FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
        {
            // The base call first stores FormNumber and PririRixConnection, which the setup
            // handlers below may need.
            base.InitializeForm(_FormNumber, _PririRixConnection);

            // If CreateReportClassEvent throws, InitializeFormControls is skipped and the form
            // stays open without the controls it would have built.
            try
            {
                if (CreateReportClassEvent != null)
                    CreateReportClassEvent(this, new EventArgs());

                if (InitializeFormControls != null)
                    InitializeFormControls(this, new EventArgs());
            }
            catch (Exception ex)
            {
                ErrorMessageForm errorForm = new ErrorMessageForm();
                errorForm.GenericError("Line #:  71", "ElviTec.Core.Standard.StandardReports.ReportForm - InitializeForm", ex);
                errorForm.ShowDialog();
            }
        }

        /// <summary>
        /// The criteria are read from the form every time, so the report always uses what is on
        /// the screen when the button is clicked.
        /// </summary>
        private void RunReport(MethodInvoker report, string action)
        {
            // The wait cursor is set before the criteria are read, and the finally block restores
            // the default cursor both on success and after every caught error.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (GetReportCriteria != null)
                    GetReportCriteria(this, new EventArgs());

                // Runs the Preview, Print or Export delegate only after the criteria handlers have
                // returned without an exception.
                report();
            }
            catch (SqlException sqlE)
            {
                // SQL errors get the SQL-specific error form; this catch must stay before the
                // general one, since C# rejects a specific catch placed after a catch of
                // Exception.
                ErrorMessageForm errorForm = new ErrorMessageForm();
                errorForm.SQLException(sqlE);
                errorForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrorMessageForm errorForm = new ErrorMessageForm();
                errorForm.GenericError("Line #:  99", "ElviTec.Core.Standard.StandardReports.ReportForm - " + action + " Report", ex);
                errorForm.ShowDialog();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void toolStripHelpButton_Click(object sender, EventArgs e)
        {
            // HelpTopic is the field inherited from StandardForm; a new HelpSystemClass is created
            // for each click.
            HelpSystemClass helpSystem = new HelpSystemClass();
            helpSystem.ShowHelp(this, HelpTopic);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.reportToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripPrintButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripExportButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripHelpButton = new System.Windows.Forms.ToolStripButton();
            this.reportToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportToolStrip
            // 
            this.reportToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.reportToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPreviewButton,
            this.toolStripPrintButton,
            this.toolStripExportButton,
            this.toolStripHelpButton});
            this.reportToolStrip.Location = new System.Drawing.Point(0, 0);
            this.reportToolStrip.Name = "reportToolStrip";
            this.reportToolStrip.Padding = new System.Windows.Forms.Padding(6);
            this.reportToolStrip.TabIndex = 0;
            this.reportToolStrip.TabStop = false;
            // 
            // toolStripPreviewButton
            // 
            this.toolStripPreviewButton.Name = "toolStripPreviewButton";
            this.toolStripPreviewButton.Padding = new System.Windows.Forms.Padding(22, 1, 22, 3);
            // 
            // toolStripPrintButton
            // 
            this.toolStripPrintButton.Name = "toolStripPrintButton";
            this.toolStripPrintButton.Padding = new System.Windows.Forms.Padding(22, 1, 22, 3);
            // 
            // toolStripExportButton
            // 
            this.toolStripExportButton.Name = "toolStripExportButton";
            this.toolStripExportButton.Padding = new System.Windows.Forms.Padding(22, 1, 22, 3);
            // 
            // toolStripHelpButton
            // 
            this.toolStripHelpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripHelpButton.Name = "toolStripHelpButton";
            this.toolStripHelpButton.Padding = new System.Windows.Forms.Padding(22, 1, 22, 3);
            // 
            // ReportForm
            // 
            this.Controls.Add(this.reportToolStrip);
            this.Name = "ReportForm";
            this.reportToolStrip.ResumeLayout(false);
            this.reportToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
