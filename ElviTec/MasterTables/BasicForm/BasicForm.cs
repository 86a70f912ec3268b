/*
 * One form class serves both the department-code and job-title-code tables. When the base form
 * raises its data-class event, it builds a data provider for the current form number. When it
 * raises its control event, it builds the edit and browse controls for that same number, passes
 * them on through SetFormControls and then picks the window title by form number. Any other number
 * keeps the designer's title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.MasterTables.BasicTable;

namespace ElviTec.MasterTables.BasicForm
{
	/// <summary>
	/// Summary description for BasicForm.
	/// </summary>
	public class BasicForm : ElviTec.Core.Standard.SingleLevelForm
	{
  

		private System.ComponentModel.IContainer components = null;

		public BasicForm()
		{

			InitializeComponent();
			// Set after InitializeComponent, so the form cannot be shrunk below 700 by 500 pixels.
			this.MinimumSize = new Size(700,500);

			this.InitializeFormControls+=new System.EventHandler(BasicForm_InitializeFormControls);
			this.CreateDataClassEvent+=new System.EventHandler(BasicForm_CreateDataClassEvent);

		}

		private void BasicForm_CreateDataClassEvent(object sender, System.EventArgs e)
		{

			this.FormData = new BasicFormDataProvider();
			// The provider receives the same connection and form number that the edit and browse
			// controls later use.
			this.FormData.InitializeFormDataProvider(this.PririRixConnection,this.FormNumber); 

		}


		private void BasicForm_InitializeFormControls(object sender, System.EventArgs e)
		{

			EditControl = new BasicEditControl(this.FormNumber);
			BrowseControl = new BasicBrowseControl(this.FormNumber);

			SetFormControls();

			switch(this.FormNumber)
			{
				case FormNumbers.DepartmentCode:
					
					this.Text = FormNames.DepartmentCodeForm;
					break;

				case FormNumbers.JobTitleCode:
					this.Text = FormNames.JobTitleCodeForm;
					break;

			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicForm));
			this.SuspendLayout();
			// 
			// BasicForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(684, 462);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BasicForm";
			this.Text = "BasicForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
