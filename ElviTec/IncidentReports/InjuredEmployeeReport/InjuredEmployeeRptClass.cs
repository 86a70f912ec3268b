/*
 * Builds the injured employee list report through BaseReportClass events registered in the
 * constructor. The GetReportDocument handler creates the Crystal document and its data provider.
 * GetCriteria writes the first from/to criteria range into @FirstCode and @LastCode on the
 * provider's command. FormatReport sets localized headings, the criteria and count labels, and
 * hides one section for summary output. GetCriteria reads rptDataProvider, which is assigned only
 * by the GetReportDocument handler.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.IncidentTables.InjuredEmployeeTable;

namespace ElviTec.IncidentReports.InjuredEmployeeReport
{
    public class InjuredEmployeeRptClass : BaseReportClass
    {

        public InjuredEmployeeRptClass() 
        {
            GetReportDocument += this.IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += this.IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += this.IllnessTypeCodeReportIllnessType_FormatReport;
        }

        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");

            // ReportLevel is compared with the Summary label resource text, so it must hold
            // exactly that string for this branch to run. For a summary, the section at index 4 is
            // suppressed. Nothing here turns suppression off again, so any other level keeps
            // whatever the layout defines.
            if (this.ReportLevel == Core.ResourceFiles.ReportLabels.Summary)
            {
                this.reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
            }

            // Each heading object is fetched by name and cast to TextObject, which throws if the
            // named object is of another kind. textObject is reused and ends on the last heading.
            this.textObject = (TextObject)this.reportSection.ReportObjects["IncidentMasterID"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.IncidentMasterID;

            this.textObject = (TextObject)this.reportSection.ReportObjects["FirstName"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.FirstName;

            this.textObject = (TextObject)this.reportSection.ReportObjects["LastName"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.LastName;

            this.textObject = (TextObject)this.reportSection.ReportObjects["MaleEmployee"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.MaleEmployee;

            // Object names and resource names differ here (EmployeeBirthDate gets BirthDate,
            // JobTitleCode gets JobTitle), so both lists must be kept aligned by hand.
            this.textObject = (TextObject)this.reportSection.ReportObjects["EmployeeBirthDate"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.BirthDate;

            this.textObject = (TextObject)this.reportSection.ReportObjects["EmployeeDateHired"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.DateHired;

            this.textObject = (TextObject)this.reportSection.ReportObjects["JobTitleCode"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.JobTitle;

            this.textObject = (TextObject)this.reportSection.ReportObjects["InjuryClassCode"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.InjuryClassCode;

            this.textObject = (TextObject)this.reportSection.ReportObjects["IllnessTypeCode"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.IllnessTypeCode;

            SetCountLabel("count1");

        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
        {
            // Only the first criteria range feeds the query; both bounds go into the provider's
            // command before it runs.
            this.rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            this.rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
        {
            this.crystalReportDocument = new InjuredEmployeeRpt01();
            this.rptDataProvider = new InjuredEmployeeReportDataProvider();
            this.rptDataProvider.InitializeReportCommands(this.PririRixConnection, Core.Shared.Constants.FormNumbers.InjuredEmployeeList);
            this.ReportTitle = ReportNames.InjuredEmployeeList;
        }
    }
}
