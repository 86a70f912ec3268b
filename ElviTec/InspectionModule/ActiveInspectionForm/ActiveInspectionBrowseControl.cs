/*
 * Configures the shared browse grid for active inspections and hooks three behaviours to its base
 * events: a special button that posts the selected inspection and removes it from the list, a
 * report preview limited to the selected record, and a search-type list that follows the chosen
 * sort order. The constructor subscribes the handlers, and the base raises them later. The
 * button's click handler is attached only once InitializeBrowseControls fires. Posting and
 * deleting share the FormData transaction, so both reach the database together or neither does.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Shared.SQLCommands.InspectionTables;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.InspectionReports.ActiveInspectionReport;
using ResourceFiles = ElviTec.Core.ResourceFiles;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
	internal sealed class ActiveInspectionBrowseControl : StandardBrowseControl
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the designer container only on an explicit dispose; a finalizer-style call with
		/// disposing false goes straight to the base.
		/// </summary>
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

		public ActiveInspectionBrowseControl()
		{
			InitializeComponent();
			this.FormNumber = FormNumbers.ActiveInspectionFormNumber;
			this.reportNumber = FormNumbers.ActiveInspectionReport;
			this.HelpTopic = "Active Inspection Form";

			this.InitializeBrowseControls += new EventHandler(ActiveInspectionBrowseControl_InitializeBrowseControls);
			this.AllowEditDeleteUnknownCode = false;
			this.PreviewReportEvent += new EventHandler(ActiveInspectionBrowseControl_PreviewReportEvent);

			this.SortOrderChanged += new StandardBrowseControl.SortOrderChangedEventHandler(ActiveInspectionBrowseControl_SortOrderChanged);
			this.PreviewIfHasRecordsOnly = true;
		}

		void ActiveInspectionBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
		{
			// The special button is wired here rather than in the constructor, so its click
			// handler is attached only after the base raises InitializeBrowseControls.
			this.HasSpecialButton1 = true;
			this.SpecialButtonOneCaption = ResourceFiles.ButtonLabels.PostActiveInspection;
			this.SpecialButtonOneClickEvent += new EventHandler(ActiveInspectionBrowseControl_SpecialButtonOneClickEvent);
		}

		/// <summary>
		/// Posts the current inspection after the user confirms a completion date. SQL errors and
		/// other errors each roll the posting back and are shown in an error dialog.
		/// </summary>
		void ActiveInspectionBrowseControl_SpecialButtonOneClickEvent(object sender, EventArgs e)
		{
			try
			{
				PostActiveInspectionForm MyPostActiveInspectionForm;
				ErrorMessageForm MyErrorMessageForm;

				try
				{
					MyPostActiveInspectionForm = new PostActiveInspectionForm();
					MyPostActiveInspectionForm.ShowDialog();

					// Any other result, such as closing the dialog, posts nothing and opens no
					// transaction.
					if (MyPostActiveInspectionForm.DialogResult == DialogResult.Yes)
					{
						// The transaction opens before posting and is committed only after
						// DeleteRow. If either call throws, the catch blocks roll it back. DeleteRow
						// removes the posted inspection from the active list.
						this.FormData.CreateSQLTransaction();
						ActiveInspectionCommands clActiveInspectionCommands = new ActiveInspectionCommands();
						clActiveInspectionCommands.PririRixConnection = this.FormData.PririRixConnection;
						// Convert.ToInt32 throws on a DBNull or non-numeric ID. That lands in the
						// general catch, which rolls back the transaction already opened.
						clActiveInspectionCommands.PostActiveInspection(System.Convert.ToInt32(this.FormData.CurrentRow["ActiveInspectionID"]), MyPostActiveInspectionForm.CompletedDateTime);

						this.FormData.DeleteRow();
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
					MyErrorMessageForm.GenericError("Line #:  134", "ElviTec.ActiveInspectionTables.ActiveInspectionMasterForm.ActiveInspectionPicture.ActiveInspectionPictureEditControl - LoadPicture", ex);
					MyErrorMessageForm.ShowDialog();
				}

			}
			finally
			{
				// Resets the cursor whether posting succeeded, failed or was cancelled.
				this.Cursor = Cursors.Default;
			}
		}

		private void ActiveInspectionBrowseControl_PreviewReportEvent(object sender, EventArgs e)
		{
			ActiveInspectionRptClass ActiveInspectionReport = new ActiveInspectionRptClass();

			ActiveInspectionReport.PririRixConnection = this.FormData.PririRixConnection;
			// First and last code both hold the current primary key, so the report range covers
			// exactly one record; for example, key 42 gives the range 42 to 42.
			ActiveInspectionReport.FirstCriteriaFirstCode = this.FormData.PrimaryKey.ToString();
			ActiveInspectionReport.FirstCriteriaLastCode = this.FormData.PrimaryKey.ToString();

			ActiveInspectionReport.PreviewReport();
		}

		void ActiveInspectionBrowseControl_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
		{
			// Each sort order sets the criteria type for typed input and the search modes offered.
			// ID sort takes key input and scheduled date takes date input, both with FindFirst
			// only. Any other sort takes text and also offers Contains.
			if (e.SortOrder == ResourceFiles.SortOrders.ActiveInspectionID)
			{
				this.TypeCriteria = TypeCriteriaEnum.Key;

				System.Collections.Generic.List<string> TypeSearches = new System.Collections.Generic.List<string>();
				TypeSearches.Add(ResourceFiles.TypeSearches.FindFirst);
				this.SetTypeSearchList(TypeSearches);
			}
			else if (e.SortOrder == ResourceFiles.SortOrders.ScheduledDate)
			{
				this.TypeCriteria = TypeCriteriaEnum.Date;

				System.Collections.Generic.List<string> TypeSearches = new System.Collections.Generic.List<string>();
				TypeSearches.Add(ResourceFiles.TypeSearches.FindFirst);
				this.SetTypeSearchList(TypeSearches);
			}
			else
			{
				this.TypeCriteria = TypeCriteriaEnum.Text;

				System.Collections.Generic.List<string> TypeSearches = new System.Collections.Generic.List<string>();
				TypeSearches.Add(ResourceFiles.TypeSearches.FindFirst);
				TypeSearches.Add(ResourceFiles.TypeSearches.Contains);
				this.SetTypeSearchList(TypeSearches);
			}
		}
	}
}
