/*
 * Sets up the training history window as a single-level form. The constructor only attaches two
 * handlers, and the provider and controls come into being when the base form raises them. The data
 * handler gives the history provider this form's connection and form number. The controls handler
 * pairs the history edit and browse controls and registers them through SetFormControls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.TrainingTables.TrainingHistoryTable;

namespace ElviTec.TrainingForm.TrainingHistoryForm
{
	/// <summary>
	/// Maintenance form for the training history. The base form raises these events to build the
	/// provider and controls.
	/// </summary>
	public class TrainingHistoryForm : ElviTec.Core.Standard.SingleLevelForm
	{
		private System.ComponentModel.IContainer components = null;

		public TrainingHistoryForm()
		{
			InitializeComponent();
			// Repeats the designer's minimum of 1250 by 700, so the window cannot be shrunk below
			// that size.
			this.MinimumSize = new Size(1250, 700);

			this.InitializeFormControls+=new System.EventHandler(TrainingHistoryForm_InitializeFormControls);
			this.CreateDataClassEvent+=new System.EventHandler(TrainingHistoryForm_CreateDataClassEvent);
		}

		private void TrainingHistoryForm_CreateDataClassEvent(object sender, System.EventArgs e)
		{
			this.FormData = new TrainingHistoryFormDataProvider();
			this.FormData.InitializeFormDataProvider(this.PririRixConnection,this.FormNumber);
		}

		private void TrainingHistoryForm_InitializeFormControls(object sender, System.EventArgs e)
		{
			EditControl = new TrainingHistoryEditControl();
			BrowseControl = new TrainingHistoryBrowseControl();

			// Called only after both controls are assigned.
			SetFormControls();

			// Replaces the designer's placeholder caption with the name from the resource file.
			this.Text = ElviTec.Core.ResourceFiles.FormNames.TrainingHistoryForm;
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingHistoryForm));
			this.SuspendLayout();
			// 
			// TrainingHistoryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(1234, 662);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1250, 700);
			this.Name = "TrainingHistoryForm";
			this.Text = "TrainingHistoryForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
