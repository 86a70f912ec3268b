/*
 * Lets the user pick a first and last code from two list boxes and passes that range to a report
 * object. The constructor subscribes two handlers. The initialize handler loads both boxes,
 * defaults them to the first and last record, and creates ReportClass with the form's connection.
 * The criteria handler then copies the box texts into that ReportClass, so it relies on the
 * initialize handler having run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Controls;
using ElviTec.Core.Standard;
using Constants = ElviTec.Core.Shared.Constants;



namespace ElviTec.TrainingReports.TrainingScheduleReport
{
public partial class TrainingScheduleRpt : ElviTec.Core.Standard.StandardReports.ReportForm
{
	public TrainingScheduleRpt()
	{
		InitializeComponent();

		this.MinimumSize = new System.Drawing.Size(550, 300);

		HelpTopic = "Training Schedule List";
		this.InitializeFormControls += new EventHandler(TrainingScheduleRpt_InitializeFormControls);
		this.GetReportCriteria += new EventHandler(TrainingScheduleRpt_GetReportCriteria);
	}


	private void TrainingScheduleRpt_GetReportCriteria(object sender, EventArgs e)
	{
		// Setting of the Report Criteria variables

		ReportClass.FirstCriteriaFirstCode = listBoxFirst.Text;
		// Each box's text is copied as-is, so the bounds are whatever codes the boxes show when
		// criteria are requested.
		ReportClass.FirstCriteriaLastCode = listBoxLast.Text;
	}

	private void TrainingScheduleRpt_InitializeFormControls(object sender, EventArgs e)
	{
		this.Text = ReportNames.TrainingScheduleList;

		this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.TrainingTypeListRpt);
		// The default range runs from the first training schedule to the last, so a dialog left
		// untouched reports every schedule.
		this.listBoxFirst.MoveFirstRecord();
		this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.TrainingTypeListRpt);
		this.listBoxLast.MoveLastRecord();
		// Turns off the shortcut keys that the designer enabled, and only after both boxes are
		// initialized.
		this.listBoxFirst.HasShortCutKey = false;
		this.listBoxLast.HasShortCutKey = false;

		// A new report object is created on each initialization and gets its connection and report
		// number before any criteria are set on it.
		ReportClass = new TrainingScheduleRptClass();
		ReportClass.PririRixConnection = this.PririRixConnection;
		ReportClass.ReportNumber = Constants.FormNumbers.TrainingScheduleListRpt;

		this.labelFirstCode.Text = FormLabels.FirstCode;
		this.labelLastCode.Text = FormLabels.LastCode;
	}

}


}
