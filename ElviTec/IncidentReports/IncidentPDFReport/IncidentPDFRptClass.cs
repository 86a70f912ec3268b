/*
 * Builds the incident PDF list report by hooking three handlers onto events of BaseReportClass.
 * The GetReportDocument handler creates the Crystal document and the data provider. The
 * GetCriteria handler copies the first from/to criteria range into the provider's query
 * parameters. The FormatReport handler writes localized column headings into named text objects.
 * GetCriteria reads rptDataProvider, so it relies on the GetReportDocument handler having run
 * first.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.IncidentTables.IncidentPDFTable;

namespace ElviTec.IncidentReports.IncidentPDFReport
{
    public class IncidentPDFRptClass : BaseReportClass
    {
        public IncidentPDFRptClass()
        {
            GetReportDocument += this.IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += this.IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += this.IllnessTypeCodeReportIllnessType_FormatReport;
        }

        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");
            // Each heading is looked up by its object name in reportSection and cast to
            // TextObject; the cast throws InvalidCastException if the object under that name is
            // not a text object. The shared textObject field is overwritten at every step, so
            // afterwards it holds the last heading set.
            this.textObject = (TextObject)this.reportSection.ReportObjects["IncidentMasterID"];
            this.textObject.Text = DataColumns.IncidentMasterID;

            this.textObject = (TextObject)this.reportSection.ReportObjects["PDFDateTime"];
            this.textObject.Text = DataColumns.Date;

            this.textObject = (TextObject)this.reportSection.ReportObjects["PDFType"];
            this.textObject.Text = DataColumns.PDFType;

            this.textObject = (TextObject)this.reportSection.ReportObjects["PDFDescription"];
            this.textObject.Text = DataColumns.PDFDescriptoin;

            this.textObject = (TextObject)this.reportSection.ReportObjects["PDFFileName"];
            this.textObject.Text = DataColumns.FileName;

            SetCountLabel("count1");
        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
        {
            // Both bounds come from the first criteria range only, so one @FirstCode/@LastCode
            // pair limits the rows returned.
            this.rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            this.rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
        {
            this.crystalReportDocument = new IncidentPDFRpt01();
            this.rptDataProvider = new IncidentPDFReportDataProvider();
            this.rptDataProvider.InitializeReportCommands(this.PririRixConnection, Core.Shared.Constants.FormNumbers.IncidentPDFList);
            this.ReportTitle = Core.ResourceFiles.ReportNames.IncidentPDFList;
        }
    }
}
