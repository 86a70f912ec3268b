/*
 * Prepares the system control report on top of BaseReportClass by handling three base events.
 * GetReportDocument supplies a SystemControlRpt01 layout, a report data provider initialized for
 * the system control report number, and the report title. GetCriteria adds nothing. FormatReport
 * writes uppercase localized captions into named text objects of the current reportSection. The
 * shared state is the base fields crystalReportDocument, rptDataProvider, textObject and
 * reportSection, which the base uses between raising these events.
 */
using System;
using ElviTec.Core.Standard.StandardReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ElviTec.Core;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders.Utilities.SystemControlTable;

namespace ElviTec.Utilities.SystemControlTable
{
    public class SystemControlRptClass : BaseReportClass
    {
        public SystemControlRptClass()
        {
            // Subscribing only wires the handlers; the base decides when each event is raised.
            GetReportDocument += new EventHandler(SystemControlRptClass_GetReportDocument);
            GetCriteria += new EventHandler(SystemControlRptClass_GetCriteria);
            FormatReport += new EventHandler(SystemControlRptClass_FormatReport);
        }

        #region Report Format
        /// <summary>
        /// Each lookup is by object name and cast to TextObject, so each named object must exist in
        /// the current reportSection as a text object.
        /// </summary>
        private void SystemControlRptClass_FormatReport(object sender, EventArgs e)
        {
            //column headers
            //find report object by object name just like a textbox
            //use a textbox object, but can be any imported report object

            textObject = (TextObject)reportSection.ReportObjects["CompanyInformationLabel"];
            // The caption is uppercased here, so a localized caption such as "Phone Number"
            // appears as "PHONE NUMBER".
            textObject.Text = FormLabels.CompanyInformation.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["CompanyNameLabel"];
            textObject.Text = FormLabels.CompanyName.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["Address1Label"];
            // The Address1 label gets the generic Address caption.
            textObject.Text = FormLabels.Address.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["PhoneNumberLabel"];
            textObject.Text = FormLabels.PhoneNumber.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["FaxNumberLabel"];
            textObject.Text = FormLabels.FaxNumber.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["DBVersionLabel"];
            textObject.Text = FormLabels.DBVersion.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["RemindersLabel"];
            textObject.Text = FormLabels.Reminders.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["ShowRemindersLabel"];
            textObject.Text = FormLabels.ShowRemindersOnStartup.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["DaysBetweenBackupLabel"];
            textObject.Text = FormLabels.DaysBetweenBackups.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["DaysBetweenShrinkLabel"];
            textObject.Text = FormLabels.DaysBetweenShrink.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LastBackupDateLabel"];
            // The backup and shrink date labels both get the same LastDate caption, so only their
            // placement in the layout tells them apart.
            textObject.Text = FormLabels.LastDate.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["LastShrinkDateLabel"];
            textObject.Text = FormLabels.LastDate.ToUpper();
        }
        #endregion

        #region GetCriteria
        //assign specific iniformation to the childform to use as filter criteria on report
        //add GetCriteria connection to refreshreport in constructor
        private void SystemControlRptClass_GetCriteria(object sender, EventArgs e)
        {

        }
        #endregion

        #region FixedReportDocument, Printer or Form Settings
        //get report document for the report number
        //add GetReportDocument connection to refreshreport in constructor
        private void SystemControlRptClass_GetReportDocument(object sender, EventArgs e)
        {
            // A new layout instance is created each time the event is raised.
            crystalReportDocument = new SystemControlRpt01();

            rptDataProvider = new SystemControlReportDataProvider();
            // Uses the report's own form number, not a form's, and reads PririRixConnection as it
            // stands when the event is raised.
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.SystemControlReport);

            // The title comes from the ReportNames resource class.
            ReportTitle = ReportNames.SystemControlReport;
        }
        #endregion

    }
}
