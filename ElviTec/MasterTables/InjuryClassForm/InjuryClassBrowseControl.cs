using System;
using System.ComponentModel;
using System.Windows.Forms;





using ElviTec.Core;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.MasterReports.InjuryClassReport;

namespace ElviTec.MasterTables.InjuryClassForm
{
	/// <summary>
	/// Summary description for InjuryClassBrowseControl.
	/// </summary>
	internal sealed class InjuryClassBrowseControl : StandardBrowseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Browse list for injury class codes. It wires the summary report preview and the delete
		/// dialog to the base control's events.
		/// </summary>
		public InjuryClassBrowseControl()
		{
			components = null;
			InitializeComponent();

			FormNumber = FormNumbers.InjuryClassCode;
			reportNumber = FormNumbers.InjuryClassCodeReport;
			HelpTopic = "Injury Class Form";

			this.PreviewReportEvent += new System.EventHandler(this.InjuryClassBrowseControl_PreviewReportEvent);
			this.SpecialDeleteCommand += new System.EventHandler(this.InjuryClassBrowseControl_SpecialDeleteCommand);

			// False keeps the row marked as the unknown code from being offered for edit or
			// delete.
			AllowEditDeleteUnknownCode = false;

	
		}

		private void InjuryClassBrowseControl_PreviewReportEvent(object sender, System.EventArgs e)
		{
		

			// Summary report over injury class codes, sharing the browse data's connection.
			InjuryClassCodeRptInjuryClass Rpt = new InjuryClassCodeRptInjuryClass();
			Rpt.ReportNumber			= FormNumbers.InjuryClassCodeReport;
			Rpt.ReportLevel				= FormLabels.Summary.ToUpper();
			Rpt.PririRixConnection	= FormData.PririRixConnection;
			Rpt.PreviewReport();

		}

		private void InjuryClassBrowseControl_SpecialDeleteCommand(object sender, System.EventArgs e)
		{

			// The delete dialog gets this table's form number, data provider, and the current row's
			// key and code, and runs modal over the parent form.
			DeleteCodeForm frmDelete = new DeleteCodeForm(this.FormNumber);
			frmDelete.DataProvider = this.FormData;
			frmDelete.PrimaryKey = this.FormData.PrimaryKey;
			frmDelete.CurrentCode = (string)FormData.CurrentRow["InjuryClassCode"];
			frmDelete.ShowDialog(this.ParentForm);
		}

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
	}
}
