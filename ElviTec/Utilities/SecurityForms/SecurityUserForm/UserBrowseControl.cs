using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.Utilities.SecurityForms.SecurityUserForm
{
    /// <summary>
    /// Browse list for the security user table. Report previews from this control go through
    /// UserRptClass.
    /// </summary>
    public class UserBrowseControl : StandardBrowseControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        public UserBrowseControl()
            : base()
        {
            //This call is required
            InitializeComponent();
            //set FormNumber here for Report Class
            FormNumber = FormNumbers.SecurityUser;
            // The preview handler gives rpt.ReportNumber this same constant, so change both
            // together.
            reportNumber = FormNumbers.SecurityUserReport;

            //help topic set here
            HelpTopic = "Security User Table";
            // Each preview request builds its own report object, so nothing carries over from an
            // earlier preview.
            PreviewReportEvent += new EventHandler(UserBrowseControl_PreviewReportEvent);
            //set these property variables for this BrowseControl
            AllowEditDeleteUnknownCode = true;
        }


        void UserBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
            UserRptClass rpt = new UserRptClass();
            // The report number must be set before PreviewReport so the report class can resolve
            // the right report.
            rpt.ReportNumber = FormNumbers.SecurityUserReport;

            //use the forms property for priririx connection
            rpt.PririRixConnection = FormData.PririRixConnection;

            // The connection has to be assigned above first, because the data provider is
            // initialized with it when the document is fetched.
            rpt.PreviewReport();
        }
    }
}
