using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Shared.SQLCommands.TrainingTables;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.TrainingReports.TrainingScheduleReport;

namespace ElviTec.TrainingForm.TrainingScheduleForm
{
	/// <summary>
	/// Browse list of training schedules, with a preview of the current schedule's report and a
	/// button that posts the current class to the training history.
	/// </summary>
	internal sealed class TrainingScheduleBrowseControl : StandardBrowseControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public TrainingScheduleBrowseControl()
		{
			InitializeComponent();
			this.FormNumber = FormNumbers.TrainingScheduleForm;
			this.reportNumber = FormNumbers.TrainingScheduleListReport;
			this.HelpTopic = "Training Class Schedule Form";

			this.InitializeBrowseControls += new EventHandler(TrainingScheduleBrowseControl_InitializeBrowseControls);
			this.AllowEditDeleteUnknownCode = false;
			this.PreviewReportEvent += new EventHandler(TrainingScheduleBrowseControl_PreviewReportEvent);
			this.SortOrderChanged += new StandardBrowseControl.SortOrderChangedEventHandler(TrainingScheduleBrowseControl_SortOrderChanged);
			// The preview handler reads the current primary key, so it needs a record.
			this.PreviewIfHasRecordsOnly = true;
		}

		/// <summary>
		/// The post button is added when the base control initializes its browse controls.
		/// </summary>
		void TrainingScheduleBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
		{
			this.HasSpecialButton1 = true;
			this.SpecialButtonOneCaption = ButtonLabels.PostTrainingClass;
			this.SpecialButtonOneClickEvent += new EventHandler(TrainingScheduleBrowseControl_SpecialButtonOneClickEvent);
		}

		/// <summary>
		/// Posts the current class after the user confirms: its roster is copied to the training
		/// history and its roster and PDF rows are removed, in one transaction.
		/// </summary>
		void TrainingScheduleBrowseControl_SpecialButtonOneClickEvent(object sender, EventArgs e)
		{
			ErrorMessageForm MyErrorMessageForm;

			try
			{
				if (MessageBox.Show(MessageText.PostTrainingClassQuestion, FormNames.PostTrainingClassForm,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					this.FormData.CreateSQLTransaction();
					TrainingScheduleCommands clTrainingScheduleCommands = new TrainingScheduleCommands();
					clTrainingScheduleCommands.PririRixConnection = this.FormData.PririRixConnection;
					clTrainingScheduleCommands.CreateTrainingHistory(System.Convert.ToInt32(this.FormData.CurrentRow["TrainingScheduleID"]));
					this.FormData.CommitSQLTransaction();
				}
			}
			catch (SqlException ex)
			{
				this.FormData.RollBackSQLTransaction();
				MyErrorMessageForm = new ErrorMessageForm();
				MyErrorMessageForm.SQLException(ex);
				MyErrorMessageForm.ShowDialog();
			}
			catch (Exception ex)
			{
				this.FormData.RollBackSQLTransaction();
				MyErrorMessageForm = new ErrorMessageForm();
				MyErrorMessageForm.GenericError("Post Training Class", "ElviTec.TrainingForm.TrainingScheduleForm.TrainingScheduleBrowseControl", ex);
				MyErrorMessageForm.ShowDialog();
			}
		}

		/// <summary>
		/// Previews one schedule only: the first and last codes are both the current primary key.
		/// </summary>
		private void TrainingScheduleBrowseControl_PreviewReportEvent(object sender, EventArgs e)
		{
			TrainingScheduleRptClass TrainingScheduleReport = new TrainingScheduleRptClass();

			TrainingScheduleReport.PririRixConnection = this.FormData.PririRixConnection;
			TrainingScheduleReport.FirstCriteriaFirstCode = this.FormData.PrimaryKey.ToString();
			TrainingScheduleReport.FirstCriteriaLastCode = this.FormData.PrimaryKey.ToString();

			TrainingScheduleReport.PreviewReport();
		}

		/// <summary>
		/// The ID sort searches by key and the start-date sort by date, each with Find First only;
		/// every other sort searches text and also offers Contains.
		/// </summary>
		void TrainingScheduleBrowseControl_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
		{
			List<string> typeSearches = new List<string>();
			typeSearches.Add(TypeSearches.FindFirst);

			if (e.SortOrder == SortOrders.TrainingScheduleID)
			{
				this.TypeCriteria = TypeCriteriaEnum.Key;
			}
			else if (e.SortOrder == SortOrders.StartDateTime)
			{
				this.TypeCriteria = TypeCriteriaEnum.Date;
			}
			else
			{
				this.TypeCriteria = TypeCriteriaEnum.Text;
				typeSearches.Add(TypeSearches.Contains);
			}
			this.SetTypeSearchList(typeSearches);
		}
	}
}
