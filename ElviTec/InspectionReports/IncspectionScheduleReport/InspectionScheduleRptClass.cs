/*
 * Builds one of two Crystal Reports inspection listings from the ReportType string that the form
 * sets. The constructor wires three handlers that share that choice: one creates the report
 * document and data provider, one fills the provider's command parameters, and one writes heading
 * texts into the report section. The schedule list is filtered by a first and last inspection
 * code, and the due list by a next date. Each handler tests the same upper-cased schedule-list
 * name, so any other ReportType takes the due-list branch, not only the due-list name.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using ElviTec.InspectionReports;
using ElviTec.DataProviders.InspectionTables.InspectionScheduleTable;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using Constants = ElviTec.Core.Shared.Constants;


namespace ElviTec.InspectionReports.IncspectionScheduleReport
{
    public class InspectionScheduleRptClass : BaseReportClass
    {  
        public InspectionScheduleRptClass()
        {
            this.GetReportDocument += new EventHandler(InspectionScheduleRptClass_GetReportDocument);
            this.GetCriteria += new EventHandler(InspectionScheduleRptClass_GetCriteria);
            this.FormatReport += new EventHandler(InspectionScheduleRptClass_FormatReport);
        }

        private void InspectionScheduleRptClass_FormatReport(object sender, EventArgs e)
        {
            // This uses the same branch test as document creation, so the headings match the
            // document that was created, provided ReportType is not changed between the handlers.
            if (this.ReportType == ReportNames.InspectionScheduleList.ToUpper())
            {
                this.FormatInspectionScheduleList();
            }
            else
            {
                this.FormatDueInspectionList(); 
            }
        }

        private void InspectionScheduleRptClass_GetCriteria(object sender, EventArgs e)
        {
            // These parameter names must exist on the command of the provider chosen in the
            // GetReportDocument handler for the same ReportType. The schedule list takes a code
            // range and the due list takes only the next date.
            if (this.ReportType == ReportNames.InspectionScheduleList.ToUpper())
            {
                rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = this.FirstCriteriaFirstCode;
                rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = this.FirstCriteriaLastCode;
            }
            else
            {
                rptDataProvider.ReportCommand.Parameters["@NextDate"].Value = this.FirstCriteriaFirstDate;
            }
        }
         
        private void InspectionScheduleRptClass_GetReportDocument(object sender, EventArgs e)
        {
            // Both providers are initialized with the same form number 46000; only the document
            // class, the provider class and the title differ between the branches.
            if (this.ReportType == ReportNames.InspectionScheduleList.ToUpper())
            {
                crystalReportDocument = new InspectionScheduleRpt01();
                rptDataProvider = new InspectionScheduleReportDataProvider(); 
                rptDataProvider.InitializeReportCommands(this.PririRixConnection, Constants.FormNumbers.Inspection_ScheduleReport_46000);
                this.ReportTitle = ReportNames.InspectionScheduleList; 
            }
            else
            {
                crystalReportDocument = new InspectionScheduleRpt02();
                rptDataProvider = new DueInspectionScheduleReportDataProvider(); 
                rptDataProvider.InitializeReportCommands(this.PririRixConnection, Constants.FormNumbers.Inspection_ScheduleReport_46000);
                this.ReportTitle = ReportNames.DueInspectionList;
            }
        }
         

        /// <summary>
        /// Writes the schedule list's criteria line into criteria1, its column headings from
        /// FormLabels in upper case, and its record count into count1.
        /// </summary>
        private void FormatInspectionScheduleList()
        {
            // Each name looked up below must be a text object in reportSection, otherwise the cast
            // or the Text assignment fails at run time.
            this.SetFirstFromToCriteria("criteria1");

            textObject = (TextObject)reportSection.ReportObjects["InspectionID"];
            textObject.Text = FormLabels.InspectionScheduleID.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LastDate"];
            textObject.Text = FormLabels.LastDate.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["ScheduleDays"];
            textObject.Text = FormLabels.ScheduleDays.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["NextDate"];
            textObject.Text = FormLabels.NextDate.ToUpper();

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
            textObject.Text = FormLabels.IncidentDescription.ToUpper();

            this.SetCountLabel("count1");
        }
         
        /// <summary>
        /// The due list uses a date-range criteria line and takes its five headings from
        /// DataColumns rather than FormLabels, again in upper case.
        /// </summary>
        private void FormatDueInspectionList()
        {
            this.SetDateRangeCriteria("criteria1");
             
            textObject = (TextObject)reportSection.ReportObjects["InspectionID"];
            textObject.Text = DataColumns.InspectionScheduleID.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["NextDate"];
            textObject.Text = DataColumns.NextDate.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["EmployeeCode"];
            textObject.Text = DataColumns.EmployeeCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LocationCode"];
            textObject.Text = DataColumns.LocationCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LocationDescription"];
            textObject.Text = DataColumns.LocationDescription.ToUpper();

            this.SetCountLabel("count1"); 
        }
    }
}
