/*
 * Lists posted inspections. The constructor fixes the form and report numbers and hides the New
 * and Delete buttons. Preview prints the report for the selected record only. Changing the sort
 * order switches the kind of search criteria and the search modes offered, so that lookups match
 * the column the list is sorted by.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ElviTec.Core.Standard.BrowseControl;
using ElviTec.InspectionReports.PostedInspectionReport;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.ResourceFiles;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionModule.PostedInspectionForm
{
	internal sealed class PostedInspectionBrowseControl: StandardBrowseControl
	{
		private System.ComponentModel.IContainer components = null;
		
		public PostedInspectionBrowseControl() : base()
		{
			InitializeComponent();
			
			this.FormNumber = Constants.FormNumbers.KPostedInspectionForm;
			reportNumber = Constants.FormNumbers.KPostedInspectionsRptForm;
			this.HelpTopic = "Posted Inspection Form";
			
			PreviewReportEvent += PostedInspectionBrowseControl_PreviewReportEvent;
			SortOrderChanged += PostedInspectionBrowseControl_SortOrderChanged;
			
			// With HasNewButton and HasDeleteButton false, this list offers no button to create or
			// remove a posted inspection; preview is requested only when records exist.
			AllowEditDeleteUnknownCode = false;
			HasNewButton = false;
			HasDeleteButton = false;
			PreviewIfHasRecordsOnly = true;
		}
		private void PostedInspectionBrowseControl_PreviewReportEvent(object sender, EventArgs e)
		{
			PostedInspectionRptClass rpt = new PostedInspectionRptClass();
			rpt.PririRixConnection = FormData.PririRixConnection;
			// The first and last code are both the current primary key, so the report range holds
			// exactly one record; for example, key 57 gives the range 57 to 57.
			rpt.FirstCriteriaFirstCode = FormData.PrimaryKey.ToString();
			rpt.FirstCriteriaLastCode = FormData.PrimaryKey.ToString();
			rpt.PreviewReport();
		}
		
		private void PostedInspectionBrowseControl_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
		{
			if (e.SortOrder == SortOrders.PostedInspectionID)
			{
				// A sort by ID searches by code and a sort by scheduled date searches by date, and
				// each offers only FindFirst.
				TypeCriteria = Constants.TypeCriteriaEnum.Code;
				List<string> typeSearch = new List<string>();
				typeSearch.Add(TypeSearches.FindFirst);
				
				SetTypeSearchList(typeSearch);
			}
			else if (e.SortOrder == SortOrders.ScheduledDate)
			{
				TypeCriteria = Constants.TypeCriteriaEnum.Date;
				List<string> typeSearch = new List<string>();
				typeSearch.Add(TypeSearches.FindFirst);
				
				SetTypeSearchList(typeSearch);
			}
			else
			{
				// Any other sort order falls back to text criteria, and this is the only case that
				// also offers Contains.
				TypeCriteria = Constants.TypeCriteriaEnum.Text;
				List<string> typeSearch = new List<string>();
				typeSearch.Add(TypeSearches.FindFirst);
				typeSearch.Add(TypeSearches.Contains);
				
				SetTypeSearchList(typeSearch);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
