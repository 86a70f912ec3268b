namespace ElviTec.MasterReports.InsuranceCompanyReport
{
    partial class InsuranceCompanyReportForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsuranceCompanyReportForm));
            this.labelFirstCode = new System.Windows.Forms.Label();
            this.labelLastCode = new System.Windows.Forms.Label();
            this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
            this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
            this.LabelReportLevel = new System.Windows.Forms.Label();
            this.comboReportLevel = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.SuspendLayout();
            // 
            // labelFirstCode
            // 
            this.labelFirstCode.AutoSize = true;
            this.labelFirstCode.Location = new System.Drawing.Point(42, 121);
            this.labelFirstCode.Name = "labelFirstCode";
            this.labelFirstCode.Size = new System.Drawing.Size(86, 15);
            this.labelFirstCode.TabIndex = 3;
            this.labelFirstCode.Text = "labelFirstCode";
            // 
            // labelLastCode
            // 
            this.labelLastCode.AutoSize = true;
            this.labelLastCode.Location = new System.Drawing.Point(42, 150);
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
            this.listBoxLast.Location = new System.Drawing.Point(148, 146);
            this.listBoxLast.Margin = new System.Windows.Forms.Padding(12);
            this.listBoxLast.MaximumLength = 32767;
            this.listBoxLast.MaximumSize = new System.Drawing.Size(335, 22);
            this.listBoxLast.MinimumSize = new System.Drawing.Size(335, 22);
            this.listBoxLast.Name = "listBoxLast";
            this.listBoxLast.PrimaryKey = 0;
            this.listBoxLast.RequireKey = true;
            this.listBoxLast.Size = new System.Drawing.Size(335, 22);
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
            this.listBoxFirst.Location = new System.Drawing.Point(148, 117);
            this.listBoxFirst.Margin = new System.Windows.Forms.Padding(12);
            this.listBoxFirst.MaximumLength = 32767;
            this.listBoxFirst.MaximumSize = new System.Drawing.Size(335, 22);
            this.listBoxFirst.MinimumSize = new System.Drawing.Size(335, 22);
            this.listBoxFirst.Name = "listBoxFirst";
            this.listBoxFirst.PrimaryKey = 0;
            this.listBoxFirst.RequireKey = true;
            this.listBoxFirst.Size = new System.Drawing.Size(335, 22);
            this.listBoxFirst.TabIndex = 4;
            // 
            // LabelReportLevel
            // 
            this.LabelReportLevel.AutoSize = true;
            this.LabelReportLevel.Location = new System.Drawing.Point(42, 92);
            this.LabelReportLevel.Name = "LabelReportLevel";
            this.LabelReportLevel.Size = new System.Drawing.Size(100, 15);
            this.LabelReportLevel.TabIndex = 1;
            this.LabelReportLevel.Text = "labelReportLevel";
            // 
            // comboReportLevel
            // 
            this.comboReportLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReportLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboReportLevel.FormattingEnabled = true;
            this.comboReportLevel.Location = new System.Drawing.Point(148, 88);
            this.comboReportLevel.Name = "comboReportLevel";
            this.comboReportLevel.Size = new System.Drawing.Size(140, 23);
            this.comboReportLevel.TabIndex = 2;
            // 
            // InsuranceCompanyReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 262);
            this.Controls.Add(this.comboReportLevel);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.labelFirstCode);
            this.Controls.Add(this.labelLastCode);
            this.Controls.Add(this.listBoxLast);
            this.Controls.Add(this.LabelReportLevel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "InsuranceCompanyReportForm";
            this.Text = "InsuranceCompanyList";
            this.Controls.SetChildIndex(this.LabelReportLevel, 0);
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.Controls.SetChildIndex(this.comboReportLevel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFirstCode;
        private System.Windows.Forms.Label labelLastCode;
        private ElviTec.Core.Controls.ListBoxStandard listBoxFirst;
        private ElviTec.Core.Controls.ListBoxStandard listBoxLast;
        private System.Windows.Forms.Label LabelReportLevel;
        private ElviTec.Core.Controls.ComboBoxCtrl comboReportLevel;
    }
}
