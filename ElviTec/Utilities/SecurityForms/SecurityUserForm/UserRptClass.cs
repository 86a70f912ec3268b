using System;
using ElviTec.Core.Standard.StandardReports;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.ResourceFiles;
using CrystalDecisions.Shared;
using ElviTec.Core;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.Utilities.SecurityUser;

namespace ElviTec.Utilities.SecurityForms.SecurityUserForm
{
    /// <summary>
    /// Report class for the security user list. The base class raises GetReportDocument and then
    /// FormatReport, which supply the document, data provider, title and column headings.
    /// </summary>
    public class UserRptClass : BaseReportClass
    {
        public UserRptClass()
        {
            GetReportDocument += new EventHandler(UserRptClass_GetReportDocument);
            FormatReport += new EventHandler(UserRptClass_FormatReport);
        }

        #region UserTable Report Format
        //get report document for the report number
        //add GetReportDocument connection to refreshreport in constructor
        private void UserRptClass_GetReportDocument(object sender, EventArgs e)
        {
            // The layout of UserRpt01 must contain the text object names used in FormatReport.
            crystalReportDocument = new UserRpt01();


            rptDataProvider = new SecurityUserReportDataProvider();
            // PririRixConnection must already be set here; UserBrowseControl assigns it before
            // calling PreviewReport.
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.SecurityUserReport);

            ReportTitle = ReportNames.SecurityUserList;
        }

        //because we are using multiple report classes, 
        //we can't assign columnheader labels in the report
        //we have to assign after finding object on each page
        private void UserRptClass_FormatReport(object sender, EventArgs e)
        {
            //column headers
            //find report object by object name just like a textbox
            //use a textbox object, but can be any imported report object
            textObject = (TextObject)reportSection.ReportObjects["UserCode"];
            // If a named object is missing from the layout, or is not a text object, the lookup or
            // the cast throws.
            textObject.Text = DataColumns.UserCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["UserName"];
            textObject.Text = DataColumns.UserName.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["GroupCode"];
            textObject.Text = DataColumns.GroupCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["GroupDescription"];
            // This group description heading reuses the general Description column name.
            textObject.Text = DataColumns.Description.ToUpper();
        }
        #endregion
    }
}
