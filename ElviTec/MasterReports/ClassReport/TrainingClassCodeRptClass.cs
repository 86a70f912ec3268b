/*
 * Report logic for the training class code list, wired to three events of BaseReportClass. The
 * GetReportDocument handler creates the report document and a ClassReportDataProvider whose
 * command is set up for TrainingClassCodeRpt. The GetCriteria handler binds the chosen first and
 * last codes to that command's parameters, and the FormatReport handler writes the criteria line,
 * column headings and count label into the report. The last two handlers use rptDataProvider and
 * the inherited report objects, so they depend on the document step having run first.
 */
using ElviTec.Core.Standard.StandardReports;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.VisualBasic;
using System;
using System.Windows.Forms;
using ElviTec.MasterReports.TrainingClassReport;
using ElviTec.DataProviders.MasterTables.TrainingClassCodeTable;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;


namespace ElviTec.MasterReports.ClassReport
{
    public class TrainingClassCodeRptClass : BaseReportClass
    {

        public TrainingClassCodeRptClass()
        {
            this.GetReportDocument += TrainingClassCodeReportClass_GetReportDocument;
            this.GetCriteria += TrainingClassCodeReportClass_GetCriteria;
            this.FormatReport += TrainingClassCodeReportClass_FormatReport;
        }

        private void TrainingClassCodeReportClass_FormatReport(object sender, System.EventArgs e)
        {
            // Fills the text object named criteria1 with the first-to-last code range.
            SetFirstFromToCriteria("criteria1");
            //Training Class Code
            textObject = (TextObject)reportSection.ReportObjects["TrainingClassCode"];
            textObject.Text = DataColumns.TrainingClassCode;
            //Notes
            textObject = (TextObject)reportSection.ReportObjects["Notes"];
            textObject.Text = DataColumns.Notes;
            //Count Label
            SetCountLabel("count1");
        }

        private void TrainingClassCodeReportClass_GetCriteria(object sender, System.EventArgs e)
        {
            // The parameter names must match those in the command that InitializeReportCommands
            // built for TrainingClassCodeRpt.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = this.FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = this.FirstCriteriaLastCode;
        }

        private void TrainingClassCodeReportClass_GetReportDocument(object sender, System.EventArgs e)
        {

            // A fresh document and data provider are created on each request, so no parameter
            // values carry over from an earlier run.
            this.crystalReportDocument = new TrainingClassCodeRpt01();
            rptDataProvider = new ClassReportDataProvider();
            rptDataProvider.InitializeReportCommands(this.PririRixConnection, FormNumbers.TrainingClassCodeRpt);
            // The title comes from the shared report names, matching the caption the criteria form
            // shows.
            ReportTitle = ReportNames.TrainingClassCodeList;
        }
    }
}
