/*
 * A criteria form for the training class code list report. The user picks a first and last
 * training class code, and these are passed as a range to a TrainingClassCodeRptClass. The report
 * class is created inside the InitializeFormControls handler together with loading the pickers,
 * and there is no separate report class event here. As a result, the GetReportCriteria handler
 * needs that initialization to have run, or ReportClass has nothing to receive the codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using Microsoft.VisualBasic;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.Shared.Constants;


namespace ElviTec.MasterReports.ClassReport
{
    public class TrainingClassCodeReportForm : ReportForm
    {

        //Inherits variables and controls from the parent report form.

        private Label labelFirstCode;

        private Label labelLastCode;

        private ElviTec.Core.Controls.ListBoxStandard listBoxFirst;

        private ElviTec.Core.Controls.ListBoxStandard listBoxLast;
        private IContainer components = null;

         public TrainingClassCodeReportForm()
        {
            
            //This call is required by the designer.
            InitializeComponent();
            
            //Add any initialization after the InitializeComponent() call.
            this.MinimumSize = new Size(550, 300);
            // The help topic is fixed here because this form serves only one report.
            HelpTopic = "Training Class Code List";
            this.InitializeFormControls += TrainingClassCodeReportForm_InitializeFormControls;
            GetReportCriteria += TrainingClassCodeReportForm_GetReportCriteria;
        }

        private void TrainingClassCodeReportForm_GetReportCriteria(object sender, System.EventArgs e)
        {
            // Copies the displayed codes of both pickers into the report class as the start and
            // end of the range.
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        /// <summary>
        /// Sets the caption and loads both pickers from the training class master table. The first
        /// picker is moved to the first record and the last to the last, so the default range spans
        /// the whole table.
        /// </summary>
        private void TrainingClassCodeReportForm_InitializeFormControls(object sender, System.EventArgs e)
        {
            this.Text = ReportNames.TrainingClassCodeList;
            listBoxFirst.InitializeControl(this.PririRixConnection, FormNumbers.TrainingClassCodeMaster);
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(this.PririRixConnection, FormNumbers.TrainingClassCodeMaster);
            listBoxLast.MoveLastRecord();
            // Overrides the designer's true setting for the pickers' shortcut keys.
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;

            // The report class is built here with the form's connection and a fixed report number,
            // before the labels get their texts.
            ReportClass = new TrainingClassCodeRptClass();
            ReportClass.PririRixConnection = this.PririRixConnection;
            ReportClass.ReportNumber = FormNumbers.TrainingClassCodeRpt;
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
        /// Places the two labels and two pickers. The placeholder texts are replaced when the
        /// controls are initialized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingClassCodeReportForm));
            this.labelFirstCode = new System.Windows.Forms.Label();
            this.labelLastCode = new System.Windows.Forms.Label();
            this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
            this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
            this.SuspendLayout();
            // 
            // labelFirstCode
            // 
            this.labelFirstCode.AutoSize = true;
            this.labelFirstCode.Location = new System.Drawing.Point(48, 101);
            this.labelFirstCode.Name = "labelFirstCode";
            this.labelFirstCode.Size = new System.Drawing.Size(86, 15);
            this.labelFirstCode.TabIndex = 1;
            this.labelFirstCode.Text = "labelFirstCode";
            // 
            // labelLastCode
            // 
            this.labelLastCode.AutoSize = true;
            this.labelLastCode.Location = new System.Drawing.Point(48, 130);
            this.labelLastCode.Name = "labelLastCode";
            this.labelLastCode.Size = new System.Drawing.Size(86, 15);
            this.labelLastCode.TabIndex = 3;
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
            this.listBoxLast.Location = new System.Drawing.Point(154, 126);
            this.listBoxLast.Margin = new Padding(12);
            this.listBoxLast.MaximumLength = 32767;
            this.listBoxLast.MaximumSize = new System.Drawing.Size(335, 22);
            this.listBoxLast.MinimumSize = new System.Drawing.Size(335, 22);
            this.listBoxLast.Name = "listBoxLast";
            this.listBoxLast.PrimaryKey = 0;
            this.listBoxLast.RequireKey = true;
            this.listBoxLast.Size = new System.Drawing.Size(335, 22);
            this.listBoxLast.TabIndex = 4;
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
            this.listBoxFirst.Location = new System.Drawing.Point(154, 97);
            this.listBoxFirst.Margin = new Padding(12);
            this.listBoxFirst.MaximumLength = 32767;
            this.listBoxFirst.MaximumSize = new System.Drawing.Size(335, 22);
            this.listBoxFirst.MinimumSize = new System.Drawing.Size(335, 22);
            this.listBoxFirst.Name = "listBoxFirst";
            this.listBoxFirst.PrimaryKey = 0;
            this.listBoxFirst.RequireKey = true;
            this.listBoxFirst.Size = new System.Drawing.Size(335, 22);
            this.listBoxFirst.TabIndex = 2;
            // 
            // TrainingClassCodeReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 262);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.labelFirstCode);
            this.Controls.Add(this.labelLastCode);
            this.Controls.Add(this.listBoxLast);
            this.Icon = ((Icon)resources.GetObject("$this.Icon"));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "TrainingClassCodeReportForm";
            this.Text = "TrainingClassCodeRpt";
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.Controls.SetChildIndex(this.labelLastCode, 0);
            this.Controls.SetChildIndex(this.labelFirstCode, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
