/*
 * Hosts the location code table on the shared single-level form. Two handlers attached to
 * base-form events do the setup: one creates the location data provider and initializes it with
 * the form's connection and form number. The other creates the edit and browse controls, passes
 * them on through SetFormControls and sets the localized title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.MasterTables.LocationCodeTable;

namespace ElviTec.MasterTables.LocationForm
{
	public class LocationForm : SingleLevelForm
	{
		private IContainer components = null;

		public LocationForm() : base()
		{
			// InitializeComponent already sets a minimum size of 900 by 500 with a client size of
			// 884 by 462, so the next statement repeats that minimum.
			InitializeComponent();

			// Set Minimum Size
			this.MinimumSize = new Size(900, 500);

			InitializeFormControls += LocationForm_InitializeFormControls;
			CreateDataClassEvent += LocationForm_CreateDataClassEvent;
		}

		private void LocationForm_CreateDataClassEvent(Object sender, EventArgs e)
		{
			FormData = new LocationFormDataProvider();
			FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);
		}

		private void LocationForm_InitializeFormControls(Object sender, EventArgs e)
		{
			EditControl = new LocationEditControl();
			BrowseControl = new LocationBrowseControl();
			this.SetFormControls();

            this.Text = FormNames.LocationCodeForm;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocationForm));
            //
            //LocationForm
            //
            this.SuspendLayout();
            //
            //MasterForm
            //
            this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            this.ClientSize = new Size(884, 462);
            this.Icon = (Icon)(resources.GetObject("$this.Icon"));
            this.MinimumSize = new Size(900, 500);
            this.Name = "LocationForm";
            this.Text = "LocationCodeForm";
            this.ResumeLayout(false);

        }
        // ReSharper restore UseIndexedProperty
    }
}
