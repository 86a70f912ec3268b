/*
 * Shows a Crystal Reports ReportDocument in a viewer that fills the form, and remembers the form's
 * size and position between uses. PreviewReport takes the document, sizes and places the form from
 * saved settings or from screen-based defaults, sets up the viewer toolbar and shows the form
 * without blocking. On closing, the viewer is detached and disposed, the bounds are saved if the
 * window is in normal state, and the document is closed and disposed, so the form takes ownership
 * of the document it is given. An error in either step is shown in a modal ErrorMessageForm, and
 * the wait cursor is reset in every case.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CrystalDecisions.CrystalReports.Engine;

using ElviTec.Core.Standard.Properties;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.DataProvider;

namespace ElviTec.Core.Standard.StandardReports
{
    public partial class ReportViewer : StandardForm
    {
        # region ================ Declarations ============

        public ReportViewer() : base()
        {
            InitializeComponent();

            // This replaces the 700 by 450 minimum set in InitializeComponent.
            this.MinimumSize = new Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;

            this.FormClosing += new FormClosingEventHandler(ReportViewer_FormClosing);

            this.crystalReportViewer1.Zoom(1);
        }
        #endregion

        #region =========== Methods =============

        public void PreviewReport(ReportDocument _reportDocument)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Kept in a field so that ReportViewer_FormClosing can close and dispose it.
                this.ReportDocument = _reportDocument;

                // Manual start position is needed for the Location assigned below to be used
                // instead of centering.
                this.StartPosition = FormStartPosition.Manual;
                // The minimum becomes half of the primary screen, for example 960 by 540 on a 1920
                // by 1080 screen.
                this.MinimumSize = new Size(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);

                if (!Settings.Default.ReportViewerFormSize.IsEmpty)
                {
                   this.Size = Settings.Default.ReportViewerFormSize;
                }
                else
                {
                    // With no saved size the form nearly fills the screen: on 1920 by 1080 it
                    // becomes 1900 wide by 900 high, placed at top 120 and left 0 below.
                    this.Height = Screen.PrimaryScreen.Bounds.Height - 180;
                    this.Width = Screen.PrimaryScreen.Bounds.Width - 20;
                }

                if (!Settings.Default.ReportViewerFormLocation.IsEmpty)
                {
                   this.Location = Settings.Default.ReportViewerFormLocation;
                }
                else
                {
                    this.Top = 120;
                    this.Left = 0;
                }

                this.Icon = Images.PririRixIcon;

                this.crystalReportViewer1.BorderStyle = BorderStyle.None;
                this.crystalReportViewer1.DisplayStatusBar = true;
                this.crystalReportViewer1.DisplayBackgroundEdge = true;
                this.crystalReportViewer1.DisplayToolbar = true;
                this.crystalReportViewer1.EnableDrillDown = false;                
                this.crystalReportViewer1.EnableToolTips = true;                
                this.crystalReportViewer1.ReportSource = _reportDocument;
                this.crystalReportViewer1.ShowCloseButton = true;
                this.crystalReportViewer1.ShowExportButton = true;
                this.crystalReportViewer1.ShowGotoPageButton = true;
                this.crystalReportViewer1.ShowGroupTreeButton = true;
                this.crystalReportViewer1.ShowPageNavigateButtons = true;
                this.crystalReportViewer1.ShowPrintButton = true;
                this.crystalReportViewer1.ShowParameterPanelButton = false;
                this.crystalReportViewer1.ShowRefreshButton = true;
                this.crystalReportViewer1.ShowTextSearchButton = true;
                this.crystalReportViewer1.ShowZoomButton = true;
                this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;

                // Show is non-modal, so PreviewReport returns while the report stays open.
                base.Show();
                // The zoom is set again once the viewer is on screen with the report loaded.
                this.crystalReportViewer1.Zoom(1);
            }
            catch (Exception ex)
            {
                ErrorMessageForm emf = new ErrorMessageForm();
                emf.GenericError("Line #:  51", "ElviTec.Core.Standard.StandardReports.ReportViewer - Preview Report", ex);
                emf.ShowDialog();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The viewer is detached from the document and disposed before the document itself
                // is closed further down.
                this.crystalReportViewer1.ReportSource = null;
                this.crystalReportViewer1.Dispose();

                // Bounds are stored only in normal state, so a maximized or minimized window does
                // not overwrite the saved size and location.
                if (this.WindowState == FormWindowState.Normal)
                {
                    Settings.Default.ReportViewerFormSize = this.Size;
                    Settings.Default.ReportViewerFormLocation = this.Location;
                    Settings.Default.Save();
                }
                // A null check allows the form to close when PreviewReport was never called.
                if (this.ReportDocument != null)
                {
                    this.ReportDocument.Close();
                    this.ReportDocument.Dispose();
                }
            }
            catch (Exception ex)
            {
                ErrorMessageForm emf = new ErrorMessageForm();
                emf.GenericError("Line #:  107", "ElviTec.Core.Standard.StandardReports.ReportViewer - Form Closing", ex);
                emf.ShowDialog();
            } 
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region =========== Components ========
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        /// <summary>
        /// Set by PreviewReport and released in ReportViewer_FormClosing.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument ReportDocument;
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.Size = new System.Drawing.Size(984, 562);
            this.crystalReportViewer1.TabIndex = 0;
            this.crystalReportViewer1.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // ReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.crystalReportViewer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "ReportViewer";
            this.Text = "ReportViewer";
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
