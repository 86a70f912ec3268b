/*
 * Builds the incident master listing by handling three events of the report base class. The
 * document handler creates the Crystal layout and a data provider bound to PririRixConnection and
 * sets the title. The criteria handler copies the selected code range into the provider command's
 * @FirstCode and @LastCode parameters. The format handler sets heading text and hides detail
 * sections on summary runs. The criteria handler reads rptDataProvider, so the document handler
 * must have run before it.
 */
namespace ElviTec.IncidentReports.IncidentMasterReport {
    using System;

    using CrystalDecisions.CrystalReports.Engine;

    using ElviTec.Core.ResourceFiles;
    using ElviTec.Core.Shared;
    using ElviTec.Core.Standard.StandardReports;
    using ElviTec.DataProviders.IncidentTables.IncidentMasterTable;
    using ElviTec.Core.Shared.Constants;

    /// <summary>This is the IncidentMasterRptClass class.  It allows for printing and previewing,
    /// or saving of a rpt file that lists Incident Master Information.</summary>
    public class IncidentMasterRptClass : BaseReportClass {
        public IncidentMasterRptClass() {
            GetReportDocument += IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += IllnessTypeCodeReportIllnessType_FormatReport;
        }

        /// <summary>
        /// Every object is looked up by name in reportSection and cast to TextObject, so renaming
        /// one in the layout or changing its type makes formatting fail with an exception.
        /// </summary>
        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e) {
            SetFirstFromToCriteria("criteria1");
            // A summary run suppresses the sections at indexes 4 and 5, and any other level prints
            // them. These indexes are positions, so adding or reordering layout sections changes
            // which sections get hidden.
            if (ReportLevel == ReportLabels.Summary) {
                reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
                reportDefinition.Sections[5].SectionFormat.EnableSuppress = true;
            }
            textObject = (TextObject)reportSection.ReportObjects["IncidentMasterID"];
            textObject.Text = DataColumns.IncidentMasterID;
            textObject = (TextObject)reportSection.ReportObjects["IncidentDateTime"];
            textObject.Text = DataColumns.IncidentDateTime;
            textObject = (TextObject)reportSection.ReportObjects["IncidentStatus"];
            textObject.Text = DataColumns.IncidentStatus;
            textObject = (TextObject)reportSection.ReportObjects["LocationCode"];
            textObject.Text = DataColumns.LocationCode;
            textObject = (TextObject)reportSection.ReportObjects["CompletedBy"];
            textObject.Text = DataColumns.CompletedBy;
            textObject = (TextObject)reportSection.ReportObjects["CompletedDateTime"];
            textObject.Text = DataColumns.CompleteDate;
            textObject = (TextObject)reportSection.ReportObjects["CompletedByTitle"];
            textObject.Text = DataColumns.CompletedTitle;
            // The other headings take their text from DataColumns, while these two take form
            // labels in upper case.
            textObject = (TextObject)reportSection.ReportObjects["LocationDescription"];
            textObject.Text = FormLabels.LocationDescription.ToUpper();
            textObject = (TextObject)reportSection.ReportObjects["IncidentDescription"];
            textObject.Text = FormLabels.IncidentDescription.ToUpper();
            SetCountLabel("count1");
        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e) {
            // The range ends come straight from the form's list box text, with no check that the
            // first end sorts before the last.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e) {
            // Each run builds a new layout and provider, and the provider's commands are prepared
            // with this report's form number before the criteria handler fills in their
            // parameters.
            crystalReportDocument = new IncidentMasterRpt01();
            rptDataProvider = new IncidentMasterReportDataProvider();
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.IncidentMasterList);
            ReportTitle = ReportNames.IncidentMasterList;
        }
    }
}
