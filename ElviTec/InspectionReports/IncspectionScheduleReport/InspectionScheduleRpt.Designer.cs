using ElviTec.Core.Shared;

namespace ElviTec.InspectionReports.IncspectionScheduleReport
{
    partial class InspectionScheduleRpt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectionScheduleRpt));
            this.labelFirstCode = new System.Windows.Forms.Label();
            this.labelLastCode = new System.Windows.Forms.Label();
            this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
            this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
            this.comboReportType = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.labelReportType = new System.Windows.Forms.Label();
            this.labelNextDate = new System.Windows.Forms.Label();
            this.dateNextDate = new ElviTec.Core.Controls.DateStandard(); 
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
            this.listBoxLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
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
            this.listBoxLast.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.OneColumn;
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
            this.listBoxFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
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
            this.listBoxFirst.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.OneColumn;
            this.listBoxFirst.Size = new System.Drawing.Size(180, 22);
            this.listBoxFirst.TabIndex = 4;
            // 
            // comboReportType
            // 
            this.comboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular);
            this.comboReportType.FormattingEnabled = true;
            this.comboReportType.Location = new System.Drawing.Point(147, 81);
            this.comboReportType.Name = "comboReportType";
            this.comboReportType.Size = new System.Drawing.Size(343, 23);
            this.comboReportType.TabIndex = 2;
            // 
            // labelReportType
            // 
            this.labelReportType.AutoSize = true;
            this.labelReportType.Location = new System.Drawing.Point(41, 84);
            this.labelReportType.Name = "labelReportType";
            this.labelReportType.Size = new System.Drawing.Size(97, 15);
            this.labelReportType.TabIndex = 1;
            this.labelReportType.Text = "labelReportType";
            // 
            // labelNextDate
            // 
            this.labelNextDate.AutoSize = true;
            this.labelNextDate.Location = new System.Drawing.Point(41, 171);
            this.labelNextDate.Name = "labelNextDate";
            this.labelNextDate.Size = new System.Drawing.Size(85, 15);
            this.labelNextDate.TabIndex = 7;
            this.labelNextDate.Text = "labelNextDate";
            // 
            // dateNextDate
            // 
            this.dateNextDate.DateValue = null;
            this.dateNextDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateNextDate.Location = new System.Drawing.Point(147, 168);
            this.dateNextDate.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateNextDate.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateNextDate.Name = "dateNextDate";
            this.dateNextDate.Size = new System.Drawing.Size(80, 21);
            this.dateNextDate.TabIndex = 8; 
            // 
            // InspectionScheduleRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 262);
            this.Controls.Add(this.dateNextDate);
            this.Controls.Add(this.labelNextDate);
            this.Controls.Add(this.comboReportType);
            this.Controls.Add(this.labelReportType);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.labelFirstCode);
            this.Controls.Add(this.labelLastCode);
            this.Controls.Add(this.listBoxLast);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "InspectionScheduleRpt";
            this.Text = "InspectionScheduleRpt";
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.Controls.SetChildIndex(this.labelReportType, 0);
            this.Controls.SetChildIndex(this.comboReportType, 0);
            this.Controls.SetChildIndex(this.labelNextDate, 0);
            this.Controls.SetChildIndex(this.dateNextDate, 0);
            this.ResumeLayout(false);
            this.PerformLayout(); 
        }

        private System.Windows.Forms.Label labelFirstCode;
        private System.Windows.Forms.Label labelLastCode;
        private ElviTec.Core.Controls.ListBoxStandard listBoxFirst;
        private ElviTec.Core.Controls.ListBoxStandard listBoxLast;
        private ElviTec.Core.Controls.ComboBoxCtrl comboReportType;
        private System.Windows.Forms.Label labelReportType;
        private System.Windows.Forms.Label labelNextDate;
        private ElviTec.Core.Controls.DateStandard dateNextDate;
    }
}
