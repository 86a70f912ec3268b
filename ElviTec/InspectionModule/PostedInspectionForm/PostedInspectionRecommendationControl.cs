/*
 * Wires the recommendation sub-panel into the base form's two setup events. The data-class handler
 * creates the recommendation provider and initializes it with PririRixConnection and the
 * recommendation form number. The controls handler creates the edit and browse views and registers
 * them through SetFormControls. FillTable dereferences FormData, so the provider has to be created
 * before it runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ElviTec.DataProviders.PostedInspectionTables.PostedInspectionRecommendationTable;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionModule.PostedInspectionForm
{
	/// <summary>
	/// Sub-panel for a posted inspection's recommendations. It pairs the recommendation data
	/// provider with its edit and browse views.
	/// </summary>
	public class PostedInspectionRecommendationControl: Core.Standard.FormSubControl
	{
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// InitializeComponent runs first. The two subscriptions only register handlers, and the
		/// base class decides when they fire.
		/// </summary>
		public PostedInspectionRecommendationControl() : base()
		{
			InitializeComponent();

			InitializeFormControls += CustomerForm_InitializeFormControls;
			CreateDataClassEvent += CustomerForm_CreateDataClassEvent;
		}


		private void CustomerForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			FormData = new PostedInspectionRecommendationFormDataProvider();
			FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.postedInspectionRecommendationForm);
		}

		private void CustomerForm_InitializeFormControls(object sender, EventArgs e)
		{
			editControl = new PostedInspectionRecommendationEditControl();
			browseControl = new PostedInspectionRecommendationBrowseControl();

			SetFormControls();
		}
		
		public void FillTable(int _foreignKey)
		{
			// The foreign key is set first because the parameterless FillTable call that follows
			// reads it from the provider.
			FormData.ForeignKey = _foreignKey;
			FormData.FillTable();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: a 9.25-point font with font-based auto-scaling, on a base size of 899
		/// by 528.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			//PostedInspectionRecommendationControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "PostedInspectionRecommendationControl";
			this.Size = new System.Drawing.Size(899, 528);
			this.ResumeLayout(false);
		}
	}
}
