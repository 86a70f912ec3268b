/*
 * Single-level window for the inspection schedule, joining an InspectionScheduleEditControl and an
 * InspectionScheduleBrowseControl over one InspectionScheduleFormDataProvider. Setup is event
 * driven. CreateDataClassEvent builds and initialises the provider with the form's connection and
 * number and subscribes to its record-count changes, and InitializeFormControls creates both
 * controls and hands them to SetFormControls. Each record-count change then aligns the two
 * controls with the provider's mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.InspectionTables.InspectionScheduleTable;
using ResourceFiles = ElviTec.Core.ResourceFiles;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
	public class InspectionScheduleForm : SingleLevelForm
	{
		private System.ComponentModel.IContainer components = null;

		public InspectionScheduleForm()
		{
			InitializeComponent();
			// Sets the 1000 by 600 floor again after InitializeComponent so it stays in force.
			this.MinimumSize = new Size(1000, 600);

			this.InitializeFormControls += new EventHandler(InspectionScheduleForm_InitializeFormControls);
			this.CreateDataClassEvent += new EventHandler(InspectionScheduleForm_CreateDataClassEvent);
		}

		void InspectionScheduleForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			this.FormData = new InspectionScheduleFormDataProvider();

			this.FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);
			this.FormData.RecordCountChanged += new ElviTec.Core.DataProvider.FormDataProvider.RecordCountChangedEventHandler(FormData_RecordCountChanged);
		}

		void InspectionScheduleForm_InitializeFormControls(object sender, EventArgs e)
		{
			//Edit Control
			this.EditControl = new InspectionScheduleEditControl();

			//Browse Control
			this.BrowseControl = new InspectionScheduleBrowseControl();
			this.SetFormControls();

			this.Text = ResourceFiles.FormNames.InspectionScheduleForm;
		}

		private void FormData_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
		{
			// The provider's own mode decides the outcome: ReadOnly is passed on to the browse and
			// edit controls, while any other mode is set to Normal on all three.
			if (this.FormData.FormControlMode == ControlModeEnum.ReadOnly)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InspectionScheduleForm));
			this.SuspendLayout();
			// 
			// InspectionScheduleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.ClientSize = new System.Drawing.Size(984, 562);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1000, 600);
			this.Name = "InspectionScheduleForm";
			this.Text = "InspectionScheduleForm";
			this.ResumeLayout(false);
		}
	}
}
