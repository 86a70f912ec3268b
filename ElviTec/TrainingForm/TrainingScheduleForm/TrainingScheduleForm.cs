/*
 * Builds the training schedule window on the single-level base form. When the base raises its data
 * event, the handler creates the schedule provider and also subscribes to that provider's
 * record-count event. When it raises the controls event, the edit and browse controls are created
 * and registered. From then on, every change in record count pushes the form's read-only flag into
 * the provider, the browse control and the edit control, so all three share one mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.TrainingTables.TrainingScheduleTable;

namespace ElviTec.TrainingForm.TrainingScheduleForm
{
	/// <summary>
	/// Single-level form for training class schedules, wired the same way as the inspection
	/// schedule form.
	/// </summary>
	public class TrainingScheduleForm : SingleLevelForm
	{
		private System.ComponentModel.IContainer components = null;

		public TrainingScheduleForm()
		{
			InitializeComponent();
			this.MinimumSize = new Size(1250, 700);

			this.InitializeFormControls += new EventHandler(TrainingScheduleForm_InitializeFormControls);
			this.CreateDataClassEvent += new EventHandler(TrainingScheduleForm_CreateDataClassEvent);
		}

		void TrainingScheduleForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			this.FormData = new TrainingScheduleFormDataProvider();

			this.FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);
			// Subscribed here because the provider exists only from this point. The handler also
			// uses BrowseControl and EditControl, so it relies on them being set by the time the
			// count changes.
			this.FormData.RecordCountChanged += new ElviTec.Core.DataProvider.FormDataProvider.RecordCountChangedEventHandler(FormData_RecordCountChanged);
		}

		void TrainingScheduleForm_InitializeFormControls(object sender, EventArgs e)
		{
			//Edit Control
			this.EditControl = new TrainingScheduleEditControl();

			//Browse Control
			this.BrowseControl = new TrainingScheduleBrowseControl();
			this.SetFormControls();

			this.Text = ElviTec.Core.ResourceFiles.FormNames.TrainingScheduleForm;
		}

		private void FormData_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
		{
			// Checked on every count change rather than once, so all three modes are reapplied
			// each time.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingScheduleForm));
			this.SuspendLayout();
			// 
			// TrainingScheduleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.ClientSize = new System.Drawing.Size(1234, 662);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1250, 700);
			this.Name = "TrainingScheduleForm";
			this.Text = "TrainingScheduleForm";
			this.ResumeLayout(false);
		}
	}
}
