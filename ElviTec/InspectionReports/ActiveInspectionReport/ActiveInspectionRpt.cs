/*
 * Collects report criteria for the active inspection list in a Windows Forms dialog built on
 * ReportForm. The constructor lays out the controls and subscribes two handlers to base-class
 * events. The InitializeFormControls handler fills the level combo with upper-cased Summary and
 * Detail labels, binds both list boxes to the active inspection form's records and creates the
 * ActiveInspectionRptClass instance. The GetReportCriteria handler copies the chosen level and the
 * two codes onto that same instance, so the two handlers share ReportClass as state.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.InspectionReports.ActiveInspectionReport
{
    /// <summary>
    /// Report criteria form: the user picks Summary or Detail and a first/last active inspection
    /// number, which are handed to ActiveInspectionRptClass.
    /// </summary>
    public class ActiveInspectionRpt : ReportForm
    {
        private Label labelFirstCode;
        private Label labelLastCode;
        private ListBoxStandard listBoxFirst;
        private ListBoxStandard listBoxLast;
        private ComboBoxCtrl comboReportLevel;
        private Label labelReportLevel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The container is disposed only when disposing is true and it exists; base.Dispose runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All layout runs between SuspendLayout and ResumeLayout(false), and the final
        /// PerformLayout applies it once. Each SetChildIndex call moves a control to index 0, so
        /// comboReportLevel, set last, ends up first in the collection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveInspectionRpt));
            this.labelFirstCode = new Label();
            this.labelLastCode = new Label();
            this.listBoxLast = new ListBoxStandard();
            this.listBoxFirst = new ListBoxStandard();
            this.comboReportLevel = new ComboBoxCtrl();
            this.labelReportLevel = new Label();
            this.SuspendLayout();
            this.labelFirstCode.AutoSize = true;
            this.labelFirstCode.Location = new System.Drawing.Point(41, 114);
            this.labelFirstCode.Name = "labelFirstCode";
            this.labelFirstCode.Size = new System.Drawing.Size(86, 15);
            this.labelFirstCode.TabIndex = 3;
            this.labelFirstCode.Text = "labelFirstCode";
            this.labelLastCode.AutoSize = true;
            this.labelLastCode.Location = new System.Drawing.Point(41, 143);
            this.labelLastCode.Name = "labelLastCode";
            this.labelLastCode.Size = new System.Drawing.Size(86, 15);
            this.labelLastCode.TabIndex = 5;
            this.labelLastCode.Text = "labelLastCode";
            this.listBoxLast.AllowNullValue = false;
            this.listBoxLast.AutoValidate = AutoValidate.Disable;
            this.listBoxLast.BackColor = System.Drawing.Color.Transparent;
            this.listBoxLast.CanAddRecord = true;
            this.listBoxLast.DefaultFilter = "NO FILTER";
            this.listBoxLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxLast.HasShortCutKey = true;
            this.listBoxLast.HasUnknownCode = true;
            this.listBoxLast.IsNumericField = false;
            this.listBoxLast.Location = new System.Drawing.Point(147, 139);
            this.listBoxLast.Margin = new Padding(12);
            this.listBoxLast.MaximumLength = 32767;
            this.listBoxLast.MaximumSize = new System.Drawing.Size(180, 22);
            this.listBoxLast.MinimumSize = new System.Drawing.Size(180, 22);
            this.listBoxLast.Name = "listBoxLast";
            this.listBoxLast.PrimaryKey = 0;
            this.listBoxLast.RequireKey = true;
            this.listBoxLast.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth._180;
            this.listBoxLast.Size = new System.Drawing.Size(180, 22);
            this.listBoxLast.TabIndex = 6;
            this.listBoxFirst.AllowNullValue = false;
            this.listBoxFirst.AutoValidate = AutoValidate.Disable;
            this.listBoxFirst.BackColor = System.Drawing.Color.Transparent;
            this.listBoxFirst.CanAddRecord = true;
            this.listBoxFirst.DefaultFilter = "NO FILTER";
            this.listBoxFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxFirst.HasShortCutKey = true;
            this.listBoxFirst.HasUnknownCode = true;
            this.listBoxFirst.IsNumericField = false;
            this.listBoxFirst.Location = new System.Drawing.Point(147, 110);
            this.listBoxFirst.Margin = new Padding(12);
            this.listBoxFirst.MaximumLength = 32767;
            this.listBoxFirst.MaximumSize = new System.Drawing.Size(180, 22);
            this.listBoxFirst.MinimumSize = new System.Drawing.Size(180, 22);
            this.listBoxFirst.Name = "listBoxFirst";
            this.listBoxFirst.PrimaryKey = 0;
            this.listBoxFirst.RequireKey = true;
            this.listBoxFirst.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth._180;
            this.listBoxFirst.Size = new System.Drawing.Size(180, 22);
            this.listBoxFirst.TabIndex = 4;
            this.comboReportLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboReportLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboReportLevel.FormattingEnabled = true;
            this.comboReportLevel.Location = new System.Drawing.Point(147, 81);
            this.comboReportLevel.Name = "comboReportLevel";
            this.comboReportLevel.Size = new System.Drawing.Size(178, 23);
            this.comboReportLevel.TabIndex = 2;
            this.labelReportLevel.AutoSize = true;
            this.labelReportLevel.Location = new System.Drawing.Point(41, 84);
            this.labelReportLevel.Name = "labelReportLevel";
            this.labelReportLevel.Size = new System.Drawing.Size(100, 15);
            this.labelReportLevel.TabIndex = 1;
            this.labelReportLevel.Text = "labelReportLevel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 262);
            this.Controls.Add(this.comboReportLevel);
            this.Controls.Add(this.labelReportLevel);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.labelFirstCode);
            this.Controls.Add(this.labelLastCode);
            this.Controls.Add(this.listBoxLast);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "ActiveInspectionRpt";
            this.Text = "ActiveInspectionRpt";
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.Controls.SetChildIndex(this.labelReportLevel, 0);
            this.Controls.SetChildIndex(this.comboReportLevel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region
        public ActiveInspectionRpt()
        {
            InitializeComponent();
            MinimumSize = new System.Drawing.Size(550, 300);
            HelpTopic = "Active Inspection List";
            // The constructor only wires these handlers; no report state exists until the base
            // class raises InitializeFormControls.
            InitializeFormControls += new EventHandler(ActiveInspectionRpt_InitializeFormControls);
            GetReportCriteria += new EventHandler(ActiveInspectionRpt_GetReportCriteria);
        }
        #endregion
        #region
        void ActiveInspectionRpt_GetReportCriteria(object sender, EventArgs e)
        {
            // SelectedItem is never null here because InitializeFormControls selects index 0 and
            // the DropDownList style stops the user clearing it. ReportType gets the exact
            // uppercased label text.
            ReportClass.ReportType = comboReportLevel.SelectedItem.ToString();
            // The list box text is passed as typed; this handler never checks that the first code
            // sorts before the last.
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }
        #endregion
        #region
        void ActiveInspectionRpt_InitializeFormControls(object sender, EventArgs e)
        {
            Text = ReportNames.ActiveInspectionList;
            comboReportLevel.Items.Add(ReportLabels.Summary.ToUpper());
            comboReportLevel.Items.Add(ReportLabels.Detail.ToUpper());
            comboReportLevel.SelectedIndex = 0;
            // The first box starts on the first record and the last box on the last, so the
            // default range covers every active inspection.
            listBoxFirst.InitializeControl(PririRixConnection, ElviTec.Core.Shared.Constants.FormNumbers.ActiveInspectionForm);
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(PririRixConnection, ElviTec.Core.Shared.Constants.FormNumbers.ActiveInspectionForm);
            listBoxLast.MoveLastRecord();
            // Shortcut keys are switched off after the boxes are bound and positioned, overriding
            // the true value set in InitializeComponent.
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;
            // ReportClass exists only after this handler runs, so GetReportCriteria depends on it
            // having run first.
            ReportClass = new ActiveInspectionRptClass();
            ReportClass.PririRixConnection = PririRixConnection;
            ReportClass.ReportNumber = ElviTec.Core.Shared.Constants.FormNumbers.ActiverInspectionList;
            // Resource strings replace the designer placeholder texts on the three labels.
            labelReportLevel.Text = FormLabels.ReportLevel;
            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
        #endregion
    }
}
