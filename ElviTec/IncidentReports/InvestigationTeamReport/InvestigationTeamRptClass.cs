using System;
using System.Windows.Forms;

using ElviTec.Core.Standard;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.StandardReports;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace ElviTec.IncidentReports.InvestigationTeamReport
{
	/// <summary>
	/// Fills the investigation team report: loads its layout and data, passes the code range, and
	/// sets the header labels.
	/// </summary>
	public class InvestigationTeamRptClass : BaseReportClass
	{
		
		#region " Constructors "

		public InvestigationTeamRptClass()
		{
			// The base report class raises these events. rptDataProvider is only created in the
			// GetReportDocument handler, so the criteria handler depends on it running first.
			this.GetReportDocument += new EventHandler(IllnessTypeCodeReportIllnessType_GetReportDocument);
			this.GetCriteria += new EventHandler(IllnessTypeCodeReportIllnessType_GetCriteria);
			this.FormatReport += new EventHandler(IllnessTypeCodeReportIllnessType_FormatReport);
		}

		#endregion

		#region " Report Events "
		
		// Format the Report
		private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
		{
			
			// Set the selection Criteria with a box around it section
			base.SetFirstFromToCriteria("criteria1");
			
			// Suppress the detail section for summary only reports
			if(ReportLevel == ReportLabels.Summary)
			{
				// Section 4 is picked by position in the loaded layout. A summary run hides it and
				// a detail run leaves it shown.
				reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
			}
			
			// Set the sections field header labels
			
			textObject = (TextObject)reportSection.ReportObjects["IncidentMasterID"];
			// Each key must name a text object in the report layout, or the cast or the Text
			// assignment fails.
			textObject.Text = DataColumns.IncidentMasterID;
			
			textObject = (TextObject)reportSection.ReportObjects["FirstName"];
			textObject.Text = DataColumns.FirstName;
			
			textObject = (TextObject)reportSection.ReportObjects["LastName"];
			textObject.Text = DataColumns.LastName;
			
			textObject = (TextObject)reportSection.ReportObjects["JobTitleCode"];
			textObject.Text = DataColumns.JobTitle;
			
			textObject = (TextObject)reportSection.ReportObjects["CellPhone"];
			textObject.Text = DataColumns.CellPhone;
			
			textObject = (TextObject)reportSection.ReportObjects["WorkPhone"];
			textObject.Text = DataColumns.WorkPhone;
			
			textObject = (TextObject)reportSection.ReportObjects["Email"];
			textObject.Text = DataColumns.Email;
			
			// Set the count footer label
			base.SetCountLabel("count1");
			
		}

		// Gets the criteria settings from Report Class Objects
		private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
		{

			// Get the selection criteria
			rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = base.FirstCriteriaFirstCode;
			// Both parameter names must exist on the command set up for this report number.
			rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = base.FirstCriteriaLastCode;
		}
		
		// Load the report document
		private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
		{
			
			// Load the report document
			crystalReportDocument = new InvestigationTeamRpt01();
				
			// Load the report data
			rptDataProvider = new ElviTec.DataProviders.IncidentTables.InvestigationTeamTable.InvestigationTeamReportDataProvider();
			rptDataProvider.InitializeReportCommands(this.PririRixConnection, FormNumbers.InvestigationTeamReport);
			
			ReportTitle = ReportNames.InvestigationTeamList;

		}
		
		#endregion

	}
}
