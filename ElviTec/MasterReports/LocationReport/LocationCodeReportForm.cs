/*
 * A criteria form for the location code list report. It adds a report level choice, Summary or
 * Detail, to the first and last location code pickers. When the InitializeFormControls handler
 * runs, it fills the level list, loads both pickers from the location master table, and creates
 * the LocationCodeRptClass. When the GetReportCriteria handler runs, it copies the level text and
 * the two codes into that class. The handler that creates ReportClass must therefore run before
 * criteria are gathered.
 */
using Microsoft.VisualBasic;
using ElviTec.Core.ResourceFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.LocationReport
{
    public class LocationCodeReportForm : ReportForm
    {

        //Inherits variables and controls from the parent report form.

        private System.Windows.Forms.Label labelFirstCode;

        private System.Windows.Forms.Label labelLastCode;

        private ElviTec.Core.Controls.ListBoxStandard listBoxFirst;

        private ElviTec.Core.Controls.ListBoxStandard listBoxLast;

        private Label LabelReportLevel;

        private ElviTec.Core.Controls.ComboBoxCtrl comboReportLevel;
        private IContainer components = null;

        public LocationCodeReportForm()
        {
            
            //This call is required by the designer.
            InitializeComponent();
            
            //Add any initialization after the InitializeComponent() call.
            this.MinimumSize = new Size(550, 300);
            HelpTopic = "Location Code List";
            this.InitializeFormControls += LocationCodeReportForm_InitializeFormControls;
            GetReportCriteria += LocationCodeReportForm_GetReportCriteria;
        }

        private void LocationCodeReportForm_GetReportCriteria(object sender, System.EventArgs e)
        {
            // The level is passed as the combo's display text, either the Summary or the Detail
            // label text. The designer's DropDownList style keeps free typing out.
            ReportClass.ReportLevel = comboReportLevel.Text;
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void LocationCodeReportForm_InitializeFormControls(object sender, System.EventArgs e)
        {
            this.Text = ReportNames.LocationCodeList;
            LabelReportLevel.Text = FormLabels.ReportLevel;
            // The items are appended rather than replaced, so running this handler twice would
            // list each level twice.
            comboReportLevel.Items.Add(FormLabels.Summary);
            comboReportLevel.Items.Add(FormLabels.Detail);
            // Index 0 makes Summary the default level.
            comboReportLevel.SelectedIndex = 0;

            // Both pickers read the location master table. The first starts on the first record
            // and the last on the last, giving a full range by default.
            listBoxFirst.InitializeControl(this.PririRixConnection, FormNumbers.LocationCodeMaster);
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(this.PririRixConnection, FormNumbers.LocationCodeMaster);
            listBoxLast.MoveLastRecord();
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;

            // The report class gets the form's connection and a fixed report number. The
            // GetReportCriteria handler later fills in its level and code range.
            ReportClass = new LocationCodeRptClass();
            ReportClass.PririRixConnection = this.PririRixConnection;
            ReportClass.ReportNumber = FormNumbers.LocationCodeRpt;
            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Stacks the level combo above the two code pickers. Tab order runs from the level to the
        /// first code and then to the last code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationCodeReportForm));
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
            this.listBoxLast.AutoValidate = AutoValidate.Disable;
            this.listBoxLast.BackColor = System.Drawing.Color.Transparent;
            this.listBoxLast.CanAddRecord = true;
            this.listBoxLast.DefaultFilter = "NO FILTER";
            this.listBoxLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxLast.HasShortCutKey = true;
            this.listBoxLast.HasUnknownCode = true;
            this.listBoxLast.IsNumericField = false;
            this.listBoxLast.Location = new System.Drawing.Point(148, 146);
            this.listBoxLast.Margin = new Padding(12);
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
            this.listBoxFirst.AutoValidate = AutoValidate.Disable;
            this.listBoxFirst.BackColor = System.Drawing.Color.Transparent;
            this.listBoxFirst.CanAddRecord = true;
            this.listBoxFirst.DefaultFilter = "NO FILTER";
            this.listBoxFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxFirst.HasShortCutKey = true;
            this.listBoxFirst.HasUnknownCode = true;
            this.listBoxFirst.IsNumericField = false;
            this.listBoxFirst.Location = new System.Drawing.Point(148, 117);
            this.listBoxFirst.Margin = new Padding(12);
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
            // LocationCodeReportForm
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
            this.Icon = ((Icon)resources.GetObject("$this.Icon"));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "LocationCodeReportForm";
            this.Text = "LocationCodeRpt";
            this.Controls.SetChildIndex(this.LabelReportLevel, 0);
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.Controls.SetChildIndex(this.comboReportLevel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
