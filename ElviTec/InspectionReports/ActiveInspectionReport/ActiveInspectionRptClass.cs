/*
 * Builds the active inspection list report on top of BaseReportClass by subscribing three handlers
 * in the constructor. The GetReportDocument handler creates the report layout and data provider
 * and sets the title. The GetCriteria handler copies the first from/to code range into the
 * provider's command parameters, so it depends on that provider already existing. The FormatReport
 * handler sets the criteria and count labels and upper-cases the column headers.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.InspectionTables.ActiveInspectionTable;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.InspectionReports.ActiveInspectionReport
{
    public class ActiveInspectionRptClass : BaseReportClass
    {
        #region
        public ActiveInspectionRptClass()
        {
            // The base class raises these events, so this class never calls the handlers itself.
            GetReportDocument += new EventHandler(ActiveInspectionRptClass_GetReportDocument);
            GetCriteria += new EventHandler(ActiveInspectionRptClass_GetCriteria);
            FormatReport += new EventHandler(ActiveInspectionRptClass_FormatReport);
        }
        #endregion
        #region
        void ActiveInspectionRptClass_FormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");
            //titles
            textObject = (TextObject)reportSection.ReportObjects["InspectionID"];
            textObject.Text = FormLabels.InspectionScheduleID.ToUpper();
            textObject = (TextObject)reportSection.ReportObjects["ScheduledDate"];
            textObject.Text = FormLabels.ScheduledDate.ToUpper();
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
            // This header's text comes from the IncidentDescription label, not from a label
            // matching the object's name.
            textObject = (TextObject)reportSection.ReportObjects["ItemDescriptionNotes"];
            textObject.Text = FormLabels.IncidentDescription.ToUpper();
            SetCountLabel("count1");
        }
        #endregion
        #region
        void ActiveInspectionRptClass_GetCriteria(object sender, EventArgs e)
        {
            // Sets only the @FirstCode and @LastCode parameters, from the base class's first
            // criteria range.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }
        #endregion
        #region
        void ActiveInspectionRptClass_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new ActiveInspectionRpt01();
            rptDataProvider = new ActiveInspectionReportDataProvider();
            // This must run before GetCriteria, which writes into this provider's ReportCommand
            // parameters.
            rptDataProvider.InitializeReportCommands(PririRixConnection, ElviTec.Core.Shared.Constants.FormNumbers.ActiverInspectionList);
            ReportTitle = ReportNames.ActiveInspectionList;
        }
        #endregion
    }
}
