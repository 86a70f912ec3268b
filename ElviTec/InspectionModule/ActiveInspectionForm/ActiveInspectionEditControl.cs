/*
 * Edits one active inspection record. A status list and ID box sit above a tab control whose first
 * tab holds the date, employee, location and notes fields; the other four tabs each host a child
 * control for check list, recommendations, pictures or PDF files. The constructor only wires
 * handlers to base-class events. InitializeControls fills the status list, sets labels and creates
 * the four children, BindControls binds the fields to FormData.DataRowBind, and
 * EditControlDisplayed switches editing on or off. Leaving a tab and saving the record both ask
 * the children to save, and either is cancelled on the first failure.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using Filters = ElviTec.Core.ResourceFiles.Filters;
using FormLabels = ElviTec.Core.ResourceFiles.FormLabels;
using TabLabels = ElviTec.Core.ResourceFiles.TabLabels;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionModule.ActiveInspectionForm {
    internal sealed partial class ActiveInspectionEditControl : ElviTec.Core.Standard.EditControl.StandardEditControl {

        /// <summary>
        /// Only subscribes handlers here. The child controls are null until InitializeControls is
        /// raised, so the tab and save handlers depend on that event having fired before them.
        /// </summary>
        public ActiveInspectionEditControl() {
            InitializeComponent();
            HelpTopic = "Active Inspection Schedule Form";
            BeforeSaveRecordEvent += ActiveInspectionEditControl_BeforeSaveRecordEvent;
            BindControlsEvent += ActiveInspectionEditControl_BindControlsEvent;
            SetFocusToFirstControl += ActiveInspectionEditControl_SetFocusToFirstControl;
            EditControlDisplayedEvent += ActiveInspectionEditControl_EditControlDisplayedEvent;
            InitializeControls += ActiveInspectionEditControl_InitializeControls;
            SizeChanged += ActiveInspectionEditControl_SizeChanged;
            tabActiveInspectionControl.SelectedIndexChanged += tabActiveInspectionControl_SelectedIndexChanged;
            tabActiveInspectionControl.Selecting += tabActiveInspectionControl_Selecting;
            SelectFirstTabEvent += ActiveInspectionEditControl_SelectFirstTabEvent;

        }

        /// <summary>
        /// Each child tab follows the same steps. While a record is being added, SaveWorkToDate
        /// runs before the child is filled, so FillTable receives FormData.PrimaryKey as it stands
        /// after that call. The child is also given the parent's FormControlMode on every visit, so
        /// it follows later mode changes.
        /// </summary>
        private void tabActiveInspectionControl_SelectedIndexChanged(object sender, EventArgs e) {
            tabActiveInspectionControl.Focus();
            if (tabActiveInspectionControl.SelectedTab == tabActiveInspection) {
                listEmployeeCode.Focus();

            } else if (tabActiveInspectionControl.SelectedTab == tabCheckList) {
                if (FormData.AddingRecord) {
                    FormData.SaveWorkToDate();
                }
                CheckListControl.FormControlMode = FormData.FormControlMode;
                CheckListControl.FillTable(FormData.PrimaryKey);
                CheckListControl.Focus();

            } else if (tabActiveInspectionControl.SelectedTab == tabRecommendations) {
                if (FormData.AddingRecord) {
                    FormData.SaveWorkToDate();
                }
                RecommendationControl.FormControlMode = FormData.FormControlMode;
                RecommendationControl.FillTable(FormData.PrimaryKey);
                RecommendationControl.Focus();

            } else if (tabActiveInspectionControl.SelectedTab == tabPictures) {
                if (FormData.AddingRecord) {
                    FormData.SaveWorkToDate();
                }
                PictureControl.FormControlMode = FormData.FormControlMode;
                PictureControl.FillTable(FormData.PrimaryKey);
                PictureControl.Focus();

            } else if (tabActiveInspectionControl.SelectedTab == tabPDF_Files) {
                if (FormData.AddingRecord) {
                    FormData.SaveWorkToDate();
                }
                PDFControl.FormControlMode = FormData.FormControlMode;
                PDFControl.FillTable(FormData.PrimaryKey);
                PDFControl.Focus();

            } 
        }
        /// <summary>
        /// Setting e.Cancel keeps the current tab selected. The save order here (recommendations,
        /// pictures, PDF, check list) differs from the order used before a record save.
        /// </summary>
        private void tabActiveInspectionControl_Selecting(object sender, TabControlCancelEventArgs e) {
            tabActiveInspectionControl.Focus();
            // The else-if chain stops at the first child that fails, so the later children are not
            // asked to save on that attempt. ValidateChildren writes the boxes' pending bound edits
            // into the row first.
            if (!ValidateChildren()) {
                e.Cancel = true;

            } else if (!RecommendationControl.SaveCurrentInfo()) {
                e.Cancel = true;

            } else if (!PictureControl.SaveCurrentInfo()) {
                e.Cancel = true;

            } else if (!PDFControl.SaveCurrentInfo()) {
                e.Cancel = true;

            } else if (!CheckListControl.SaveCurrentInfo()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the EnableParentForm event of all four children and passes true to
        /// SubFormEditing.
        /// </summary>
        private void EnableParentForm(object sender, EventArgs e) {
            SubFormEditing(true);
        }
        /// <summary>
        /// Handles the DisableParentForm event of all four children and passes false to
        /// SubFormEditing.
        /// </summary>
        private void DisableParentForm(object sender, EventArgs e) {
            SubFormEditing(false);
        }
        /// <summary>
        /// Asks the children in order: check list, recommendations, pictures, then PDF files. The
        /// first child that returns false cancels the save, and the children after it are not
        /// asked. ValidateChildren is not called here, unlike in the tab Selecting handler.
        /// </summary>
        private void ActiveInspectionEditControl_BeforeSaveRecordEvent(object sender, CancelEventArgs e) {
            if (!CheckListControl.SaveCurrentInfo()) {
                e.Cancel = true;

            } else  if (!RecommendationControl.SaveCurrentInfo()) {
                e.Cancel = true;
            
            } else if (!PictureControl.SaveCurrentInfo()) {
                e.Cancel = true;

            } else if (!PDFControl.SaveCurrentInfo()) {
                e.Cancel = true;

            }
        }
        /// <summary>
        /// When DataRowBind is null, no lookups are initialized and nothing is bound. Each list box
        /// gets its connection and form number before its PrimaryKey binding is added.
        /// </summary>
        private void ActiveInspectionEditControl_BindControlsEvent(object sender, EventArgs e) {
            if (FormData.DataRowBind != null) {

                listLocationCode.InitializeControl(FormData.PririRixConnection, Constants.FormNumbers.LocationForm);
                listEmployeeCode.InitializeControl(FormData.PririRixConnection, Constants.FormNumbers.EmployeeForm);

                // All bindings use OnValidation, so a control's value reaches the row only when
                // that control validates. That is why Selecting calls ValidateChildren before the
                // children save.
                numberActiveInspectionID.DataBindings.Add("NumberValue", FormData.DataRowBind, "ActiveInspectionID", true, DataSourceUpdateMode.OnValidation);
                comboInspectionStatus.DataBindings.Add("SelectedItem", FormData.DataRowBind, "InspectionStatus", true, DataSourceUpdateMode.OnValidation);
                dateScheduledDate.DataBindings.Add("DateValue", FormData.DataRowBind, "ScheduledDate", true, DataSourceUpdateMode.OnValidation);
                listEmployeeCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
                listLocationCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "LocationID", true, DataSourceUpdateMode.OnValidation);
                textLocationDescription.DataBindings.Add("Text", FormData.DataRowBind, "LocationDescription", true, DataSourceUpdateMode.OnValidation);
                textNotes.DataBindings.Add("Text", FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
            }
        }
        /// <summary>
        /// The ID box is always read-only. All other inputs follow EnableControls together.
        /// </summary>
        private void ActiveInspectionEditControl_EditControlDisplayedEvent(object sender, EventArgs e) {

            bool enable = EnableControls;
            numberActiveInspectionID.Enabled = false;

            comboInspectionStatus.Enabled = enable;
            dateScheduledDate.Enabled = enable;
            listEmployeeCode.Enabled = enable;
            listLocationCode.Enabled = enable;
            textLocationDescription.Enabled = enable;
            textNotes.Enabled = enable;

        }
        private void ActiveInspectionEditControl_InitializeControls(object sender, EventArgs e) {

            // Items are added in the order InProgress, Open, Postponed. Index 0 selects InProgress
            // until the SelectedItem binding applies the row's InspectionStatus, which is compared
            // against these items.
            comboInspectionStatus.Items.Add(Filters.InProgress);
            comboInspectionStatus.Items.Add(Filters.Open);
            comboInspectionStatus.Items.Add(Filters.Postponed);
            comboInspectionStatus.SelectedIndex = 0;

            // Replaces the designer placeholder texts with resource strings.
            labelActiveInspectionID.Text = FormLabels.InspectionID;
            labelInspectionStatus.Text = FormLabels.Status;
            tabActiveInspection.Text = TabLabels.InspectionInfo;
            labelScheduledDate.Text = FormLabels.ScheduledDate;
            labelEmployeeCode.Text = FormLabels.EmployeeCode;
            labelLocationCode.Text = FormLabels.LocationCode;
            labelLocationDescription.Text = FormLabels.LocationDescription;
            labelNotes.Text = FormLabels.Notes;
            tabPDF_Files.Text = TabLabels.PDFFiles;

            numberActiveInspectionID.NumberType = NumberTypes.Integer;
            // These limits replace the designer's MaxLength of 30: 80 for the location description
            // and 999999 for notes.
            textLocationDescription.MaxLength = 80;
            textLocationDescription.ScrollBars = ScrollBars.Vertical;
            textNotes.MaxLength = 999999;
            textNotes.ScrollBars = ScrollBars.Vertical;

            tabPDF_Files.Text = TabLabels.PDFFiles;
            // The four children are created only here, each in the same way. It is created, added
            // to its tab, docked to fill the tab, initialized with the connection and current
            // mode, and then its enable/disable events are hooked to the parent.
            PDFControl = new ActiveInspectionPDFControl();
            tabPDF_Files.Controls.Add(PDFControl);
            PDFControl.Dock = DockStyle.Fill;
            PDFControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
            PDFControl.EnableParentForm += EnableParentForm;
            PDFControl.DisableParentForm += DisableParentForm;


            tabCheckList.Text = TabLabels.CheckList;
            CheckListControl = new ActiveInspectionCheckListControl();
            tabCheckList.Controls.Add(CheckListControl);
            CheckListControl.Dock = DockStyle.Fill;
            CheckListControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
            CheckListControl.EnableParentForm += EnableParentForm;
            CheckListControl.DisableParentForm += DisableParentForm;

            tabRecommendations.Text = TabLabels.Recommendations;
            RecommendationControl = new ActiveInspectionRecommendationControl();
            tabRecommendations.Controls.Add(RecommendationControl);
            RecommendationControl.Dock = DockStyle.Fill;
            RecommendationControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
            RecommendationControl.EnableParentForm += EnableParentForm;
            RecommendationControl.DisableParentForm += DisableParentForm;

            tabPictures.Text = TabLabels.Pictures;
            PictureControl = new ActiveInspectionPictureControl();
            tabPictures.Controls.Add(PictureControl);
            PictureControl.Dock = DockStyle.Fill;
            PictureControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
            PictureControl.EnableParentForm += EnableParentForm;
            PictureControl.DisableParentForm += DisableParentForm;

            

        }
        /// <summary>
        /// Returns to the inspection info tab. When the index actually changes, the
        /// SelectedIndexChanged handler then focuses the employee list.
        /// </summary>
        private void ActiveInspectionEditControl_SelectFirstTabEvent(object sender, EventArgs e) {
            tabActiveInspectionControl.SelectedIndex = 0;
        }
        /// <summary>
        /// The date box has the lowest input TabIndex on the first tab, so focus starts there.
        /// </summary>
        private void ActiveInspectionEditControl_SetFocusToFirstControl(object sender, EventArgs e) {
            dateScheduledDate.Focus();
        }
        /// <summary>
        /// Stretches the tab control and the two text boxes by fixed margins as the control
        /// resizes. At the designer size of 1130x630, the tab control becomes 1090x490, both text
        /// boxes become 870 wide, and notes becomes 210 high.
        /// </summary>
        private void ActiveInspectionEditControl_SizeChanged(object sender, EventArgs e) {

            int tabWidth = Width;
            int tabHeight = Height;
            tabActiveInspectionControl.Width = tabWidth - 40;
            tabActiveInspectionControl.Height = tabHeight - 140;

            textLocationDescription.Width = tabWidth - 260;
            textNotes.Width = tabWidth - 260;
            textNotes.Height = tabHeight - 420;
        }
    }
}
