/*
 * Browse panel for insurance company codes, built on the standard browse control. The constructor
 * sets the form number, report number and help topic, blocks editing or deleting the unknown code,
 * and attaches two handlers. The preview handler builds an insurance company report at summary
 * level on the form data's connection and previews it. The special delete handler opens a modal
 * code-delete dialog for the current row.
 */
#region Using Directives
using System;
using System.ComponentModel;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Shared.Constants;
using ElviTec.MasterReports.InsuranceCompanyReport;
#endregion

namespace ElviTec.MasterTables.InsuranceCompanyForm
{
	internal sealed class InsuranceCompanyBrowseControl : StandardBrowseControl
	{
		private IContainer components;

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

		public InsuranceCompanyBrowseControl()
		{
			// This call is required by the Windows.Forms Designer.    
			this.components = null;
			// components is set to null first, then InitializeComponent replaces it with a new
			// Container, so Dispose finds a container to release.
			InitializeComponent();

			// Set default values for 3 standard variables
			this.FormNumber = FormNumbers.InsuranceCompanyCodeForm;
			this.reportNumber = FormNumbers.InsuranceCompanySpecificationReport;
			this.HelpTopic = "Insurance Company Form";

			this.PreviewReportEvent += InsuranceCompanyBrowseControl_PreviewReportEvent;
			this.AllowEditDeleteUnknownCode = false;
			this.SpecialDeleteCommand += InsuranceCompanyBrowseControl_SpecialDeleteCommand;
		}

		private void InsuranceCompanyBrowseControl_PreviewReportEvent(Object sender, EventArgs e)
		{
			var instanceNew = new InsuranceCompanyRptClass {ReportNumber = FormNumbers.SingleInsuranceCompanySpecificationReport};
			instanceNew.ReportLevel = FormLabels.Summary.ToUpper();

			instanceNew.PririRixConnection = this.FormData.PririRixConnection;
			instanceNew.PreviewReport();
		}

		private void InsuranceCompanyBrowseControl_SpecialDeleteCommand(Object sender, EventArgs e)
		{
			// Instantiate code delete form.
			DeleteCodeForm instanceForm = new DeleteCodeForm(this.FormNumber);
			instanceForm.DataProvider = this.FormData;
			instanceForm.PrimaryKey = this.FormData.PrimaryKey;
			// The code is read from the InsuranceCode column; a DBNull value there makes the
			// string cast throw InvalidCastException.
			instanceForm.CurrentCode = (string)this.FormData.CurrentRow["InsuranceCode"];
			instanceForm.ShowDialog(this.ParentForm);
		}
	}
}
