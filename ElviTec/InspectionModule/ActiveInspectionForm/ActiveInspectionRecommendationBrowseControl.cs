/*
 * Browse control for the recommendation rows of an active inspection, on the intermediate browse
 * base; the constructor attaches an initialisation handler and a preview handler to the base's
 * events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionRecommendationTable;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
	public class ActiveInspectionRecommendationBrowseControl : IntermediateBrowseControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose; base.Dispose runs in
			// both cases.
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

		public ActiveInspectionRecommendationBrowseControl()
		{
			InitializeComponent();
			this.InitializeBrowseControls += new EventHandler(ActiveInspectionRecommendationBrowseControl_InitializeBrowseControls);
			this.PreviewReportEvent += new EventHandler(ActiveInspectionRecommendationBrowseControl_PreviewReportEvent);
		}

		private void ActiveInspectionRecommendationBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
		{
			ActiveInspectionRecommendationFormDataProvider AIR = new ActiveInspectionRecommendationFormDataProvider();
			AIR.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
		}

		private void ActiveInspectionRecommendationBrowseControl_PreviewReportEvent(object sender, EventArgs e)
		{
		}
	}
}
