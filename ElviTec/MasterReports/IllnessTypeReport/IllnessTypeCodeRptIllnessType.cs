/*
 * Defines the illness type code list report on top of BaseReportClass by hooking three of its
 * events. GetReportDocument creates the IllnessTypeCodeRpt01 document and the data provider, and
 * prepares the provider's commands. GetCriteria fills the command that provider holds, so it
 * depends on GetReportDocument having run first. GetCriteria binds the first and last codes to
 * @FirstCode and @LastCode, and FormatReport writes the range caption, column headings and record
 * count label into the document.
 */
using System;
using System.Collections.Generic;

using CrystalDecisions.CrystalReports.Engine;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.IllnessTypeReport
{
    // ************************************************************************************************
    // *  Illness Type Code List
    // *  Class:   IllnessTypeCodeRpt.cs
    // *
    // ************************************************************************************************
    public class IllnessTypeCodeRptIllnessType : BaseReportClass
    {
        public IllnessTypeCodeRptIllnessType()
        {
            GetReportDocument += IllnessTypeCodeReportIllnessType_GetReportDocument;
            GetCriteria += IllnessTypeCodeReportIllnessType_GetCriteria;
            FormatReport += IllnessTypeCodeReportIllnessType_FormatReport;
        }

        private void IllnessTypeCodeReportIllnessType_FormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");

            // Report objects are found by name and cast to TextObject, so renaming either object
            // in the report layout, or changing its type, breaks this step at run time.
            textObject = (TextObject)reportSection.ReportObjects["IllnessTypeCode"];
            textObject.Text = DataColumns.IllnessTypeCode;

            textObject = (TextObject)reportSection.ReportObjects["OSHA300Type"];
            textObject.Text = DataColumns.OSHA300Type;

            SetCountLabel("count1");
        }

        private void IllnessTypeCodeReportIllnessType_GetCriteria(object sender, EventArgs e)
        {
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }

        private void IllnessTypeCodeReportIllnessType_GetReportDocument(object sender, EventArgs e)
        {
            crystalReportDocument = new IllnessTypeCodeRpt01();

            rptDataProvider =
                new DataProviders.MasterTables.IllnessTypeCodeTable.IllnessTypeReportDataProvider();

            rptDataProvider.InitializeReportCommands(PririRixConnection, Constants.FormNumbers.IllnessTypeList);

            ReportTitle = ReportNames.IllnessTypeList;
        }
    }
}
