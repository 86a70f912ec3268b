/*
 * Hosts the employee master table on the shared single-level form. Two handlers attached to
 * base-form events do the setup: one creates the employee data provider and initializes it with
 * the form's connection and form number. The other creates the edit and browse controls, passes
 * them on through SetFormControls and sets the localized title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.MasterTables.EmployeeMasterTable;

namespace ElviTec.MasterTables.EmployeeMasterForm
{
	public class EmployeeForm : SingleLevelForm
	{
		private IContainer components = null;

		public EmployeeForm() : base()
		{
			// InitializeComponent sets a client size of 961 by 556 and a minimum of 814 by 571.
			// The next statement raises the minimum to 990 by 560.
			InitializeComponent();

			// Set Minimum Size
			this.MinimumSize = new Size(990, 560);

			InitializeFormControls += EmployeeForm_InitializeFormControls;
			CreateDataClassEvent += EmployeeForm_CreateDataClassEvent;
		}

		private void EmployeeForm_CreateDataClassEvent(Object sender, EventArgs e)
		{
			FormData = new EmployeeMasterFormDataProvider();
			FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);
		}

		private void EmployeeForm_InitializeFormControls(Object sender, EventArgs e)
		{
			EditControl = new EmployeeEditControl();
			BrowseControl = new EmployeeBrowseControl();
			this.SetFormControls();

            this.Text = FormNames.EmployeeCodeForm;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		// ReSharper disable UseIndexedProperty
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EmployeeForm));
            //
            //EmployeeForm
            //
            this.SuspendLayout();
            //
            //MasterForm
            //
            this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            this.ClientSize = new Size(961, 556);
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
            this.MinimumSize = new Size(814, 571);
            this.Name = "EmployeeForm";
            this.Text = "EmployeeMasterForm";
            this.ResumeLayout(false);

        }
		// ReSharper restore UseIndexedProperty
	}
}
