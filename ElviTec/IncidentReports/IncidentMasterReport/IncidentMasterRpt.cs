using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using ElviTec.Core.Standard;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.StandardReports;


namespace ElviTec.IncidentReports.IncidentMasterReport
{
	public class IncidentMasterRpt : ReportForm
	{
		
		#region " Fields "

		private Label labelFirstCode;
		private Label labelLastCode;
		private Core.Controls.ListBoxStandard listBoxFirst;
		private Core.Controls.ListBoxStandard listBoxLast;
		private Core.Controls.ComboBoxCtrl comboReportLevel;
		private Label labelReportLevel;
		private IContainer components = null;

		#endregion

		#region " Constructor "

		public IncidentMasterRpt()
		{
			
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
			// Set the minimum form size
			this.MinimumSize = new Size(550, 300);
			
			// Set help topic
			HelpTopic = "Incident Master List";
			
			// Assign Event Handlers
			this.InitializeFormControls += new EventHandler(IncidentMasterRpt_InitializeFormControls);
			this.GetReportCriteria += new EventHandler(IncidentMasterRpt_GetReportCriteria);
		}

		#endregion

		#region " Report Events "

		// Gets the report criteria from the controls on the form
		private void IncidentMasterRpt_GetReportCriteria(object sender, EventArgs e)
		{

			// Get the selection criteria
			ReportClass.ReportLevel = comboReportLevel.SelectedItem.ToString();
			ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
			ReportClass.FirstCriteriaLastCode = listBoxLast.Text;

		}

		#endregion

		#region " Form Events "
		
		// Performs form initiiation 
		private void IncidentMasterRpt_InitializeFormControls(object sender, EventArgs e)
		{
			
			// Set the form and control labels
			this.Text = ReportNames.IncidentMasterList;
			comboReportLevel.Items.Add(ReportLabels.Summary);
			comboReportLevel.Items.Add(ReportLabels.Detail);
			comboReportLevel.SelectedIndex = 0;
			
			// Initialize the list boxs
			listBoxFirst.InitializeControl(PririRixConnection, FormNumbers.IncidentMaster);
			listBoxFirst.MoveFirstRecord();
			
			listBoxLast.InitializeControl(PririRixConnection, FormNumbers.IncidentMaster);
			listBoxLast.MoveLastRecord();
			
			// Disable the primary key shortcut field flag
			listBoxFirst.HasShortCutKey = false;
			listBoxLast.HasShortCutKey = false;
			
			// Instantiate the Report Class Object specific to this report
			ReportClass = new IncidentMasterRptClass();
			ReportClass.PririRixConnection = this.PririRixConnection;
			ReportClass.ReportNumber = FormNumbers.IncidentMasterReport;
			
			// set the labels
			labelReportLevel.Text = FormLabels.ReportLevel;
			labelFirstCode.Text = FormLabels.FirstCode;
			labelLastCode.Text = FormLabels.LastCode;

		}
		
		#endregion


		#region " CONTROLS CODE - DO NOT EDIT "

		#region " Dispose "

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		#region " Windows Form Designer generated code "

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentMasterRpt));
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
			this.listBoxLast.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.Column1Width;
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
			this.listBoxFirst.SetControlWidth = ElviTec.Core.Shared.Constants.ListBoxWidth.Column1Width;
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
			// IncidentMasterRpt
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
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(550, 300);
			this.Name = "IncidentMasterRpt";
			this.Text = "IncidentMasterRpt";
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

		#endregion ' WINDOWS FORM CODE
		
	}
}
