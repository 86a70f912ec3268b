/*
 * Supplies the department-code and job-title code-list reports by handling three events declared
 * on BaseReportClass. The GetReportDocument handler picks the BasicRpt01 layout, builds a data
 * provider for the form number and sets the title. The GetCriteria handler copies the first
 * from/to range into the provider's command parameters, and the FormatReport handler labels the
 * code column. ReportNumber selects the case in each handler. GetCriteria relies on
 * rptDataProvider having been assigned by the GetReportDocument handler.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.DataProviders.MasterTables.BasicTable;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.BasicReport
{	
	public class BasicRptClass: BaseReportClass
	{
		
		public BasicRptClass()
		{
			base.GetReportDocument += new System.EventHandler( this.BasicReportClass_GetReportDocument );
			base.GetCriteria += new System.EventHandler( this.BasicReportClass_GetCriteria );
			base.FormatReport += new System.EventHandler( this.BasicReportClass_FormatReport );				
		}


		private void BasicReportClass_FormatReport(object sender, System.EventArgs e)
		{	
			SetFirstFromToCriteria("criteria1");

			textObject = (TextObject) reportSection.ReportObjects["codeLabel"];
		
			// A ReportNumber other than these two forms leaves the text of codeLabel unchanged.
			switch(ReportNumber)
			{
				case Constants.FormNumbers.Form29000  :
					textObject.Text = DataColumns.DepartmentCode;						
					break;
				case Constants.FormNumbers.Form29002  :
					textObject.Text = DataColumns.JobTitle;						
					break;
			}

			SetCountLabel("count1");
		}


		private void BasicReportClass_GetCriteria(object sender, System.EventArgs e)
		{
			rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = base.FirstCriteriaFirstCode;	
			rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = base.FirstCriteriaLastCode;			
		}


		private void BasicReportClass_GetReportDocument(object sender, System.EventArgs e)
		{
			crystalReportDocument = new BasicRpt01();

			// The layout is always BasicRpt01; only the provider's commands and the title depend
			// on the form number. Any other number leaves rptDataProvider and ReportTitle as they
			// were.
			switch(ReportNumber)
			{
				case Constants.FormNumbers.Form29000  :
					rptDataProvider = new BasicReportDataProvider();
					rptDataProvider.InitializeReportCommands(PririRixConnection, Constants.FormNumbers.Form29000);
					ReportTitle = ReportNames.DepartmentCodeList;
					break;
				case Constants.FormNumbers.Form29002  :
					rptDataProvider = new BasicReportDataProvider();
					rptDataProvider.InitializeReportCommands(PririRixConnection, Constants.FormNumbers.Form29002);
					ReportTitle = ReportNames.JobTitleCodeList;
					break;
			}
		}
	}


}
