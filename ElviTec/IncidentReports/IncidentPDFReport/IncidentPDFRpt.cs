/*
 * Shows a form where the user picks a code range for the incident PDF listing, and passes that
 * range to an IncidentPDFRptClass. When the base raises InitializeFormControls, the handler fills
 * both list boxes from PririRixConnection, creates the report class and sets the labels. When it
 * raises GetReportCriteria, the handler copies the two list box texts into that report class. The
 * criteria handler therefore depends on the report class that initialization creates.
 */
namespace ElviTec.IncidentReports.IncidentPDFReport {
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    using ElviTec.Core.ResourceFiles;
    using ElviTec.Core.Shared;
    using ElviTec.Core.Standard;
    using ElviTec.Core.Standard.StandardReports;
    using ElviTec.DataProviders.IncidentTables;
    using ElviTec.Core.Shared.Constants;

    public partial class IncidentPDFRpt : ReportForm {
        public IncidentPDFRpt() {
            InitializeComponent();
            this.MinimumSize = new Size(550, 300);
            HelpTopic = "Incident PDF List";
            this.InitializeFormControls += IncidentPDFRpt_InitializeFormControls;
            this.GetReportCriteria += IncidentPDFRpt_GetReportCriteria;
        }

        private void IncidentPDFRpt_GetReportCriteria(object sender, EventArgs e) {
            ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        private void IncidentPDFRpt_InitializeFormControls(object sender, EventArgs e) {
            Text = ReportNames.IncidentPDFList;
            listBoxFirst.InitializeControl(PririRixConnection, FormNumbers.PririRixAdministration);
            // The first box starts on its first record and the last box on its last, so if the
            // user changes nothing, both ends of the list are sent as the range.
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(PririRixConnection, FormNumbers.PririRixAdministration);
            listBoxLast.MoveLastRecord();
            // This runs after InitializeControl and turns off the shortcut key that the designer
            // enabled.
            listBoxFirst.HasShortCutKey = false;
            listBoxLast.HasShortCutKey = false;
            ReportClass = new IncidentPDFRptClass();
            ReportClass.PririRixConnection = PririRixConnection;
            ReportClass.ReportNumber = FormNumbers.IncidentPDFList;
            labelFirstCode.Text = FormLabels.FirstCode;
            labelLastCode.Text = FormLabels.LastCode;
        }
    }
}
