/*
 * Browse list for the training class code table. It fixes its form number, report number and help
 * topic, and it turns off editing or deleting the unknown code. It then answers the base control's
 * report-preview and delete requests. Preview builds a summary-level class code report on the data
 * provider's connection. Delete opens a modal dialog filled from the data provider and the current
 * row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;



using ElviTec.Core;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.StandardReports;


namespace ElviTec.MasterTables.ClassForm
{
	/// <summary>
	/// Summary description for ClassBrowseControl.
	/// </summary>
	internal sealed class ClassBrowseControl : StandardBrowseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion



		public ClassBrowseControl()
		{


			// InitializeComponent then replaces this null with a new container, which Dispose
			// releases.
			components = null;
			InitializeComponent();

			FormNumber = FormNumbers.TrainingClassCode;
			reportNumber = FormNumbers.TrainingClassCodeReport;
			HelpTopic = "Class Code Table";

			this.PreviewReportEvent += new System.EventHandler(this.ClassBrowseControl_PreviewReportEvent);
			this.SpecialDeleteCommand += new System.EventHandler(this.ClassBrowseControl_SpecialDeleteCommand);

			AllowEditDeleteUnknownCode = false;

		}


		private void ClassBrowseControl_PreviewReportEvent(object sender, System.EventArgs e)
		{

			MasterReports.ClassReport.TrainingClassCodeRptClass Rpt = new 
				MasterReports.ClassReport.TrainingClassCodeRptClass();

			Rpt.ReportNumber			= FormNumbers.TrainingClassCodeReport;
			// The summary label is upper-cased before it reaches the report.
			Rpt.ReportLevel				= FormLabels.Summary.ToUpper();
			Rpt.PririRixConnection	= FormData.PririRixConnection;
			Rpt.PreviewReport();

		}


		private void ClassBrowseControl_SpecialDeleteCommand(object sender, System.EventArgs e)
		{

			DeleteCodeForm frmDelete = new DeleteCodeForm(this.FormNumber);
			frmDelete.DataProvider = this.FormData;
  
			frmDelete.PrimaryKey = this.FormData.PrimaryKey;
			// The row's TrainingClassCode column is cast to string and handed to the dialog
			// together with the primary key.
			frmDelete.CurrentCode = (string)FormData.CurrentRow["TrainingClassCode"];

			// Blocks until the dialog closes, with the form that hosts this control as its owner.
			frmDelete.ShowDialog(this.ParentForm);  

		}



	}
}
