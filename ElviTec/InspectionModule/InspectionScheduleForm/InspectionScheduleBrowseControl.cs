/*
 * Browses inspection schedule records on top of the shared standard browse control. The
 * constructor sets the form number, report number and help topic, then attaches handlers to three
 * base-class events. On initialization a special button is added; it creates an active inspection
 * from the current schedule row and stamps its LastDate, both inside one SQL transaction. Report
 * preview prints the schedule list limited to the current record, and a sort order change picks
 * the criteria type and search options. Every handler works through the base class's FormData,
 * sharing its connection, current row and transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Common;
using System.Windows.Forms;

using Constants = ElviTec.Core.Shared.Constants;
using ResourceFiles = ElviTec.Core.ResourceFiles;
using StandardBrowseControl = ElviTec.Core.Standard.BrowseControl.StandardBrowseControl;
using DataProviders = ElviTec.DataProviders;
using SQLCommands = ElviTec.Core.Shared.SQLCommands;
using ErrorMessageForm = ElviTec.Core.Shared.ErrorMessageForm;
using InspectionReports = ElviTec.InspectionReports;
using EventArguments = ElviTec.Core.Shared.EventArguments;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
    internal sealed class InspectionScheduleBrowseControl : StandardBrowseControl
    {
        private System.ComponentModel.IContainer components = null;

        public InspectionScheduleBrowseControl()
        {
            InitializeComponent();

            FormNumber = Constants.FormNumbers.InspectionScheduleForm;
            reportNumber = Constants.FormNumbers.InspectionScheduleRpt;
            HelpTopic = "Inspection Schedule Form";

            // The base class raises these events, and this control answers them by attaching
            // handlers rather than overriding members.
            InitializeBrowseControls += new EventHandler(InspectionScheduleBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(InspectionScheduleBrowseControl_PreviewReportEvent);
            SortOrderChanged += new SortOrderChangedEventHandler(InspectionScheduleBrowseControl_SortOrderChanged);

            // These are base-class switches: editing or deleting an unknown code is turned off,
            // and previewing is allowed only when the browse has records.
            AllowEditDeleteUnknownCode = false;
            PreviewIfHasRecordsOnly = true;
        }

        #region Inspection Schedule Browse Control Specific Event Code
        private void InspectionScheduleBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            // Runs when the base raises InitializeBrowseControls. It turns on the first special
            // button and gives it the create-active-inspection caption and click handler.
            HasSpecialButton1 = true;
            SpecialButtonOneCaption = ResourceFiles.ButtonLabels.CreateActiveInspection;
            SpecialButtonOneClickEvent += new EventHandler(InspectionScheduleBrowseControl_SpecialButtonOneClickEvent);
        }

        private void InspectionScheduleBrowseControl_SpecialButtonOneClickEvent(object sender, EventArgs e)
        {
            try {
                // Nothing is written unless the dialog closes with Yes. Any other result leaves
                // the data untouched.
                CreateActiveInspectionForm CreateInspectionForm = new CreateActiveInspectionForm();
                CreateInspectionForm.ShowDialog();

                if (CreateInspectionForm.DialogResult == DialogResult.Yes)
                {
                    // The transaction is opened first so that creating the inspection and updating
                    // LastDate either commit together or roll back together.
                    FormData.CreateSQLTransaction();

                    SQLCommands.InspectionTables.InspectionScheduleCommands inspectionScheduleCommands =
                        new SQLCommands.InspectionTables.InspectionScheduleCommands();

                    // The command uses the form's own connection, so its work runs on the same
                    // connection as the transaction opened above.
                    inspectionScheduleCommands.PririRixConnection = FormData.PririRixConnection;

                    // The current row's InspectionScheduleID tells the command which schedule to
                    // build the active inspection from.
                    inspectionScheduleCommands.CreateActiveInspection
                        (Convert.ToInt32(FormData.CurrentRow["InspectionScheduleID"]));

                    // The run time is stored in the current row's LastDate and written back by
                    // UpdateTable, still inside the open transaction.
                    FormData.CurrentRow["LastDate"] = DateTime.Now;
                    FormData.UpdateTable();

                    // The commit is reached only after both the insert and the update have
                    // succeeded.
                    FormData.CommitSQLTransaction();
                }
            }
            catch (SqlException SQLExcept)
            {
                // A SQL failure in either step rolls back both of them before the error dialog is
                // shown.
                FormData.RollBackSQLTransaction();
                ErrorMessageForm errorMessage = new ErrorMessageForm();
                errorMessage.SQLException(SQLExcept);
                errorMessage.ShowDialog();
            }
            catch (Exception except)
            {
                // Any other exception also rolls back the transaction, so no half-finished
                // inspection is kept.
                FormData.RollBackSQLTransaction();
                ErrorMessageForm errorMessage = new ErrorMessageForm();
                errorMessage.GenericError("Line #:  134", "ElviTec.ActiveInspectionTables.ActiveInspectionMasterForm.ActiveInspectionPicture.ActiveInspectionPictureEditControl - LoadPicture",
                    except);
                errorMessage.ShowDialog();
            }
            finally
            {
                // The cursor is reset to the default whatever the outcome.
                Cursor = Cursors.Default;
            }
        }

        private void InspectionScheduleBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
            InspectionReports.IncspectionScheduleReport.InspectionScheduleRptClass InspectionSchedule =
                new ElviTec.InspectionReports.IncspectionScheduleReport.InspectionScheduleRptClass();

            InspectionSchedule.PririRixConnection = FormData.PririRixConnection;
            InspectionSchedule.ReportType = ResourceFiles.ReportNames.InspectionScheduleList.ToUpper();
            // The first and last criteria both get the current primary key, so the range covers a
            // single record. For example, key 42 runs from 42 to 42.
            InspectionSchedule.FirstCriteriaFirstCode = FormData.PrimaryKey.ToString();
            InspectionSchedule.FirstCriteriaLastCode = FormData.PrimaryKey.ToString();

            InspectionSchedule.PreviewReport();
        }

        private void InspectionScheduleBrowseControl_SortOrderChanged(object sender, EventArguments.SortOrderChangedEventArgs e)
        {
            List<String> listSearchType = new List<String>();

            // Sorting by ID or by NextDate allows only FindFirst, with Control or Date criteria.
            // Any other sort is treated as text and allows FindFirst and Contains.
            if (e.SortOrder == ResourceFiles.SortOrders.InspectionScheduleID)
            {
                TypeCriteria = Constants.TypeCriteriaEnum.Control;
                listSearchType = new List<String>();
                listSearchType.Add(ResourceFiles.TypeSearches.FindFirst);
                SetTypeSearchList(listSearchType);
            }
            else
                if (e.SortOrder == ResourceFiles.SortOrders.NextDate)
                {
                    TypeCriteria = Constants.TypeCriteriaEnum.Date;
                    listSearchType = new List<String>();
                    listSearchType.Add(ResourceFiles.TypeSearches.FindFirst);
                    SetTypeSearchList(listSearchType);
                }
                else
                {
                    TypeCriteria = Constants.TypeCriteriaEnum.Text;
                    listSearchType = new List<String>();
                    listSearchType.Add(ResourceFiles.TypeSearches.FindFirst);
                    listSearchType.Add(ResourceFiles.TypeSearches.Contains);
                    SetTypeSearchList(listSearchType);
                }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose rather than from a
            // finalizer, then hands off to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
