/*
 * Configures the browse list for security groups. The constructor sets the groups form number and
 * the help topic, allows edit and delete of unknown codes, and attaches report preview. Preview
 * builds a group report for FormData's current PrimaryKey.
 */
#region Using Directives

using System.ComponentModel;
using ElviTec.Core.Standard.BrowseControl;

#endregion

namespace ElviTec.Utilities.SecurityForms.GroupCodeForm
{
	public class GroupBrowseControl : StandardBrowseControl
	{
		private IContainer components;

		public GroupBrowseControl() 
		{
			components = null;
			InitializeComponent();

			FormNumber = Core.Shared.Constants.FormNumbers.GROUPS;
			HelpTopic =	"Security Group Form";
			PreviewReportEvent += GroupBrowseControl_PreviewReportEvent;
			AllowEditDeleteUnknownCode = true;
            // Both the context menu and the toolbar offer preview only when the list has records.
            browseContextMenu.PreviewIfHasRecordsOnly = true;
            browseToolStripControl.PreviewIfHasRecordsOnly = true;
		}

        void GroupBrowseControl_PreviewReportEvent (object sender, System.EventArgs e)
        {
            // A new report object is made for each preview. It reuses the form's connection and
            // passes the current key as its first integer criterion, then it is disposed after
            // PreviewReport returns.
            GroupRptClass groupRpt = new GroupRptClass();

            groupRpt.ReportNumber = Core.Shared.Constants.FormNumbers.GROUPS;
            groupRpt.PririRixConnection = FormData.PririRixConnection;
            groupRpt.FirstIntegerCriteria = FormData.PrimaryKey;
            groupRpt.PreviewReport();
            groupRpt.Dispose();
        }
        
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
