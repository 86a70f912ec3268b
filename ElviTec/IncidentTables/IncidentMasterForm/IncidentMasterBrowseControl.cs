/*
 * Adapts the standard browse list to incident master records. It sets the form number, report
 * number and help topic, hooks handlers onto the base events, and adds one special button that
 * closes or reopens the selected incident. The record count handler sets FormData.FormControlMode
 * from the current row's IncidentStatus. The button handler reads that mode to choose between
 * closing through the CloseIncidentForm dialog and reopening after a confirmation; either way it
 * writes the completion columns into FormData.CurrentRow and saves with UpdateTable. Sort order
 * changes pick the criteria type and the search choices offered, and report preview prints only
 * the current incident.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ElviTec.IncidentReports.IncidentMasterReport;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.BrowseControl;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.IncidentTables.IncidentMasterForm
{
    /// <summary>
    /// Holds no state of its own beyond the designer container; all record data goes through the
    /// inherited FormData, and all behaviour runs from the base events it subscribes to.
    /// </summary>
    sealed class IncidentMasterBrowseControl : StandardBrowseControl
    {
        public IncidentMasterBrowseControl()
        {
            InitializeComponent();

            // These values tell the inherited browse logic which form this is and which report to
            // preview.
            FormNumber = Constants.FormNumbers.INCIDENT_MASTER;
            reportNumber = Constants.FormNumbers.INCIDENT_MASTER_REPORT;
            HelpTopic = "Incident Master Form";

            // The handlers are wired once in the constructor, but the base raises them, so the
            // special button only exists after InitializeBrowseControls fires.
            InitializeBrowseControls += new EventHandler(IncidentMasterBrowseControl_InitializeBrowseControls);
            PreviewReportEvent += new EventHandler(IncidentMasterBrowseControl_PreviewReportEvent);
            SortOrderChanged += new SortOrderChangedEventHandler(IncidentMasterBrowseControl_SortOrderChanged);
            RecordCountChanged += new RecordCountChangedEventHandler(IncidentMasterBrowseControl_RecordCountChanged);

            AllowEditDeleteUnknownCode = false;
        }

        private void IncidentMasterBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            // The caption stays the same; the click handler decides at click time whether the
            // button closes or reopens the incident.
            HasSpecialButton1 = true;
            SpecialButtonOneCaption = ButtonLabels.CloseOpenIncident;
            SpecialButtonOneClickEvent += new System.EventHandler(IncidentMasterBrowseControl_SpecialButtonOneClickEvent);
        }
        private void IncidentMasterBrowseControl_SpecialButtonOneClickEvent(object sender, EventArgs e)
        {
            CloseIncidentForm x;

            // NORMAL_STATUS means an open incident, so the button closes it. Any other mode, such
            // as the CLOSED_RECORD that the record count handler below records, reopens it instead.
            if (FormData.FormControlMode == Constants.ControlModeEnum.NORMAL_STATUS)
            {
                // The modal dialog collects the completion details, and any result other than OK
                // leaves the row untouched.
                x = new CloseIncidentForm();
                x.ShowDialog();

                if (x.DialogResult == DialogResult.OK)
                {
                    // All five columns are set before a single UpdateTable, so the status and its
                    // completion data are saved together.
                    FormData.CurrentRow["IncidentStatus"] = "CLOSED";
                    FormData.CurrentRow["CompletedDate"] = x.CompleteDate;
                    FormData.CurrentRow["CompletedBy"] = x.CompletedBy;
                    FormData.CurrentRow["CompletedByTitle"] = x.CompletedByTitle;
                    FormData.CurrentRow["CompletedByPhone"] = x.CompletedByPhone;

                    FormData.UpdateTable();
                }
            }
            else
            {
                // Button2 is Cancel in an OKCancel box, so pressing Enter does not reopen the
                // incident.
                if (MessageBox.Show(MessageText.ReopenIncidentQuestion, MessageText.PririRixLite, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    FormData.CurrentRow["IncidentStatus"] = "OPEN";
                    // The date column becomes DBNull, while the three text columns are cleared to
                    // empty strings.
                    FormData.CurrentRow["CompletedDate"] = DBNull.Value;
                    FormData.CurrentRow["CompletedBy"] = "";
                    FormData.CurrentRow["CompletedByTitle"] = "";
                    FormData.CurrentRow["CompletedByPhone"] = "";

                    // The reopened incident is open again; UpdateTable writes nothing in CLOSED_RECORD.
                    FormData.FormControlMode = Constants.ControlModeEnum.NORMAL_STATUS;
                    FormData.UpdateTable();
                }
            }
        }

        private void IncidentMasterBrowseControl_PreviewReportEvent(object sender, EventArgs e)
        {
            IncidentMasterRptClass Report = new IncidentMasterRptClass();

            Report.PririRixConnection = FormData.PririRixConnection;
            // Passing the same primary key as the first and last code limits the report range to
            // the current incident; for example, key 42 gives the range 42 to 42.
            Report.FirstCriteriaFirstCode = FormData.PrimaryKey.ToString();
            Report.FirstCriteriaLastCode = FormData.PrimaryKey.ToString();

            Report.PreviewReport();
        }

        /// <summary>
        /// Recomputes the control mode whenever the record count changes, which is what the special
        /// button relies on to pick close or reopen.
        /// </summary>
        private void IncidentMasterBrowseControl_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
        {
            // A record being added keeps NEW_RECORD whatever its status column holds.
            if (FormData.FormControlMode == Constants.ControlModeEnum.NEW_RECORD)
            {
                FormData.FormControlMode = Constants.ControlModeEnum.NEW_RECORD;
            }
            else
            {
                // CurrentRow is read only when the list has a current row (Mono also reports a
                // position of -1 while a fill is loading rows). Otherwise NORMAL_STATUS applies.
                if (FormData.BindSource.Position != -1)
                {
                    // Only the exact value "CLOSED" counts as closed; any other status, such as
                    // "OPEN", gives NORMAL_STATUS.
                    if ((string)FormData.CurrentRow["IncidentStatus"] == "CLOSED")
                    {
                        FormData.FormControlMode = Constants.ControlModeEnum.CLOSED_RECORD;
                    }
                    else
                    {
                        FormData.FormControlMode = Constants.ControlModeEnum.NORMAL_STATUS;
                    }
                }
                else
                {
                    FormData.FormControlMode = Constants.ControlModeEnum.NORMAL_STATUS;
                }
            }
        }

        /// <summary>
        /// Each sort column gets the criteria type that matches its data: incident ID as a long
        /// integer, incident date as a date, and any other column as a string.
        /// </summary>
        private void IncidentMasterBrowseControl_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
        {
            List<string> x;

            if (e.SortOrder == SortOrders.IncidentID)
            {
                TypeCriteria = Constants.TypeCriteriaEnum.LONG_INTEGER_CRITERIA;
                x = new List<string>();
                x.Add(TypeSearches.FindFirst);
                SetTypeSearchList(x);
            }
            else if (e.SortOrder == SortOrders.IncidentDate)
            {
                TypeCriteria = Constants.TypeCriteriaEnum.DATE_CRITERIA;
                x = new List<string>();
                x.Add(TypeSearches.FindFirst);
                SetTypeSearchList(x);
            }
            else
            {
                // Only string sorts offer Contains as well as FindFirst; ID and date sorts allow
                // FindFirst alone.
                TypeCriteria = Constants.TypeCriteriaEnum.STRING_CRITERIA;
                x = new List<string>();
                x.Add(TypeSearches.FindFirst);
                x.Add(TypeSearches.Contains);
                SetTypeSearchList(x);
            }
        }

        /// <summary>
        /// Releases the designer container before the base control disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

        }

        /// <summary>
        /// Only creates the empty container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        private System.ComponentModel.IContainer components = null;
    }
}
