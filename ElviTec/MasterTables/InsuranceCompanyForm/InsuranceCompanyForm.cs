/*
 * Single-level form for insurance company records. On the base form's data-class event, it creates
 * an insurance company data provider from the form's connection and form number. On the control
 * event, it creates the edit and browse controls, hands them over through SetFormControls and sets
 * the window title from the resource strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.MasterTables.InsuranceCompanyTable;

namespace ElviTec.MasterTables.InsuranceCompanyForm
{
	/// <summary>
	/// Summary description for InsuranceCompanyForm.
	/// </summary>
	public class InsuranceCompanyForm : ElviTec.Core.Standard.SingleLevelForm
	{


		private System.ComponentModel.IContainer components = null;

		public InsuranceCompanyForm()
		{
		
			InitializeComponent();
			// Same 800 by 600 minimum the designer sets, applied again once InitializeComponent
			// has run.
			this.MinimumSize = new Size(800,600);

			this.InitializeFormControls+=new System.EventHandler(InsuranceCompanyForm_InitializeFormControls);
			this.CreateDataClassEvent+=new System.EventHandler(InsuranceCompanyForm_CreateDataClassEvent);

		}


		private void InsuranceCompanyForm_CreateDataClassEvent(object sender, System.EventArgs e)
		{

			this.FormData = new InsuranceCompanyFormDataProvider();
			this.FormData.InitializeFormDataProvider(this.PririRixConnection,this.FormNumber); 

		}

		/// <summary>
		/// The edit and browse controls here take no form number, unlike those of the shared basic
		/// form.
		/// </summary>
		private void InsuranceCompanyForm_InitializeFormControls(object sender, System.EventArgs e)
		{

			EditControl = new InsuranceCompanyEditControl();
			BrowseControl = new InsuranceCompanyBrowseControl();

			SetFormControls();

			this.Text = ElviTec.Core.ResourceFiles.FormNames.InsuranceCompanyForm;


		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsuranceCompanyForm));
			this.SuspendLayout();
			// 
			// InsuranceCompanyForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "InsuranceCompanyForm";
			this.Text = "InsuranceCompanyForm";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
