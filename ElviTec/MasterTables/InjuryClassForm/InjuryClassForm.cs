/*
 * Hosts the injury class code table on the shared single-level form. Two handlers attached to
 * base-form events do the setup: one creates the injury class data provider and initializes it
 * with the form's connection and form number. The other creates the edit and browse controls,
 * passes them on through SetFormControls and sets the localized title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.MasterTables.InjuryClassCodeTable;


namespace ElviTec.MasterTables.InjuryClassForm
{
	public class InjuryClassForm : SingleLevelForm
	{
        private IContainer components = null;
        public InjuryClassForm() : base()
		{
			// InitializeComponent already sets a minimum size of 850 by 500 with a client size of
			// 834 by 462, so the next statement repeats that minimum.
			InitializeComponent();

			// Set Minimum Size
			this.MinimumSize = new Size(850, 500);

			InitializeFormControls += InjuryClassForm_InitializeFormControls;
			CreateDataClassEvent += InjuryClassForm_CreateDataClassEvent;

        }

		private void InjuryClassForm_CreateDataClassEvent(Object sender, EventArgs e)
		{
			FormData = new InjuryClassFormDataProvider();
			FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);

        }

		private void InjuryClassForm_InitializeFormControls(Object sender, EventArgs e)
		{
			EditControl = new InjuryClassEditControl();
			BrowseControl = new InjuryClassBrowseControl();
			this.SetFormControls();

            this.Text = FormNames.InjuryClassForm;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InjuryClassForm));
            //
            //InjuryClassForm
            //
            this.SuspendLayout();
            //
            //MasterForm
            //
            this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            this.ClientSize = new Size(834, 462);
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
            this.MinimumSize = new Size(850, 500);
            this.Name = "InjuryClassForm";
            this.Text = "InjuryClassCodeForm";
            this.ResumeLayout(false);

        }
        // ReSharper restore UseIndexedProperty
    }
}
