/*
 * Browse control for the check-list rows of an active inspection, built on the intermediate browse
 * base; the constructor subscribes its initialisation and preview handlers to base events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
	public class ActiveInspectionCheckListBrowseControl : IntermediateBrowseControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose, then always defers to
			// the base.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}

		public ActiveInspectionCheckListBrowseControl()
		{
			InitializeComponent();
			this.InitializeBrowseControls += new EventHandler(ActiveInspectionCheckListBrowseControl_InitializeBrowseControls);
			this.PreviewReportEvent += new EventHandler(ActiveInspectionCheckListBrowseControl_PreviewReportEvent);
		}

		private void ActiveInspectionCheckListBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
		{
			ActiveInspectionCheckListFormDataProvider AICL = new ActiveInspectionCheckListFormDataProvider();
			AICL.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
		}

		private void ActiveInspectionCheckListBrowseControl_PreviewReportEvent(object sender, EventArgs e)
		{
		}
	}
}
