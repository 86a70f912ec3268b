/*
 * Browse panel for illness type codes, built on the standard browse control. The constructor sets
 * the form number, report number and help topic, blocks editing or deleting the unknown code, and
 * attaches two handlers. The preview handler builds an illness type report at summary level on the
 * form data's connection and previews it. The special delete handler opens a modal code-delete
 * dialog for the current row.
 */
#region Using Directives
using System;
using System.ComponentModel;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard;
using ElviTec.Core.Shared.Constants;
using ElviTec.MasterReports.IllnessTypeReport;
#endregion

namespace ElviTec.MasterTables.IllnessTypeForm
{
	internal sealed class IllnessTypeBrowseControl : StandardBrowseControl
	{
		private IContainer components;

        public IllnessTypeBrowseControl()
		{
			// This call is required by the Windows.Forms Designer.    
			this.components = null;
			InitializeComponent();

			// Set default values for 3 standard variables
			this.FormNumber = FormNumbers.IllnessTypeCodeForm;
			// reportNumber holds the specification report, whereas the preview handler builds its
			// report with the separate single specification report number.
			this.reportNumber = FormNumbers.IllnessTypeSpecificationReport;
			this.HelpTopic = "Illness Type Form";

			this.PreviewReportEvent += IllnessTypeBrowseControl_PreviewReportEvent;
			this.AllowEditDeleteUnknownCode = false;
			this.SpecialDeleteCommand += IllnessTypeBrowseControl_SpecialDeleteCommand;
		}

		private void IllnessTypeBrowseControl_PreviewReportEvent(Object sender, EventArgs e)
		{
			var instanceNew = new IllnessTypeCodeRptIllnessType {ReportNumber = FormNumbers.SingleIllnessTypeSpecificationReport};
			instanceNew.ReportLevel = FormLabels.Summary.ToUpper();

			instanceNew.PririRixConnection = this.FormData.PririRixConnection;
			instanceNew.PreviewReport();
		}

		private void IllnessTypeBrowseControl_SpecialDeleteCommand(Object sender, EventArgs e)
		{
			// Instantiate code delete form.
			DeleteCodeForm instanceForm = new DeleteCodeForm(this.FormNumber);
			instanceForm.DataProvider = this.FormData;
			instanceForm.PrimaryKey = this.FormData.PrimaryKey;
			// If IllnessTypeCode holds DBNull, this cast throws InvalidCastException.
			instanceForm.CurrentCode = (string)this.FormData.CurrentRow["IllnessTypeCode"];
			// The dialog is shown modally with the parent form as owner, so this handler does not
			// return until the dialog closes.
			instanceForm.ShowDialog(this.ParentForm);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        // ReSharper disable UseIndexedProperty
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
        // ReSharper restore UseIndexedProperty
    }
}
