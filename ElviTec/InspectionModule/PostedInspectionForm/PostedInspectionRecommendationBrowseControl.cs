/*
 * Browse control for the recommendations of a posted inspection, on the intermediate browse base;
 * the constructor attaches handlers to the base's InitializeBrowseControls and PreviewReportEvent
 * events.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.DataProviders.PostedInspectionTables.PostedInspectionRecommendationTable;

namespace ElviTec.InspectionModule.PostedInspectionForm
{
	public class PostedInspectionRecommendationBrowseControl : IntermediateBrowseControl
	{
		private System.ComponentModel.IContainer components = null;

		public PostedInspectionRecommendationBrowseControl()
		{
			InitializeComponent();
			this.InitializeBrowseControls += new EventHandler(PostedInspectionRecommendationBrowseControl_InitializeBrowseControls);
			this.PreviewReportEvent += new EventHandler(PostedInspectionRecommendationBrowseControl_PreviewReportEvent);
		}

		private void PostedInspectionRecommendationBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
		{
			PostedInspectionRecommendationFormDataProvider PBR = new PostedInspectionRecommendationFormDataProvider();
			PBR.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
		}

		private void PostedInspectionRecommendationBrowseControl_PreviewReportEvent(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit dispose releases the designer container; base.Dispose runs either
			// way.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the container that Dispose releases and sets font-based autoscaling.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
