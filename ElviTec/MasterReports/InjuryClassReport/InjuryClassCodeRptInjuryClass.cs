/*
 * Produces the injury class list by hooking three BaseReportClass events. The document handler
 * loads the single InjuryClassCodeRpt01 layout, creates its data provider and sets the title. The
 * criteria handler passes the first criteria code range to the command. The format handler writes
 * the range criteria, two column captions and the record count label. The criteria handler uses
 * rptDataProvider, which only the document handler assigns.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace ElviTec.MasterReports.InjuryClassReport
{
    public class InjuryClassCodeRptInjuryClass : Core.Standard.StandardReports.BaseReportClass
    {
        public InjuryClassCodeRptInjuryClass()
        {
            this.GetReportDocument += new EventHandler(InjuryClassCodeReportInjuryClass_GetReportDocument);
            this.GetCriteria += new EventHandler(InjuryClassCodeReportInjuryClass_GetCriteria);
            this.FormatReport += new EventHandler(InjuryClassCodeReportInjuryClass_FormatReport);
        }

        #region " Event Handlers "

        private void InjuryClassCodeReportInjuryClass_FormatReport(object sender, EventArgs e)
        {
            this.SetFirstFromToCriteria("criteria1");
            this.textObject = (TextObject)this.reportSection.ReportObjects["InjuryClassCode"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.InjuryClassCode;
            this.textObject = (TextObject)this.reportSection.ReportObjects["OSHA300Class"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.OSHA300Class;
            this.SetCountLabel("count1");
        }

        private void InjuryClassCodeReportInjuryClass_GetCriteria(object sender, EventArgs e)
        {
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = this.FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = this.FirstCriteriaLastCode;
        }

        private void InjuryClassCodeReportInjuryClass_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new InjuryClassCodeRpt01();
            rptDataProvider = new DataProviders.MasterTables.InjuryClassCodeTable.InjuryClassReportDataProvider();
            this.rptDataProvider.InitializeReportCommands(this.PririRixConnection, Core.Shared.Constants.FormNumbers.InjuryClassesCustomReport);
            ReportTitle = Core.ResourceFiles.ReportNames.InjuryClassList;
        }
        #endregion

    }
}
