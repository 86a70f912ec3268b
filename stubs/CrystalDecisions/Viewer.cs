// Stand-in for Crystal Reports (namespace CrystalDecisions.Windows.Forms). No Crystal Reports runtime
// can be had here, so the viewer renders no layout: it shows the texts its report's text objects were
// given (title, company, print date, criteria, column labels) above the report's rows in a plain
// read-only grid.
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly DataGridView dataGridView = new DataGridView();
        private object reportSource;

        public CrystalReportViewer()
        {
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Dock = DockStyle.Top;
            dataGridView.ReadOnly = true;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.Dock = DockStyle.Fill;
            // The grid is added first so the text box docks above it.
            Controls.Add(dataGridView);
            Controls.Add(textBox);
        }

        public int ActiveViewIndex { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool DisplayBackgroundEdge { get; set; }
        public bool DisplayToolbar { get; set; }
        public bool EnableDrillDown { get; set; }
        public bool EnableToolTips { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGotoPageButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowPageNavigateButtons { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowTextSearchButton { get; set; }
        public bool ShowZoomButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>
        /// The ReportDocument to show; null clears the viewer.
        /// </summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument document = value as ReportDocument;
                List<string> texts = document != null ? document.Texts() : new List<string>();
                textBox.Lines = texts.ToArray();
                textBox.Height = (texts.Count + 1) * textBox.Font.Height + 8;
                dataGridView.DataSource = document != null ? document.DataTable : null;
            }
        }

        /// <summary>
        /// Accepted and ignored: the plain grid has one size.
        /// </summary>
        public void Zoom(int zoomLevel)
        {
        }
    }
}
