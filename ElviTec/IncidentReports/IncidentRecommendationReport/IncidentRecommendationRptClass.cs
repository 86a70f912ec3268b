/*
 * Runs the incident recommendation list report by handling three BaseReportClass events.
 * GetReportDocument creates the Crystal document and a data provider for the recommendation form,
 * and GetCriteria writes the first from/to criteria codes into the provider's command.
 * FormatReport fills the criteria label, the ten column captions and the count label. The handlers
 * share rptDataProvider, crystalReportDocument, reportSection and textObject, which are not
 * declared here, and GetCriteria needs the provider that GetReportDocument sets.
 */
#region
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable;
using ElviTec.IncidentReports.IncidentRecommendationReport;
using ElviTec.Core.Shared;
using IncidentRecommendationRpt01 = ElviTec.IncidentReports.IncidentRecommendationReport.IncidentRecommendationRpt01;
using IncidentRecommendationReportDataProvider = ElviTec.DataProviders.IncidentTables.IncidentRecommendationTable.IncidentRecommendationReportDataProvider;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;
#endregion

namespace ElviTec.IncidentReports.IncidentRecommendationReport
{
    /// <summary>
    /// Summary description for IncidentRecommendationRptClass
    /// </summary>
    public class IncidentRecommendationRptClass : BaseReportClass
    {
        #region IncidentRecommendationRptClass

        public IncidentRecommendationRptClass()
        {
            // The handlers are attached once, in the constructor; each raise of an event then
            // calls the matching method below.
            GetReportDocument += IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += IllnessTypeCodeReportIllnessType_FormatReport;
        }

        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
        {
            // The criteria and count labels are filled by helpers that look up the objects named
            // criteria1 and count1.
            SetFirstFromToCriteria("criteria1");
       
			// At the Summary level the section at index 4 is hidden; that index depends on the
			// section order of the report document.
			if (ReportLevel == ReportLabels.Summary)
            {
                reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
            }

			// The ten captions are set the same way: look up the object by name in reportSection,
			// cast it to TextObject and assign the DataColumns text. A missing name or a non-text
			// object at any step stops the remaining captions from being set.
			textObject = (TextObject)reportSection.ReportObjects["IncidentMasterID"];
            textObject.Text = DataColumns.IncidentMasterID;
	textObject = (TextObject)reportSection.ReportObjects["FirstName"];
            textObject.Text = DataColumns.FirstName;
	textObject = (TextObject)reportSection.ReportObjects["LastName"];
            textObject.Text = DataColumns.LastName;
	textObject = (TextObject)reportSection.ReportObjects["RecommendationDateTime"];
            textObject.Text = DataColumns.RecommendationDate;
	textObject = (TextObject)reportSection.ReportObjects["Completed"];
            textObject.Text = DataColumns.Completed;
	textObject = (TextObject)reportSection.ReportObjects["CompletedDateTime"];
            textObject.Text = DataColumns.CompleteDate;
	textObject = (TextObject)reportSection.ReportObjects["JobTitleCode"];
            textObject.Text = DataColumns.JobTitle;
	textObject = (TextObject)reportSection.ReportObjects["WorkPhone"];
            textObject.Text = DataColumns.WorkPhone;
	textObject = (TextObject)reportSection.ReportObjects["CellPhone"];
            textObject.Text = DataColumns.CellPhone;
	textObject = (TextObject)reportSection.ReportObjects["Email"];
            textObject.Text = DataColumns.Email;
	SetCountLabel("count1");
        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
        {
            // Parameters are looked up by name, so the provider's command must define @FirstCode
            // and @LastCode; the first criteria's range is written into them.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
		}

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
        {
            // A new document and provider are made on each raise, so values set on an earlier
            // provider do not carry over.
            crystalReportDocument = new IncidentRecommendationRpt01();
            rptDataProvider = new IncidentRecommendationReportDataProvider();
            // The provider's commands are initialized only here, so GetCriteria works only after
            // this handler has run.
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.RecommendationForm);
            ReportTitle = ReportNames.IncidentRecommendationList;
        }
        #endregion
    }
}
