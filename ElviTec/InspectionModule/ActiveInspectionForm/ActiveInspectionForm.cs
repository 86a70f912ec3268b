/*
 * Single-level window for active inspections that pairs an edit control and an
 * ActiveInspectionBrowseControl over one ActiveInspectionFormDataProvider. The base raises
 * CreateDataClassEvent to build and initialise the provider, and InitializeFormControls to create
 * the controls. After that, every record-count change re-applies the form's read-only state to the
 * provider and both controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.InspectionTables.ActiveInspectionTable;
using ResourceFiles = ElviTec.Core.ResourceFiles;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
	public class ActiveInspectionForm : SingleLevelForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveInspectionForm));
			this.SuspendLayout();
			// 
			// ActiveInspectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.ClientSize = new System.Drawing.Size(1134, 612);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1150, 650);
			this.Name = "ActiveInspectionForm";
			this.Text = "ActiveInspectionForm";
			this.ResumeLayout(false);
		}

		public ActiveInspectionForm()
		{
			InitializeComponent();
			// The 1150 by 650 minimum is set again after InitializeComponent, keeping it in force
			// once the designer code has run.
			this.MinimumSize = new Size(1150, 650);

			this.InitializeFormControls += new EventHandler(ActiveInspectionForm_InitializeFormControls);
			this.CreateDataClassEvent += new EventHandler(ActiveInspectionForm_CreateDataClassEvent);
		}

		void ActiveInspectionForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			this.FormData = new ActiveInspectionFormDataProvider();

			this.FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);
			this.FormData.RecordCountChanged += new ElviTec.Core.DataProvider.FormDataProvider.RecordCountChangedEventHandler(FormData_RecordCountChanged);
		}

		void ActiveInspectionForm_InitializeFormControls(object sender, EventArgs e)
		{
			//Edit Control
			this.EditControl = new ActiveInspectionEditControl();

			//Browse Control
			this.BrowseControl = new ActiveInspectionBrowseControl();
			this.SetFormControls();

			this.Text = ResourceFiles.FormNames.ActiveInspectionForm;
		}

		private void FormData_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
		{
			// IsReadOnly is checked on every record-count change. When the form is not read-only,
			// a count change resets all three to Normal, overriding any mode set elsewhere.
			if (this.IsReadOnly)
			{
				this.FormData.FormControlMode = ControlModeEnum.ReadOnly;
				this.BrowseControl.BrowseControlMode = ControlModeEnum.ReadOnly;
				this.EditControl.EditControlMode = ControlModeEnum.ReadOnly;
			}
			else
			{
				this.FormData.FormControlMode = ControlModeEnum.Normal;
				this.BrowseControl.BrowseControlMode = ControlModeEnum.Normal;
				this.EditControl.EditControlMode = ControlModeEnum.Normal;
			}
		}
	}
}
