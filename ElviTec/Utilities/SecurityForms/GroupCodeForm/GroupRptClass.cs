using System;
using ElviTec.Core.Standard.StandardReports;
using CrystalDecisions.CrystalReports.Engine;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.Utilities.SecurityGroup;

namespace ElviTec.Utilities.SecurityForms.GroupCodeForm
{
    /// <summary>
    /// Report class for one security group and its permissions. The base class raises
    /// GetReportDocument and then FormatReport, which supply the document, data provider, title
    /// and column headings.
    /// </summary>
    public class GroupRptClass : BaseReportClass
    {
        public GroupRptClass()
        {
            GetReportDocument += new EventHandler(GroupRptClass_GetReportDocument);
            GetCriteria += new EventHandler(GroupRptClass_GetCriteria);
            FormatReport += new EventHandler(GroupRptClass_FormatReport);
        }

        #region GroupTable Report Format
        //get report document for the report number
        //add GetReportDocument connection to refreshreport in constructor
        private void GroupRptClass_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new GroupRpt01();

            rptDataProvider = new SecurityGroupReportDataProvider();
            rptDataProvider.InitializeReportCommands(PririRixConnection, ReportNumber);

            ReportTitle = FormNames.SecurityGroupForm;
        }

        //the group the browse control had selected
        private void GroupRptClass_GetCriteria(object sender, EventArgs e)
        {
            rptDataProvider.ReportCommand.Parameters["@GroupID"].Value = FirstIntegerCriteria;
        }

        //column headers are found by object name just like a textbox
        private void GroupRptClass_FormatReport(object sender, EventArgs e)
        {
            textObject = (TextObject)reportSection.ReportObjects["GroupCode"];
            textObject.Text = DataColumns.GroupCode.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["GroupDescription"];
            textObject.Text = DataColumns.Description.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["PermissionName"];
            textObject.Text = DataColumns.FormName.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["Allowed"];
            textObject.Text = DataColumns.Allowed.ToUpper();

            textObject = (TextObject)reportSection.ReportObjects["ReadOnly"];
            textObject.Text = DataColumns.ReadOnly.ToUpper();
        }
        #endregion
    }
}
