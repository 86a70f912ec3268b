/*
 * Produces the insurance company list with three BaseReportClass event handlers. The document
 * handler loads InsuranceCompanyRpt01, creates the insurance company data provider and sets the
 * title. The criteria handler passes the first criteria code range. The format handler prints the
 * criteria, can hide detail sections and writes captions. The command text is never changed here,
 * so the report runs whatever command InitializeReportCommands configured. The criteria handler
 * needs rptDataProvider, which only the document handler assigns.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace ElviTec.MasterReports.InsuranceCompanyReport
{

    public class InsuranceCompanyRptClass : Core.Standard.StandardReports.BaseReportClass
    {

        public InsuranceCompanyRptClass()
        {
            this.GetReportDocument += new EventHandler(LocationCodeReportClass_GetReportDocument);
            this.GetCriteria += new EventHandler(LocationCodeReportClass_GetCriteria);
            this.FormatReport += new EventHandler(LocationCodeReportClass_FormatReport);
        }

        /// <summary>
        /// A Summary run suppresses sections 3 through 6, four bands in all, and these indices must
        /// follow the section order in InsuranceCompanyRpt01. Every object name looked up below
        /// must exist in reportSection as a TextObject, or the cast fails.
        /// </summary>
        private void LocationCodeReportClass_FormatReport(object sender, EventArgs e)
        {
            this.SetFirstFromToCriteria("criteria1");
            if (this.ReportLevel == Core.ResourceFiles.FormLabels.Summary)
            {
                this.reportDefinition.Sections[3].SectionFormat.EnableSuppress = true;
                this.reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
                this.reportDefinition.Sections[5].SectionFormat.EnableSuppress = true;
                this.reportDefinition.Sections[6].SectionFormat.EnableSuppress = true;
            }
            // Policy columns take their DataColumns captions unchanged, while company and agent
            // labels come from FormLabels in upper case.
            this.textObject = (TextObject)this.reportSection.ReportObjects["InsuranceCode"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.InsuranceCode;
            this.textObject = (TextObject)this.reportSection.ReportObjects["PolicyNumber"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.PolicyNumber;
            this.textObject = (TextObject)this.reportSection.ReportObjects["PolicyStartDate"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.StartDate;
            this.textObject = (TextObject)this.reportSection.ReportObjects["PolicyEndDate"];
            this.textObject.Text = Core.ResourceFiles.DataColumns.EndDate;
            this.textObject = (TextObject)this.reportSection.ReportObjects["CompanyName"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.CompanyName.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["Email"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.Email.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["Address"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.Address.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["PhoneNumber"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.PhoneNumber.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["FaxNumber"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.FaxNumber.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["AgentName"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.AgentName.ToUpper();
            // The agent phone, fax and email objects reuse the generic PhoneNumber, FaxNumber and
            // Email labels, so they show the same captions as the company's own columns above.
            this.textObject = (TextObject)this.reportSection.ReportObjects["AgentPhoneNumber"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.PhoneNumber.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["AgentFaxNumber"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.FaxNumber.ToUpper();
            this.textObject = (TextObject)this.reportSection.ReportObjects["AgentEmail"];
            this.textObject.Text = Core.ResourceFiles.FormLabels.Email.ToUpper();
            this.SetCountLabel("count1");
        }

        private void LocationCodeReportClass_GetCriteria(object sender, EventArgs e)
        {
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = this.FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = this.FirstCriteriaLastCode;
        }

        /// <summary>
        /// Each call creates a fresh provider bound to the connection and to the insurance
        /// companies custom report form number.
        /// </summary>
        private void LocationCodeReportClass_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new InsuranceCompanyRpt01();
            rptDataProvider = new DataProviders.MasterTables.InsuranceCompanyTable.InsuranceCompanyReportDataProvider();
            this.rptDataProvider.InitializeReportCommands(this.PririRixConnection, Core.Shared.Constants.FormNumbers.InsuranceCompaniesCustomReport);
            ReportTitle = Core.ResourceFiles.ReportNames.InsuranceCompanyList;
        }

    }

}
