/*
 * Collects the criteria for the injured employee list and hands them to an
 * InjuredEmployeeRptClass. The constructor builds the controls and subscribes to two ReportForm
 * events. InitializeFormControls fills the combo and list boxes and creates the report class.
 * GetReportCriteria then copies the chosen level and the code range into that object. The form's
 * connection and its ReportClass are the state the two handlers share.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.Standard.StandardReports;

namespace ElviTec.IncidentReports.InjuredEmployeeReport
{
    /// <summary>
    /// Criteria form for the injured employee list. It collects the report level and a first and
    /// last code.
    /// </summary>
    public class InjuredEmployeeRpt : ReportForm
    {
        private System.Windows.Forms.Label labelFirstCode;
        private System.Windows.Forms.Label labelLastCode;
        private Core.Controls.ListBoxStandard listBoxFirst;
        private Core.Controls.ListBoxStandard listBoxLast;
        private Core.Controls.ComboBoxCtrl comboReportLevel;
        private System.Windows.Forms.Label labelReportLevel;

        public InjuredEmployeeRpt()
        {
            InitializeComponent();

            this.MinimumSize = new System.Drawing.Size(550, 300);

            this.HelpTopic = "Injured Employee List";
            // The handlers are attached after InitializeComponent, so every control they touch
            // already exists when the base form raises these events.
            base.InitializeFormControls += this.InjuredEmployeeRpt_InitializeFormControls;
            base.GetReportCriteria += this.InjuredEmployeeRpt_GetReportCriteria;
        }

        /// <summary>
        /// ReportClass is only created in InitializeFormControls, so that handler must have run
        /// before this one.
        /// </summary>
        private void InjuredEmployeeRpt_GetReportCriteria(object sender, System.EventArgs e)
        {
            // This string is compared with ReportLabels.Summary in InjuredEmployeeRptClass, so the
            // combo items must come from the same resource.
            this.ReportClass.ReportLevel = this.comboReportLevel.SelectedItem.ToString();
            // The range is taken from the text shown in each box, so a code typed by the user is
            // passed on as it is.
            this.ReportClass.FirstCriteriaFirstCode = this.listBoxFirst.Text;
            this.ReportClass.FirstCriteriaLastCode = this.listBoxLast.Text;
        }

        private void InjuredEmployeeRpt_InitializeFormControls(object sender, System.EventArgs e)
        {
            this.Text = Core.ResourceFiles.ReportNames.InjuredEmployeeList;

            this.comboReportLevel.Items.Add(Core.ResourceFiles.ReportLabels.Summary);
            this.comboReportLevel.Items.Add(Core.ResourceFiles.ReportLabels.Detail);

            // Summary is preselected, so SelectedItem is not null when criteria are read.
            this.comboReportLevel.SelectedIndex = 0;

            // Both boxes browse the IncidentMaster records, which are the codes that the report's
            // @FirstCode and @LastCode parameters bound.
            this.listBoxFirst.InitializeControl(this.PririRixConnection, Core.Shared.Constants.FormNumbers.IncidentMaster);
            // The first box starts on the first record and the last box on the last, so an
            // untouched form covers the whole range.
            this.listBoxFirst.MoveFirstRecord();

            this.listBoxLast.InitializeControl(this.PririRixConnection, Core.Shared.Constants.FormNumbers.IncidentMaster);
            this.listBoxLast.MoveLastRecord();

            // This overrides the true value set in the designer code.
            this.listBoxFirst.HasShortCutKey = false;
            this.listBoxLast.HasShortCutKey = false;

            this.ReportClass = new InjuredEmployeeRptClass();
            // The report class uses this connection when its data provider builds its commands in
            // GetReportDocument.
            this.ReportClass.PririRixConnection = this.PririRixConnection;
            // This is the same form number that InjuredEmployeeRptClass passes to its data
            // provider.
            this.ReportClass.ReportNumber = Core.Shared.Constants.FormNumbers.InjuredEmployeeList;

            // These resource strings replace the placeholder label texts set in the designer code.
            this.labelReportLevel.Text = Core.ResourceFiles.FormLabels.ReportLevel;
            this.labelFirstCode.Text = Core.ResourceFiles.FormLabels.FirstCode;
            this.labelLastCode.Text = Core.ResourceFiles.FormLabels.LastCode;
        }

        #region " Windows Form Designer generated code "

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer's component container is released before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The level combo sits at the top, with the first and last code boxes below it, and the
        /// tab order follows that layout: TabIndex 1 to 6.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjuredEmployeeRpt));
            this.labelFirstCode = new System.Windows.Forms.Label();
            this.labelLastCode = new System.Windows.Forms.Label();
            this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
            this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
            this.comboReportLevel = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.labelReportLevel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFirstCode
            // 
            this.labelFirstCode.AutoSize = true;
            this.labelFirstCode.Location = new System.Drawing.Point(41, 114);
            this.labelFirstCode.Name = "labelFirstCode";
            this.labelFirstCode.Size = new System.Drawing.Size(86, 15);
            this.labelFirstCode.TabIndex = 3;
            this.labelFirstCode.Text = "labelFirstCode";
            // 
            // labelLastCode
            // 
            this.labelLastCode.AutoSize = true;
            this.labelLastCode.Location = new System.Drawing.Point(41, 143);
            this.labelLastCode.Name = "labelLastCode";
            this.labelLastCode.Size = new System.Drawing.Size(86, 15);
            this.labelLastCode.TabIndex = 5;
            this.labelLastCode.Text = "labelLastCode";
            // 
            // listBoxLast
            // 
            this.listBoxLast.AllowNullValue = false;
            this.listBoxLast.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listBoxLast.BackColor = System.Drawing.Color.Transparent;
            this.listBoxLast.CanAddRecord = true;
            this.listBoxLast.DefaultFilter = "NO FILTER";
            this.listBoxLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxLast.HasShortCutKey = true;
            this.listBoxLast.HasUnknownCode = true;
            this.listBoxLast.IsNumericField = false;
            this.listBoxLast.Location = new System.Drawing.Point(147, 139);
            this.listBoxLast.Margin = new System.Windows.Forms.Padding(12);
            this.listBoxLast.MaximumLength = 32767;
            this.listBoxLast.MaximumSize = new System.Drawing.Size(180, 22);
            this.listBoxLast.MinimumSize = new System.Drawing.Size(180, 22);
            this.listBoxLast.Name = "listBoxLast";
            this.listBoxLast.PrimaryKey = 0;
            this.listBoxLast.RequireKey = true;
            this.listBoxLast.SetControlWidth = Core.Shared.Constants.ListBoxWidth._180;
            this.listBoxLast.Size = new System.Drawing.Size(180, 22);
            this.listBoxLast.TabIndex = 6;
            // 
            // listBoxFirst
            // 
            this.listBoxFirst.AllowNullValue = false;
            this.listBoxFirst.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listBoxFirst.BackColor = System.Drawing.Color.Transparent;
            this.listBoxFirst.CanAddRecord = true;
            this.listBoxFirst.DefaultFilter = "NO FILTER";
            this.listBoxFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxFirst.HasShortCutKey = true;
            this.listBoxFirst.HasUnknownCode = true;
            this.listBoxFirst.IsNumericField = false;
            this.listBoxFirst.Location = new System.Drawing.Point(147, 110);
            this.listBoxFirst.Margin = new System.Windows.Forms.Padding(12);
            this.listBoxFirst.MaximumLength = 32767;
            this.listBoxFirst.MaximumSize = new System.Drawing.Size(180, 22);
            this.listBoxFirst.MinimumSize = new System.Drawing.Size(180, 22);
            this.listBoxFirst.Name = "listBoxFirst";
            this.listBoxFirst.PrimaryKey = 0;
            this.listBoxFirst.RequireKey = true;
            this.listBoxFirst.SetControlWidth = Core.Shared.Constants.ListBoxWidth._180;
            this.listBoxFirst.Size = new System.Drawing.Size(180, 22);
            this.listBoxFirst.TabIndex = 4;
            // 
            // comboReportLevel
            // 
            this.comboReportLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReportLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboReportLevel.FormattingEnabled = true;
            this.comboReportLevel.Location = new System.Drawing.Point(147, 81);
            this.comboReportLevel.Name = "comboReportLevel";
            this.comboReportLevel.Size = new System.Drawing.Size(151, 23);
            this.comboReportLevel.TabIndex = 2;
            // 
            // labelReportLevel
            // 
            this.labelReportLevel.AutoSize = true;
            this.labelReportLevel.Location = new System.Drawing.Point(41, 84);
            this.labelReportLevel.Name = "labelReportLevel";
            this.labelReportLevel.Size = new System.Drawing.Size(100, 15);
            this.labelReportLevel.TabIndex = 1;
            this.labelReportLevel.Text = "labelReportLevel";
            // 
            // InjuredEmployeeRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 262);
            this.Controls.Add(this.comboReportLevel);
            this.Controls.Add(this.labelReportLevel);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.labelFirstCode);
            this.Controls.Add(this.labelLastCode);
            this.Controls.Add(this.listBoxLast);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "InjuredEmployeeRpt";
            this.Text = "InjuredEmployeeRpt";
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.Controls.SetChildIndex(this.labelReportLevel, 0);
            this.Controls.SetChildIndex(this.comboReportLevel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
