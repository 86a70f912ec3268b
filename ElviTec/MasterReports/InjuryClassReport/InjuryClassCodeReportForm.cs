using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTec.MasterReports.InjuryClassReport
{
    public partial class InjuryClassCodeReportForm : Core.Standard.StandardReports.ReportForm
    {
        public InjuryClassCodeReportForm()
        {
            InitializeComponent();
            this.MinimumSize = new Size(550, 300);
            this.HelpTopic = "Injury Class Code List";

            this.InitializeFormControls += new System.EventHandler(InjuryClassCodeReportForm_InitializeFormControls);
            this.GetReportCriteria += new System.EventHandler(InjuryClassCodeReportForm_GetReportCriteria);
        }

        /// <summary>
        /// ReportClass is only created in the InitializeFormControls handler, so this handler
        /// relies on that one having run first.
        /// </summary>
        void InjuryClassCodeReportForm_GetReportCriteria(object sender, EventArgs e)
        {
            // The range is taken from the Text each list shows, not from its PrimaryKey.
            this.ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
            this.ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
        }

        void InjuryClassCodeReportForm_InitializeFormControls(object sender, EventArgs e)
        {
            // Define form caption.
            this.Text = Core.ResourceFiles.ReportNames.InjuryClassList;

            // Initialize the codes that are used to determine the injury class code range to report on
            listBoxFirst.InitializeControl(PririRixConnection, Core.Shared.Constants.FormNumbers.InjuryClassCode);
            // Starting the first list on its first record and the last list on its last record
            // makes the default range cover every injury class code.
            listBoxFirst.MoveFirstRecord();
            listBoxLast.InitializeControl(PririRixConnection, Core.Shared.Constants.FormNumbers.InjuryClassCode);
            listBoxLast.MoveLastRecord();
      
       
            // Disable the Shortcut key for the list boxes
            this.listBoxFirst.HasShortCutKey = false;
            // This overrides the designer setting of true.
            this.listBoxLast.HasShortCutKey = false;

            // Create an instance of the Crystal report class associated with this Report.
            this.ReportClass = new InjuryClassCodeRptInjuryClass();
            this.ReportClass.PririRixConnection = PririRixConnection;

            
            // Assign the Report Number associated with this report class.
            this.ReportClass.ReportNumber = Core.Shared.Constants.FormNumbers.InjuryClassCodeRpt;

            // Assign labels
            this.labelFirstCode.Text = Core.ResourceFiles.FormLabels.FirstCode;
            this.labelLastCode.Text = Core.ResourceFiles.FormLabels.LastCode;


        }
    }
}
