/*
 * Hosts the illness type code table on the shared single-level form. Two handlers attached to
 * base-form events do the setup: one creates the illness type data provider and initializes it
 * with the form's connection and form number. The other creates the edit and browse controls,
 * passes them on through SetFormControls and sets the localized title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable;

namespace ElviTec.MasterTables.IllnessTypeForm
{
	public class IllnessTypeForm : SingleLevelForm
	{
        private IContainer components = null;
        public IllnessTypeForm() : base()
		{
			// InitializeComponent already sets a minimum size of 850 by 500 with a client size of
			// 834 by 462, so the next statement repeats that minimum.
			InitializeComponent();

			// Set Minimum Size
			this.MinimumSize = new Size(850, 500);

			InitializeFormControls += IllnessTypeForm_InitializeFormControls;
			CreateDataClassEvent += IllnessTypeForm_CreateDataClassEvent;

        }

		private void IllnessTypeForm_CreateDataClassEvent(Object sender, EventArgs e)
		{
			FormData = new IllnessTypeFormDataProvider();
			FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);

        }

		private void IllnessTypeForm_InitializeFormControls(Object sender, EventArgs e)
		{
			EditControl = new IllnessTypeEditControl();
			BrowseControl = new IllnessTypeBrowseControl();
			this.SetFormControls();

            this.Text = FormNames.IllnessTypeForm;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IllnessTypeForm));
            //
            //IllnessTypeForm
            //
            this.SuspendLayout();
            //
            //MasterForm
            //
            this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            this.ClientSize = new Size(834, 462);
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
            this.MinimumSize = new Size(850, 500);
            this.Name = "IllnessTypeForm";
            this.Text = "IllnessTypeCodeForm";
            this.ResumeLayout(false);

        }
        // ReSharper restore UseIndexedProperty
    }
}
