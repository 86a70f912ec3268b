/*
 * A criteria form shared by the department code and job title code list reports, which lets the
 * user pick a first and last code and hands them to a BasicRptClass. The inherited FormNumber
 * drives every choice: caption, help topic, the master table the two code pickers read from, and
 * the report number. The constructor hooks three handlers to events of the base report form. The
 * CreateReportClassEvent handler builds the report class, and the GetReportCriteria handler writes
 * into it, so criteria can only be gathered once that class exists.
 */
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.ResourceFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.BasicReport
{
    public class BasicReportForm : ReportForm
    {

        //Inherits variables and controls from the parent report form.

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label label2;

        private ElviTec.Core.Controls.ListBoxStandard listBoxFirst;

        private ElviTec.Core.Controls.ListBoxStandard listBoxLast;
        private IContainer components = null;

        public BasicReportForm()
        {
            
            //This call is required by the designer.
            InitializeComponent();
            
            //Add any initialization after the InitializeComponent() call.
            this.MinimumSize = new Size(550, 300);
            // Hooked up after InitializeComponent so the handlers never see controls that are not
            // yet created.
            GetReportCriteria += BasicReportForm_GetReportCriteria;
            CreateReportClassEvent += BasicReportForm_CreateReportClassEvent;
            InitializeFormControls += BasicReportForm_InitializeFormControls;
        }

        /// <summary>
        /// Maps the form's number to the report number. TrainingClassCodeRpt and any unlisted value
        /// both fall to DepartmentCodeRpt, so FormNumber = TrainingClassCodeRpt produces a
        /// department code report here.
        /// </summary>
        private void BasicReportForm_CreateReportClassEvent(object sender, System.EventArgs e)
        {
            FormNumbers FormID;
            switch (this.FormNumber)
            {
                case FormNumbers.DepartmentCodeRpt:
                    FormID = FormNumbers.DepartmentCodeRpt;
                    break;
                case FormNumbers.JobTitleCodeRpt:
                    FormID = FormNumbers.JobTitleCodeRpt;
                    break;
                case FormNumbers.TrainingClassCodeRpt:
                default:
                    FormID = FormNumbers.DepartmentCodeRpt;
                    break;
            }

            // A new report class is made each time the event fires, replacing any earlier one, and
            // it gets the form's connection before any report step can use it.
            ReportClass = new BasicRptClass();
            ReportClass.PririRixConnection = this.PririRixConnection;
            ReportClass.ReportNumber = FormID;
        }

        private void BasicReportForm_GetReportCriteria(object sender, System.EventArgs e)
        {
            // The pickers' Text values are passed as the two ends of the code range. Whatever is
            // shown in each box is sent as is.
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void BasicReportForm_InitializeFormControls(object sender, System.EventArgs e)
        {
            // Defaults the lookup table to the job title master for the job title report and to
            // the department master otherwise.
            FormNumbers LIST_FORM;

            switch (this.FormNumber)
            {
                case FormNumbers.JobTitleCodeRpt:
                    LIST_FORM = FormNumbers.JobTitleCodeMaster;
                    break;
                default:
                    LIST_FORM = FormNumbers.DepartmentCodeMaster;
                    break;
            }

            label1.Text = FormLabels.FirstCode;
            label2.Text = FormLabels.LastCode;

            // Sets the caption and help topic per report and assigns the same lookup table the
            // first switch chose. Any number other than the two listed gets the department code
            // list.
            switch (this.FormNumber)
            {
                case FormNumbers.DepartmentCodeRpt:
                    this.Text = ReportNames.DepartmentCodeList;
                    LIST_FORM = FormNumbers.DepartmentCodeMaster;
                    HelpTopic = "Department Code List";
                    break;
                case FormNumbers.JobTitleCodeRpt:
                    this.Text = ReportNames.JobTitleCodeList;
                    LIST_FORM = FormNumbers.JobTitleCodeMaster;
                    HelpTopic = "Job Title Code List";
                    break;
                default:
                    this.Text = ReportNames.DepartmentCodeList;
                    LIST_FORM = FormNumbers.DepartmentCodeMaster;
                    HelpTopic = "Department Code List";
                    break;
            }
            // Both pickers load from the same master table. The first is positioned on the first
            // record and the last on the last record, so by default the range runs across the
            // whole table.
            listBoxFirst.InitializeControl(this.PririRixConnection, LIST_FORM);
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(this.PririRixConnection, LIST_FORM);
            listBoxLast.MoveLastRecord();
            // Turns off the shortcut keys that InitializeComponent had switched on for both
            // pickers.
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;
        }

        /// <summary>
        /// Frees the designer component container, if one was created, before the base form
        /// releases its own resources.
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
        /// Lays out two labels and two code pickers at fixed positions. The label texts and caption
        /// set here are overwritten by the InitializeFormControls handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicReportForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
            this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "labelFirstCode";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "labelLastCode";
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
            this.listBoxFirst.Location = new System.Drawing.Point(148, 90);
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
            this.listBoxLast.Location = new System.Drawing.Point(148, 119);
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
            // BasicReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 262);
            this.Controls.Add(this.listBoxLast);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listBoxFirst);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)resources.GetObject("$this.Icon"));
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "BasicReportForm";
            this.Text = "BasicRpt";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.listBoxFirst, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.listBoxLast, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
