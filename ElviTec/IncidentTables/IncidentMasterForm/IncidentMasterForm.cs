/*
 * Top-level incident form built on the shared single-level form. The constructor registers two
 * handlers for events raised by the base class. One handler creates the incident data provider and
 * gives it the connection and form number. The other creates the edit and browse controls, which
 * must both exist before SetFormControls registers them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.DataProviders.IncidentTables.IncidentMasterTable;

namespace ElviTec.IncidentTables.IncidentMasterForm
{
	/// <summary>
	/// Single-level form for incidents. The browse control keeps the record mode in step with the
	/// incident's status, so the form wires no record-count handler of its own.
	/// </summary>
	public class IncidentMasterForm : SingleLevelForm
	{
		private System.ComponentModel.IContainer components = null;

		public IncidentMasterForm()
		{
			InitializeComponent();
			// This repeats the 1150 by 700 minimum size already set in InitializeComponent.
			this.MinimumSize = new Size(1150, 700);

			this.InitializeFormControls += new EventHandler(IncidentMasterForm_InitializeFormControls);
			this.CreateDataClassEvent += new EventHandler(IncidentMasterForm_CreateDataClassEvent);
		}

		private void IncidentMasterForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			this.FormData = new IncidentMasterFormDataProvider();
			this.FormData.InitializeFormDataProvider(this.PririRixConnection, this.FormNumber);
		}

		private void IncidentMasterForm_InitializeFormControls(object sender, EventArgs e)
		{
			this.EditControl = new IncidentMasterEditControl();
			this.BrowseControl = new IncidentMasterBrowseControl();
			this.SetFormControls();

			this.Text = FormNames.IncidentMasterForm;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentMasterForm));
			this.SuspendLayout();
			// 
			// IncidentMasterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.ClientSize = new System.Drawing.Size(1134, 662);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1150, 700);
			this.Name = "IncidentMasterForm";
			this.Text = "IncidentMasterForm";
			this.ResumeLayout(false);
		}
	}
}
