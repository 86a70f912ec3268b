/*
 * Runs the incident picture list report by handling three BaseReportClass events.
 * GetReportDocument creates the Crystal document and a data provider for the incident picture
 * form. GetCriteria copies the first from/to criteria codes into that provider's command
 * parameters, and FormatReport fills the criteria, column and count labels. GetCriteria reads the
 * rptDataProvider that GetReportDocument assigns, so the document event has to be raised first.
 */
#region
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.IncidentTables.IncidentPictureTable;
using ElviTec.IncidentReports.IncidentPictureReport;
using ElviTec.Core.Shared;
using IncidentPictureRpt01 = ElviTec.IncidentReports.IncidentPictureReport.IncidentPictureRpt01;
using IncidentPictureReportDataProvider = ElviTec.DataProviders.IncidentTables.IncidentPictureTable.IncidentPictureReportDataProvider;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;
#endregion

namespace ElviTec.IncidentReports.IncidentPictureReport
{
    /// <summary>
    /// Summary description for IncidentPictureRptClass
    /// </summary>
    public class IncidentPictureRptClass : BaseReportClass
    {
        #region IncidentPictureRptClass

        public IncidentPictureRptClass()
        {
            GetReportDocument += IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += IllnessTypeCodeReportIllnessType_FormatReport;
        }

        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");
       
			// At the Summary level the section at index 4 is hidden; the index follows the section
			// order of the report document, so it shifts if sections are added or reordered.
			if (ReportLevel == ReportLabels.Summary)
            {
                reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
            }

			// Each named object in reportSection is cast to TextObject and given its caption from
			// DataColumns. The cast throws if the named object is not a text object, so these
			// names must match the report layout.
			textObject = (TextObject)reportSection.ReportObjects["IncidentMasterID"];
            textObject.Text = DataColumns.IncidentMasterID;
	textObject = (TextObject)reportSection.ReportObjects["PictureDateTime"];
            textObject.Text = DataColumns.Date;
	textObject = (TextObject)reportSection.ReportObjects["PictureDescription"];
            textObject.Text = DataColumns.Description;
	textObject = (TextObject)reportSection.ReportObjects["PictureFileName"];
            textObject.Text = DataColumns.FileName;
	SetCountLabel("count1");
        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
        {
            // The command must already carry parameters named @FirstCode and @LastCode; they
            // receive the first criteria's from and to codes.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
		}

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new IncidentPictureRpt01();
            // A new provider replaces rptDataProvider on every raise, and GetCriteria uses it
            // afterwards, so this handler has to run before that one.
            rptDataProvider = new IncidentPictureReportDataProvider();
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.IncidentPictureForm);
            ReportTitle = ReportNames.IncidentPictureList;
        }
        #endregion
    }
}
