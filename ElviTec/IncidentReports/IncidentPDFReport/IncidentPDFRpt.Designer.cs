namespace ElviTec.IncidentReports.IncidentPDFReport {
    using System.Drawing;
    using System.Windows.Forms;

    using ElviTec.Core.Controls;
    using ElviTec.Core.ResourceFiles;
    using ElviTec.Core.Shared;
    using ElviTec.Core.Standard;
    using ElviTec.Core.Standard.StandardReports;

    using ElviTec.DataProviders.IncidentTables;

    public partial class IncidentPDFRpt : ReportForm {
        private Label labelFirstCode;
        private Label labelLastCode;

        private ListBoxStandard listBoxFirst;
        private ListBoxStandard listBoxLast;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentPDFRpt));
            this.labelFirstCode = new System.Windows.Forms.Label();
            this.labelLastCode = new System.Windows.Forms.Label();
            this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
            this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
            this.SuspendLayout();
            // labelFirstCode
            this.labelFirstCode.AutoSize = true;
            this.labelFirstCode.Location = new System.Drawing.Point(41, 114);
            this.labelFirstCode.Name = "labelFirstCode";
            this.labelFirstCode.Size = new System.Drawing.Size(86, 15);
            this.labelFirstCode.TabIndex = 1;
            this.labelFirstCode.Text = "labelFirstCode";
            // labelLastCode
            this.labelLastCode.AutoSize = true;
            this.labelLastCode.Location = new System.Drawing.Point(41, 143);
            this.labelLastCode.Name = "labelLastCode";
            this.labelLastCode.Size = new System.Drawing.Size(86, 15);
            this.labelLastCode.TabIndex = 3;
            this.labelLastCode.Text = "labelLastCode";
            // listBoxLast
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
            this.listBoxLast.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.small;
            this.listBoxLast.Size = new System.Drawing.Size(180, 22);
            this.listBoxLast.TabIndex = 4;
            // listBoxFirst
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
            this.listBoxFirst.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.small;
            this.listBoxFirst.Size = new System.Drawing.Size(180, 22);
            this.listBoxFirst.TabIndex = 2;
            // IncidentPDFRpt
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 262);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.labelFirstCode);
            this.Controls.Add(this.labelLastCode);
            this.Controls.Add(this.listBoxLast);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "IncidentPDFRpt";
            this.Text = "IncidentPDFRpt";
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
