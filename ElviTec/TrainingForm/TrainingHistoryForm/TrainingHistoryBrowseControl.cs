using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElviTec.Core;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Standard.BrowseControl;

namespace ElviTec.TrainingForm.TrainingHistoryForm
{
	/// <summary>
	/// Browse list for the training history. History rows are made when a class is archived and
	/// the table has no insert or delete procedure, so only edit and view are offered.
	/// </summary>
	internal sealed class TrainingHistoryBrowseControl : StandardBrowseControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public TrainingHistoryBrowseControl()
		{
			InitializeComponent();

			FormNumber = FormNumbers.TrainingHistoryForm;
			reportNumber = FormNumbers.TrainingHistoryListReport;
			HelpTopic = "Training Class History Form";

			this.PreviewReportEvent += new System.EventHandler(this.TrainingHistoryBrowseControl_PreviewReportEvent);
			this.SortOrderChanged += new StandardBrowseControl.SortOrderChangedEventHandler(this.TrainingHistoryBrowseControl_SortOrderChanged);

			HasNewButton = false;
			HasDeleteButton = false;
			PreviewIfHasRecordsOnly = true;
		}

		/// <summary>
		/// Previews the history of the current row's training schedule.
		/// </summary>
		private void TrainingHistoryBrowseControl_PreviewReportEvent(object sender, System.EventArgs e)
		{
			TrainingReports.TrainingHistoryReport.TrainingHistoryRptClass Rpt = new
				TrainingReports.TrainingHistoryReport.TrainingHistoryRptClass();

			Rpt.ReportNumber			= FormNumbers.TrainingHistoryListReport;
			Rpt.ReportLevel				= FormLabels.Summary.ToUpper();
			Rpt.PririRixConnection	= FormData.PririRixConnection;
			Rpt.FirstCriteriaFirstCode	= FormData.CurrentRow["TrainingScheduleID"].ToString();
			Rpt.FirstCriteriaLastCode	= FormData.CurrentRow["TrainingScheduleID"].ToString();
			Rpt.PreviewReport();
		}

		/// <summary>
		/// The schedule ID sort searches by key and the start-date sort by date, each with Find
		/// First only; the name and location sorts search text and also offer Contains.
		/// </summary>
		private void TrainingHistoryBrowseControl_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
		{
			List<string> typeSearches = new List<string>();
			typeSearches.Add(TypeSearches.FindFirst);

			if (e.SortOrder == SortOrders.TrainingScheduleID)
				TypeCriteria = TypeCriteriaEnum.Key;
			else if (e.SortOrder == SortOrders.StartDateTime)
				TypeCriteria = TypeCriteriaEnum.Date;
			else
			{
				TypeCriteria = TypeCriteriaEnum.Text;
				typeSearches.Add(TypeSearches.Contains);
			}
			SetTypeSearchList(typeSearches);
		}
	}
}
