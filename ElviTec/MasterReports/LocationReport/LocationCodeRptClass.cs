/*
 * Produces the location code list report by handling three events of BaseReportClass.
 * GetReportDocument creates the Crystal layout and a location data provider initialized with
 * PririRixConnection and the location maintenance form number, then sets the title. GetCriteria
 * copies the first from/to range into the query's @FirstCode and @LastCode parameters.
 * FormatReport fills the column headings and hides detail sections at summary level. The other two
 * handlers use the provider created by GetReportDocument, so that handler must run before them.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.Standard;
using ElviTec.Core.Shared;
using ElviTec.Core;
using ElviTec.DataProviders.MasterTables.LocationCodeTable;


using ElviTec.Core.ResourceFiles;
using Constants = ElviTec.Core.Shared.Constants;




namespace ElviTec.MasterReports.LocationReport
{
	public class LocationCodeRptClass : BaseReportClass
	{
		// *****************************************************************************************
		// *                         Location Code Report Class                                    *
		// *                       -----HANDLES THE FOLLOWING-----                                 *
		// *    FormatReport                         GetCriteria                                   *
		// *    GetReportDocument                                                                  *
		// *****************************************************************************************

		public LocationCodeRptClass()
		{
			GetReportDocument += LocationCodeReportClass_GetReportDocument;
			GetCriteria += LocationCodeReportClass_GetCriteria;
			FormatReport += LocationCodeReportClass_FormatReport;
		}

		private void LocationCodeReportClass_FormatReport(object sender, EventArgs e)
		{
			SetFirstFromToCriteria("criteria1");

			// At summary level, sections 3 through 8 of the layout are suppressed, six in all.
			// Sections 0 to 2 and any after 8 stay visible. The indexes refer to the layout's
			// stored section order.
			if (ReportLevel == FormLabels.Summary) {
				reportDefinition.Sections[3].SectionFormat.EnableSuppress = true;
				reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
				reportDefinition.Sections[5].SectionFormat.EnableSuppress = true;
				reportDefinition.Sections[6].SectionFormat.EnableSuppress = true;
				reportDefinition.Sections[7].SectionFormat.EnableSuppress = true;
				reportDefinition.Sections[8].SectionFormat.EnableSuppress = true;
			}

			// Each object is looked up by name in reportSection, so these names must match text
			// objects in the layout. Headings from DataColumns keep their case, while FormLabels
			// text is uppercased: a label of "Email" prints as "EMAIL".
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["LocationCodeLabel"];
				textObject.Text = DataColumns.LocationCode;
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["ContactCode"];
				textObject.Text = DataColumns.Contact;
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["PhoneNumberLabel"];
				textObject.Text = DataColumns.PhoneNumber;
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["FaxNumberLabel"];
				textObject.Text = DataColumns.FaxNumber;
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["CompanyName"];
				textObject.Text = FormLabels.CompanyName.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["Email"];
				textObject.Text = FormLabels.Email.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["Address"];
				textObject.Text = FormLabels.Address.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["IndustryDescription"];
				textObject.Text = FormLabels.IndustryDescription.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["NumberOfEmployees"];
				textObject.Text = FormLabels.NumberOfEmployees.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["TotalEmployeeHours"];
				textObject.Text = FormLabels.TotalEmployeeHours.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["SicCode"];
				textObject.Text = FormLabels.SicCode.ToUpper();
			textObject = (CrystalDecisions.CrystalReports.Engine.TextObject)reportSection.ReportObjects["NaicsCode"];
				textObject.Text = FormLabels.NaicsCode.ToUpper();
			

			SetCountLabel("count1");
		}

		    private void LocationCodeReportClass_GetCriteria(object sender, EventArgs e)
		{
			// Values are set by parameter name on the command of the provider created in the
			// GetReportDocument handler, so that handler must have run first. Both ends of the
			// range come from the first criteria set.
			rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
			rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
		}

		private void LocationCodeReportClass_GetReportDocument(object sender, EventArgs e)
		{

			// Each raise creates a fresh layout and data provider, replacing any left from an
			// earlier run.
			crystalReportDocument = new LocationCodeRpt01();
			
			rptDataProvider = new LocationReportDataProvider();
			rptDataProvider.InitializeReportCommands(PririRixConnection, Constants.FormNumbers.ST29004_LocationCodeTableMaintenance);
			ReportTitle = ReportNames.LocationCodeList;
		}
	}
}
