/*
 * Supplies the three handlers that BaseReportClass raises for the training history list. The
 * document handler creates the TrainingHistoryRpt01 layout and a
 * TrainingHistoryReportDataProvider. The criteria handler copies the first criteria range into
 * that provider's query. The format handler fills the layout's heading text objects. The criteria
 * handler reads rptDataProvider, so the document handler must run first or that field is still
 * unset. The format handler works only through reportDefinition, reportSection and textObject,
 * which are inherited state that none of the shown code creates.
 */
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.StandardReports;
using System;
using ElviTec.DataProviders.TrainingTables.TrainingHistoryTable;
using CrystalDecisions.CrystalReports.Engine;

namespace ElviTec.TrainingReports.TrainingHistoryReport
{
    /// <summary>
    /// Builds the training history list. It loads the report layout and data provider, passes the
    /// chosen training schedule range to the query, and fills in the column headings.
    /// </summary>
    public class TrainingHistoryRptClass : BaseReportClass
    {
        public TrainingHistoryRptClass()
        {
            // Subscribing in the constructor wires each handler once per instance. Only
            // BaseReportClass, which declares these events, can raise them, so it decides when
            // each one runs.
            GetReportDocument += new EventHandler(TrainingTypeCodeReportClassGetReportDocument);
            GetCriteria += new EventHandler(TrainingTypeCodeReportClassGetCriteria);
            FormatReport += new EventHandler(TrainingTypeCodeReportClassFormatReport);
        }

        private void TrainingTypeCodeReportClassFormatReport(object sender, EventArgs e)
        {
            SetFirstFromToCriteria("criteria1");

            // A summary run hides sections 4 and 5 by position, so inserting or reordering
            // sections in the layout changes which parts disappear. Other report levels skip this
            // step.
            if (ReportLevel == ReportLabels.Summary)
            {
                this.reportDefinition.Sections[4].SectionFormat.EnableSuppress = true;
                this.reportDefinition.Sections[5].SectionFormat.EnableSuppress = true;
            }

            // Each lookup overwrites the one shared textObject field. The named object must exist
            // in reportSection and be a TextObject, or the cast or the Text assignment fails.
            // ToUpper follows the current culture.
            this.textObject = (TextObject)reportSection.ReportObjects["ClassInformation"];
            this.textObject.Text = FormLabels.ClassInformation.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["StartDateTime"];
            this.textObject.Text = FormLabels.StartDate.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["EndDateTime"];
            this.textObject.Text = FormLabels.EndDate.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["TrainingClassCode"];
            this.textObject.Text = FormLabels.TrainingClassCode.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["LocationCode"];
            this.textObject.Text = FormLabels.LocationCode.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["TrainerInformation"];
            this.textObject.Text = FormLabels.TrainerInformation.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["TrainerIsEmployee"];
            this.textObject.Text = FormLabels.TrainerIsEmployee.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["TrainerName"];
            this.textObject.Text = FormLabels.TrainerName.ToUpper();

            // The three leader columns reuse the generic job title, work phone and cell phone
            // labels.
            this.textObject = (TextObject)reportSection.ReportObjects["LeaderTitle"];
            this.textObject.Text = FormLabels.JobTitle.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["LeaderPhone"];
            this.textObject.Text = FormLabels.WorkPhone.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["LeaderCell"];
            this.textObject.Text = FormLabels.CellPhone.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["StudentInformation"];
            this.textObject.Text = FormLabels.StudentInformation.ToUpper();

            // The student block's headings come from DataColumns rather than FormLabels, starting
            // with the history ID column.
            this.textObject = (TextObject)reportSection.ReportObjects["TrainingHistoryID"];
            this.textObject.Text = DataColumns.HistoryID.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["FirstName"];
            this.textObject.Text = DataColumns.FirstName.ToUpper();

            this.textObject = (TextObject)reportSection.ReportObjects["LastName"];
            this.textObject.Text = DataColumns.LastName.ToUpper();

            SetCountLabel("count1");
        }

        private void TrainingTypeCodeReportClassGetCriteria(object sender, EventArgs e)
        {
            // Both parameter names must already exist on ReportCommand. The values are the first
            // criteria range's lower and upper codes.
            rptDataProvider.ReportCommand.Parameters["@FirstCode"].Value = FirstCriteriaFirstCode;
            rptDataProvider.ReportCommand.Parameters["@LastCode"].Value = FirstCriteriaLastCode;
        }

        private void TrainingTypeCodeReportClassGetReportDocument(object sender, EventArgs e)
        {
            // Every time the event is raised, the layout and provider from an earlier run are
            // replaced with new ones.
            crystalReportDocument = new TrainingHistoryRpt01();

            /// Find Report Specific Set of Data
            rptDataProvider = new TrainingHistoryReportDataProvider();

            // Binds the provider's commands to PririRixConnection and the history report's form
            // number. This has to happen before the criteria handler writes @FirstCode and
            // @LastCode.
            rptDataProvider.InitializeReportCommands(PririRixConnection, FormNumbers.TrainingHistoryReport);

            ReportTitle = ReportNames.TrainingHistoryList;
        }
    }
}
