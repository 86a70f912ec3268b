/*
 * Runs the witness statement list report by handling three BaseReportClass events.
 * GetReportDocument creates the Crystal document and a data provider for the witness statement
 * form. GetCriteria puts the first from/to criteria codes into that provider's command, and
 * FormatReport fills the criteria label, seven column captions and the count label. GetCriteria
 * uses the rptDataProvider that GetReportDocument assigns, so the document event must come first.
 */
#region
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.IncidentTables.WitnessStatementTable;
using ElviTec.IncidentReports.WitnessStatementReport;
using ElviTec.Core.Shared;
using WitnessStatementRpt01 = ElviTec.IncidentReports.WitnessStatementReport.WitnessStatementRpt01;
using WitnessStatementReportDataProvider = ElviTec.DataProviders.IncidentTables.WitnessStatementTable.WitnessStatementReportDataProvider;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;
#endregion

namespace ElviTec.IncidentReports.WitnessStatementReport
{
    /// <summary>
    /// Summary description for WitnessStatementRptClass
    /// </summary>
    public class WitnessStatementRptClass : BaseReportClass
    {
        #region WitnessStatementRptClass

        public WitnessStatementRptClass()
        {
            // Handlers are attached once per instance, in the constructor.
            GetReportDocument += IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += IllnessTypeCodeReportIllnessType_FormatReport;
        }

        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
        {
            // The from/to criteria text goes into the object named criteria1 before the column
            // captions are set.
            SetFirstFromToCriteria("criteria1");
       
			// At the Summary level the section at index 4 is hidden; the index refers to the
			// section order of the witness statement document.
			if (ReportLevel == ReportLabels.Summary)
            {
                reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
            }

			// Each caption is set by looking up a named object in reportSection, casting it to
			// TextObject and assigning the DataColumns text. A name missing from the layout, or
			// one that is not a text object, stops the rest of the captions.
			textObject = (TextObject)reportSection.ReportObjects["IncidentMasterID"];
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
	SetCountLabel("count1");
        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
        {
            // The command must define @FirstCode and @LastCode; the first criteria's range is
            // copied into them.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
		}

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new WitnessStatementRpt01();
            // rptDataProvider is replaced on each raise, and GetCriteria relies on it being set
            // here first.
            rptDataProvider = new WitnessStatementReportDataProvider();
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.WitnessStatementForm);
            ReportTitle = ReportNames.WitnessStatementList;
        }
        #endregion
    }
}
