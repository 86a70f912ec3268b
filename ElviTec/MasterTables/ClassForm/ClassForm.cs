/*
 * Single-level form for training class codes. On the base form's data-class event, it creates a
 * class data provider from the form's connection and number. On the control event, it creates the
 * edit and browse controls, registers them through SetFormControls and sets the title from the
 * resource strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.MasterTables.TrainingClassCodeTable;

namespace ElviTec.MasterTables.ClassForm
{
	/// <summary>
	/// Summary description for ClassForm.
	/// </summary>
	public class ClassForm : ElviTec.Core.Standard.SingleLevelForm
	{
    
		private System.ComponentModel.IContainer components = null;

		public ClassForm()
		{
			InitializeComponent();
			// Set after InitializeComponent with the same 850 by 500 value the designer uses.
			this.MinimumSize = new Size(850,500);

			this.InitializeFormControls+=new System.EventHandler(ClassForm_InitializeFormControls);
			this.CreateDataClassEvent+=new System.EventHandler(ClassForm_CreateDataClassEvent);
		}


		private void ClassForm_CreateDataClassEvent(object sender, System.EventArgs e)
		{
			this.FormData = new ClassFormDataProvider();
			this.FormData.InitializeFormDataProvider(this.PririRixConnection,this.FormNumber); 
		}


		private void ClassForm_InitializeFormControls(object sender, System.EventArgs e)
		{

		    // Unlike the shared basic form, these controls take no form number; the browse control
		    // sets its own.
		    EditControl = new ClassEditControl();
			BrowseControl = new ClassBrowseControl();

			SetFormControls();

			this.Text = ElviTec.Core.ResourceFiles.FormNames.TrainingClassCodeForm;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassForm));
			this.SuspendLayout();
			// 
			// ClassForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(834, 462);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(850, 500);
			this.Name = "ClassForm";
			this.Text = "TrainingClassCodeForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
