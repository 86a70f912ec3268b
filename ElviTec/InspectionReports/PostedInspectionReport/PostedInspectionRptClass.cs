/*
 * Builds the posted-inspection list report by handling three events of its base report class. One
 * handler creates the report document and a data provider with initialized commands, and sets the
 * title. Another copies the first criteria range into the @FirstCode and @LastCode query
 * parameters. The third writes upper-cased column headings into the layout. The handlers share
 * base-class fields, and the criteria handler needs the provider that the document handler
 * assigns.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders.InspectionTables.PostedInspectionTable;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionReports.PostedInspectionReport
{
    public class PostedInspectionRptClass : BaseReportClass
    {
        public PostedInspectionRptClass() 
        {
            // Subscribed once per instance in the constructor; when each event fires is left to
            // the base class.
            GetReportDocument += new EventHandler(PostedInspectionRptClass_GetReportDocument);
            GetCriteria += new EventHandler(PostedInspectionRptClass_GetCriteria);
            FormatReport += new EventHandler(PostedInspectionRptClass_FormatReport);
        }

        private void PostedInspectionRptClass_FormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");

            // Each heading is found by its object name in reportSection and cast to TextObject. An
            // object with that name that is not a text object makes the cast throw.
            textObject = (TextObject)reportSection.ReportObjects["InspectionID"];
            textObject.Text = FormLabels.InspectionScheduleID.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["ScheduledDate"];
            textObject.Text = FormLabels.ScheduledDate.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["CompletedDate"];
            textObject.Text = FormLabels.Completed.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LocationCode"];
            textObject.Text = FormLabels.LocationCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["EmployeeCode"];
            textObject.Text = FormLabels.EmployeeCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LocationDescription"];
            textObject.Text = FormLabels.LocationDescription.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["Notes"];
            textObject.Text = FormLabels.Notes.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["ItemNumber"];
            textObject.Text = FormLabels.ItemNumber.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["ItemDescriptionNotes"];
            // This heading takes the incident description label, not an item description label.
            textObject.Text = FormLabels.IncidentDescription.ToUpper();

            SetCountLabel("count1");
        }

        private void PostedInspectionRptClass_GetCriteria(object sender, EventArgs e)
        {
            // rptDataProvider must already exist here; in this class it is assigned only in the
            // GetReportDocument handler.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }

        private void PostedInspectionRptClass_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new PostedInspectionRpt01();
            rptDataProvider = new PostedInspectionReportDataProvider();
            // Commands are set up with the connection and this form's number before any parameter
            // values are written to them.
            rptDataProvider.InitializeReportCommands(PririRixConnection, Constants.FormNumbers.PostedInspectionForm);
            ReportTitle = ReportNames.PostedInspectionList;
        }
    }
}
