/*
 * Edits one inspection schedule row through controls bound to FormData.DataRowBind, with a
 * checklist hosted in a child control on a second tab. The base class raises events that this
 * control handles: InitializeControls sets labels and builds the checklist, BindControls attaches
 * the row, and EditControlDisplayed sets which fields are enabled. Values reach the row only when
 * a field validates, so tab changes first validate and ask the checklist to save, and they cancel
 * on failure. Saving the schedule is blocked the same way while the checklist fails to save.
 * Opening the checklist on a new record first saves that record, so the checklist has a key to
 * load against.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using ElviTec.Core;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.EditControl;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
    /// <summary>
    /// Edit screen for one inspection schedule row. The main tab holds the employee, location and
    /// notes, and a second tab holds the checklist, which is saved through its own control. Next
    /// date is shown but never bound, so it is always recomputed from last date and schedule days.
    /// </summary>
    internal sealed class InspectionScheduleEditControl 
        : StandardEditControl
    {

        // contained controls
        #region contained controls

        private InspectionCheckListControl InspectionCheckListControl;
        /// <summary>
        /// The ID, last date, schedule days and next date boxes are added to this control itself,
        /// above the tab control, so they stay visible on both tabs.
        /// </summary>
        private ElviTec.Core.Controls.NumberStandard numberInspectionScheduleID;
        private ElviTec.Core.Controls.ListBoxStandard listLocationCode;
        private ElviTec.Core.Controls.TextBoxCtrl textLocationDescription;
        private System.Windows.Forms.Label labelInspectionScheduleID;
        private System.Windows.Forms.Label labelNextDate;
        private System.Windows.Forms.Label labelLocationCode;
        private System.Windows.Forms.TabControl tabInspectionScheduleControl;
        private System.Windows.Forms.TabPage tabInspectionSchedule;
        private System.Windows.Forms.Label labelLocationDescription;
        private ElviTec.Core.Controls.ListBoxStandard listEmployeeCode;
        private System.Windows.Forms.Label labelEmployeeCode;
        private ElviTec.Core.Controls.DateStandard dateNextDate;
        private ElviTec.Core.Controls.TextBoxCtrl textNotes;
        private System.Windows.Forms.Label labelNotes;
        private ElviTec.Core.Controls.DateStandard dateLastDate;
        private System.Windows.Forms.Label labelLastDate;
        private ElviTec.Core.Controls.NumberStandard numberScheduleDays;
        private System.Windows.Forms.Label labelScheduleDays;
        private System.Windows.Forms.TabPage tabCheckList;

        #endregion

        // fields
        #region fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        // constructor
        #region constructor

        public InspectionScheduleEditControl() : base()
        {
            // InitializeComponent must run first because it creates every control that the
            // handlers below are attached to.
            InitializeComponent();
            HelpTopic = "Inspection Schedule Form";

            // Several of these handlers use InspectionCheckListControl, which stays null until the
            // InitializeControls handler creates it.
            BeforeSaveRecordEvent += InspectionScheduleEditControl_BeforeSaveRecordEvent;
            BindControlsEvent += InspectionScheduleEditControl_BindControlsEvent;
            SetFocusToFirstControl += InspectionScheduleEditControl_SetFocusToFirstControl;
            EditControlDisplayedEvent += InspectionScheduleEditControl_EditControlDisplayedEvent;
            InitializeControls += InspectionScheduleEditControl_InitializeControls;
            SizeChanged += InspectionScheduleEditControl_SizeChanged;
            tabInspectionScheduleControl.SelectedIndexChanged += tabInspectionScheduleControl_SelectedIndexChanged;
            // Selecting is raised before SelectedIndexChanged, so a cancelled Selecting stops the
            // switch before the checklist is loaded.
            tabInspectionScheduleControl.Selecting += tabInspectionScheduleControl_Selecting;
            SelectFirstTabEvent += InspectionScheduleEditControl_SelectFirstTabEvent;
            
            // Validated fires only after the user leaves the field. By then the OnValidation
            // bindings have pushed the value into the row, and the next date follows. For example,
            // a last date of the 10th with 14 schedule days gives the 24th. A negative day count
            // gives an earlier date.
            dateLastDate.Validated += CalculateNextDate;
            numberScheduleDays.Validated += CalculateNextDate;
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Focus goes to the tab control first and then to the first field of the new page, so the
        /// page that was left no longer holds focus.
        /// </summary>
        private void tabInspectionScheduleControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabInspectionScheduleControl.Focus();

            if (tabInspectionScheduleControl.SelectedTab == tabInspectionSchedule)
            {
                listEmployeeCode.Focus();
            }
            else if (tabInspectionScheduleControl.SelectedTab == tabCheckList)
            {
                // A record that is still being added is saved first so that FormData.PrimaryKey
                // exists for FillTable to load the checklist against.
                if (FormData.AddingRecord)
                {
                    FormData.SaveWorkToDate();
                }

                // The mode is copied on every switch because FormData's mode can change after
                // InitializeControl gave the checklist its starting mode.
                InspectionCheckListControl.FormControlMode = FormData.FormControlMode;
                InspectionCheckListControl.FillTable( FormData.PrimaryKey );
                InspectionCheckListControl.Focus();
            }
        }

        /// <summary>
        /// Selecting fires before the tab changes. ValidateChildren writes the boxes' pending edits
        /// into the row, and cancelling keeps the user on the current tab while the checklist
        /// cannot be saved.
        /// </summary>
        private void tabInspectionScheduleControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Taking focus away from the field being edited makes it validate, which pushes its
            // value into the row before the checks below.
            tabInspectionScheduleControl.Focus();
            // The check short-circuits, so the checklist is not asked to save when a field on this
            // control fails validation.
            if (!ValidateChildren() || !InspectionCheckListControl.SaveCurrentInfo())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Takes (sender, e) so it can serve as a Validated handler and also be called directly. It
        /// reads the boxes, not the row, so it reflects what is on screen.
        /// </summary>
        void CalculateNextDate(object sender, EventArgs e)
        {
            // With no last date there is nothing to add days to, so the next date is cleared
            // rather than left at an older value.
            if (dateLastDate.DateValue == null)
            {
                dateNextDate.DateValue = null;
                return;
            }

            try
            {
                // AddDays takes a whole or fractional number of days, and negative values move
                // backwards.
                dateNextDate.DateValue = Convert.ToDateTime(dateLastDate.DateValue).AddDays(numberScheduleDays.NumberValue);
            }
            catch (ArgumentOutOfRangeException)
            {
                dateNextDate.DateValue = null;
            }
        }
        
        /// <summary>
        /// Passes the checklist's EnableParentForm signal on to the base SubFormEditing with true.
        /// </summary>
        void InspectionCheckListControl_EnableParentForm(object sender, EventArgs e)
        {
            SubFormEditing(true);
        }

        /// <summary>
        /// Passes the checklist's DisableParentForm signal on to the base SubFormEditing with
        /// false.
        /// </summary>
        void InspectionCheckListControl_DisableParentForm(object sender, EventArgs e)
        {
            SubFormEditing(false);
        }

        /// <summary>
        /// Runs the same SaveCurrentInfo check as a tab change, so checklist edits are saved before
        /// the schedule row itself.
        /// </summary>
        private void InspectionScheduleEditControl_BeforeSaveRecordEvent(object sender, CancelEventArgs e)
        {

            // The schedule record is not saved while the checklist holds unsaved changes that fail
            // to save.
            if (!InspectionCheckListControl.SaveCurrentInfo())
            {
                e.Cancel = true;
            }
        }

        private void InspectionScheduleEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // Bindings are added only when a row is bound. Without a row, the fields keep their
            // designer defaults.
            if (FormData.DataRowBind != null)
            {
                // The list controls get the connection and their list number before their
                // PrimaryKey bindings are added.
                listLocationCode.InitializeControl(FormData.PririRixConnection, FormNumbers.LocationList);
                listEmployeeCode.InitializeControl(FormData.PririRixConnection, FormNumbers.EmployeeList);

                // Every binding uses OnValidation, so the row changes only when a control
                // validates. That is why the tab change calls ValidateChildren and why the next
                // date is recomputed on Validated.
                numberInspectionScheduleID.DataBindings.Add("NumberValue", this.FormData.DataRowBind, "InspectionScheduleID", true, DataSourceUpdateMode.OnValidation);
                dateLastDate.DataBindings.Add("DateValue", this.FormData.DataRowBind, "LastDate", true, DataSourceUpdateMode.OnValidation);
                numberScheduleDays.DataBindings.Add("NumberValue", this.FormData.DataRowBind, "ScheduleDays", true, DataSourceUpdateMode.OnValidation);
                listEmployeeCode.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
                listLocationCode.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "LocationID", true, DataSourceUpdateMode.OnValidation);
                textLocationDescription.DataBindings.Add("Text", this.FormData.DataRowBind, "LocationDescription", true, DataSourceUpdateMode.OnValidation);
                textNotes.DataBindings.Add("Text", this.FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
            }
        }

        /// <summary>
        /// EnableControls comes from the base class and depends on the current form mode.
        /// </summary>
        private void InspectionScheduleEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            // The ID and next date stay disabled in every mode: one comes from the record, and the
            // other is derived.
            bool editFieldsEnabled = EnableControls;

            numberInspectionScheduleID.Enabled = false;
            dateLastDate.Enabled = editFieldsEnabled;
            numberScheduleDays.Enabled = editFieldsEnabled;     
            dateNextDate.Enabled = false;
            listEmployeeCode.Enabled = editFieldsEnabled;
            listLocationCode.Enabled = editFieldsEnabled;
            textLocationDescription.Enabled = editFieldsEnabled;
            textNotes.Enabled = editFieldsEnabled;

            // Next date has no binding, so it must be recomputed each time a record is shown or it
            // keeps the previous record's value.
            CalculateNextDate(this, new EventArgs());
        }

        private void InspectionScheduleEditControl_InitializeControls(object sender, EventArgs e)
        {
            // Label and tab texts come from the shared resource classes, replacing the placeholder
            // names set in the designer.
            labelInspectionScheduleID.Text = FormLabels.InspectionScheduleID;
            tabInspectionSchedule.Text = TabLabels.InspectionInfo;
            labelLastDate.Text = FormLabels.LastDate;
            labelScheduleDays.Text = FormLabels.ScheduleDays;
            labelNextDate.Text = FormLabels.NextDate;
            labelEmployeeCode.Text = FormLabels.EmployeeCode;
            labelLocationCode.Text = FormLabels.LocationCode;
            labelLocationDescription.Text = FormLabels.LocationDescription;
            labelNotes.Text = FormLabels.Notes;

            numberInspectionScheduleID.NumberType = NumberTypes.SignedInteger;
            numberScheduleDays.NumberType = NumberTypes.SignedInteger;

            // These lengths replace the 30 set in the designer.
            textLocationDescription.MaxLength = 80;
            textLocationDescription.ScrollBars = ScrollBars.Vertical;

            // The notes box is given a far larger limit than the location description, and both
            // scroll vertically as multiline fields.
            textNotes.MaxLength = 999999;
            textNotes.ScrollBars = ScrollBars.Vertical;

            tabCheckList.Text = TabLabels.CheckList;
            // The checklist is built here rather than in the designer because it needs FormData's
            // connection and mode.
            InspectionCheckListControl = new InspectionCheckListControl();
            // The checklist is added to its tab page and docked to fill it, so it follows the page
            // size that SizeChanged adjusts.
            tabCheckList.Controls.Add(InspectionCheckListControl);
            InspectionCheckListControl.Dock = DockStyle.Fill;
            InspectionCheckListControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
            // The checklist turns the parent form's editing off while it edits its own rows and
            // back on when it finishes.
            InspectionCheckListControl.DisableParentForm += InspectionCheckListControl_DisableParentForm;
            // Both handlers are attached once, when the checklist is created, and stay attached
            // for as long as that checklist instance exists.
            InspectionCheckListControl.EnableParentForm += InspectionCheckListControl_EnableParentForm;
        }

        private void InspectionScheduleEditControl_SelectFirstTabEvent(object sender, EventArgs e)
        {
            // Moves back to the main tab. If it is already selected, the index does not change and
            // no SelectedIndexChanged follows.
            this.tabInspectionScheduleControl.SelectedIndex = 0;
        }

        private void InspectionScheduleEditControl_SetFocusToFirstControl(object sender, EventArgs e)
        {
            // The first control focused is the schedule days box above the tabs, not the employee
            // list that a tab change focuses.
            numberScheduleDays.Focus();
        }

        private void InspectionScheduleEditControl_SizeChanged(object sender, EventArgs e)
        {
            // Offsets keep the fixed header and margins. For a 974 by 635 control, the tab becomes
            // 934 by 425, the text boxes 724 wide and the notes 235 high.
            var wid = Width;
            var ht = Height;

            tabInspectionScheduleControl.Width = wid - 40;
            tabInspectionScheduleControl.Height = ht - 210;
            textLocationDescription.Width = wid - 250;
            textNotes.Width = wid - 250;
            // The notes box is the only field whose height follows the control, so extra height
            // goes to the notes.
            textNotes.Height = ht - 400;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child controls, including the checklist nested in its
            // tab page.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            numberInspectionScheduleID = new ElviTec.Core.Controls.NumberStandard();
            listLocationCode = new ElviTec.Core.Controls.ListBoxStandard();
            textLocationDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            labelInspectionScheduleID = new System.Windows.Forms.Label();
            labelNextDate = new System.Windows.Forms.Label();
            labelLocationCode = new System.Windows.Forms.Label();
            tabInspectionScheduleControl = new System.Windows.Forms.TabControl();
            tabInspectionSchedule = new System.Windows.Forms.TabPage();
            textNotes = new ElviTec.Core.Controls.TextBoxCtrl();
            labelNotes = new System.Windows.Forms.Label();
            listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            labelEmployeeCode = new System.Windows.Forms.Label();
            labelLocationDescription = new System.Windows.Forms.Label();
            tabCheckList = new System.Windows.Forms.TabPage();
            dateLastDate = new ElviTec.Core.Controls.DateStandard();
            labelLastDate = new System.Windows.Forms.Label();
            numberScheduleDays = new ElviTec.Core.Controls.NumberStandard();
            labelScheduleDays = new System.Windows.Forms.Label();
            dateNextDate = new ElviTec.Core.Controls.DateStandard();
            tabInspectionScheduleControl.SuspendLayout();
            tabInspectionSchedule.SuspendLayout();
            SuspendLayout();
            // 
            // numberInspectionScheduleID
            // 
            numberInspectionScheduleID.DecimalPlaces = 0;
            numberInspectionScheduleID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            numberInspectionScheduleID.ForeColor = System.Drawing.Color.Black;
            numberInspectionScheduleID.Location = new System.Drawing.Point(197, 89);
            numberInspectionScheduleID.MaximumSize = new System.Drawing.Size(80, 21);
            numberInspectionScheduleID.MaxLength = 9;
            numberInspectionScheduleID.MaxValue = 999999999;
            numberInspectionScheduleID.MinimumSize = new System.Drawing.Size(80, 21);
            numberInspectionScheduleID.MinValue = -999999999;
            numberInspectionScheduleID.Name = "numberInspectionScheduleID";
            numberInspectionScheduleID.NumberType = ElviTec.Core.Controls.NumberTypes.SignedInteger;
            numberInspectionScheduleID.NumberValue = 0;
            numberInspectionScheduleID.Precision = 0;
            numberInspectionScheduleID.Size = new System.Drawing.Size(80, 22);
            numberInspectionScheduleID.TabIndex = 2;
            numberInspectionScheduleID.Text = "0";
            numberInspectionScheduleID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listLocationCode
            // 
            listLocationCode.AllowNullValue = false;
            listLocationCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            listLocationCode.BackColor = System.Drawing.Color.Transparent;
            listLocationCode.CanAddRecord = true;
            listLocationCode.DefaultFilter = "NO FILTER";
            listLocationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            listLocationCode.HasShortCutKey = true;
            listLocationCode.HasUnknownCode = true;
            listLocationCode.IsNumericField = false;
            listLocationCode.Location = new System.Drawing.Point(176, 55);
            listLocationCode.Margin = new System.Windows.Forms.Padding(10);
            listLocationCode.MaximumLength = 32767;
            listLocationCode.MaximumSize = new System.Drawing.Size(285, 22);
            listLocationCode.MinimumSize = new System.Drawing.Size(285, 22);
            listLocationCode.Name = "listLocationCode";
            listLocationCode.PrimaryKey = 0;
            listLocationCode.RequireKey = true;
            listLocationCode.Size = new System.Drawing.Size(285, 22);
            listLocationCode.TabIndex = 3;
            // 
            // textLocationDescription
            // 
            textLocationDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textLocationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            textLocationDescription.Location = new System.Drawing.Point(176, 84);
            textLocationDescription.MaxLength = 30;
            textLocationDescription.Multiline = true;
            textLocationDescription.Name = "textLocationDescription";
            textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textLocationDescription.Size = new System.Drawing.Size(726, 52);
            textLocationDescription.TabIndex = 5;
            // 
            // labelInspectionScheduleID
            // 
            labelInspectionScheduleID.AutoSize = true;
            labelInspectionScheduleID.Location = new System.Drawing.Point(46, 92);
            labelInspectionScheduleID.Name = "labelInspectionScheduleID";
            labelInspectionScheduleID.Size = new System.Drawing.Size(154, 15);
            labelInspectionScheduleID.TabIndex = 1;
            labelInspectionScheduleID.Text = "labelInspectionScheduleID";
            // 
            // labelNextDate
            // 
            labelNextDate.AutoSize = true;
            labelNextDate.Location = new System.Drawing.Point(388, 150);
            labelNextDate.Name = "labelNextDate";
            labelNextDate.Size = new System.Drawing.Size(85, 15);
            labelNextDate.TabIndex = 7;
            labelNextDate.Text = "labelNextDate";
            // 
            // labelLocationCode
            // 
            labelLocationCode.AutoSize = true;
            labelLocationCode.Location = new System.Drawing.Point(25, 58);
            labelLocationCode.Name = "labelLocationCode";
            labelLocationCode.Size = new System.Drawing.Size(110, 15);
            labelLocationCode.TabIndex = 2;
            labelLocationCode.Text = "labelLocationCode";
            // 
            // tabInspectionScheduleControl
            // 
            tabInspectionScheduleControl.Controls.Add(tabInspectionSchedule);
            tabInspectionScheduleControl.Controls.Add(tabCheckList);
            tabInspectionScheduleControl.Location = new System.Drawing.Point(19, 188);
            tabInspectionScheduleControl.Name = "tabInspectionScheduleControl";
            tabInspectionScheduleControl.SelectedIndex = 0;
            tabInspectionScheduleControl.Size = new System.Drawing.Size(936, 429);
            tabInspectionScheduleControl.TabIndex = 9;
            // 
            // tabInspectionSchedule
            // 
            tabInspectionSchedule.Controls.Add(textNotes);
            tabInspectionSchedule.Controls.Add(labelNotes);
            tabInspectionSchedule.Controls.Add(listLocationCode);
            tabInspectionSchedule.Controls.Add(listEmployeeCode);
            tabInspectionSchedule.Controls.Add(labelEmployeeCode);
            tabInspectionSchedule.Controls.Add(textLocationDescription);
            tabInspectionSchedule.Controls.Add(labelLocationCode);
            tabInspectionSchedule.Controls.Add(labelLocationDescription);
            tabInspectionSchedule.Location = new System.Drawing.Point(4, 24);
            tabInspectionSchedule.Name = "tabInspectionSchedule";
            tabInspectionSchedule.Padding = new System.Windows.Forms.Padding(3);
            tabInspectionSchedule.Size = new System.Drawing.Size(928, 401);
            tabInspectionSchedule.TabIndex = 0;
            tabInspectionSchedule.Text = "tabInspectionSchedule";
            tabInspectionSchedule.UseVisualStyleBackColor = true;
            // 
            // textNotes
            // 
            textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            textNotes.Location = new System.Drawing.Point(176, 142);
            textNotes.MaxLength = 30;
            textNotes.Multiline = true;
            textNotes.Name = "textNotes";
            textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textNotes.Size = new System.Drawing.Size(726, 239);
            textNotes.TabIndex = 7;
            // 
            // labelNotes
            // 
            labelNotes.AutoSize = true;
            labelNotes.Location = new System.Drawing.Point(25, 145);
            labelNotes.Name = "labelNotes";
            labelNotes.Size = new System.Drawing.Size(66, 15);
            labelNotes.TabIndex = 6;
            labelNotes.Text = "labelNotes";
            // 
            // listEmployeeCode
            // 
            listEmployeeCode.AllowNullValue = false;
            listEmployeeCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            listEmployeeCode.BackColor = System.Drawing.Color.Transparent;
            listEmployeeCode.CanAddRecord = true;
            listEmployeeCode.DefaultFilter = "NO FILTER";
            listEmployeeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            listEmployeeCode.HasShortCutKey = true;
            listEmployeeCode.HasUnknownCode = true;
            listEmployeeCode.IsNumericField = false;
            listEmployeeCode.Location = new System.Drawing.Point(176, 26);
            listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            listEmployeeCode.MaximumLength = 32767;
            listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            listEmployeeCode.Name = "listEmployeeCode";
            listEmployeeCode.PrimaryKey = 0;
            listEmployeeCode.RequireKey = true;
            listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            listEmployeeCode.TabIndex = 1;
            // 
            // labelEmployeeCode
            // 
            labelEmployeeCode.AutoSize = true;
            labelEmployeeCode.Location = new System.Drawing.Point(25, 29);
            labelEmployeeCode.Name = "labelEmployeeCode";
            labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            labelEmployeeCode.TabIndex = 0;
            labelEmployeeCode.Text = "labelEmployeeCode";
            // 
            // labelLocationDescription
            // 
            labelLocationDescription.AutoSize = true;
            labelLocationDescription.Location = new System.Drawing.Point(25, 87);
            labelLocationDescription.Name = "labelLocationDescription";
            labelLocationDescription.Size = new System.Drawing.Size(143, 15);
            labelLocationDescription.TabIndex = 4;
            labelLocationDescription.Text = "labelLocationDescription";
            // 
            // tabCheckList
            // 
            tabCheckList.Location = new System.Drawing.Point(4, 24);
            tabCheckList.Name = "tabCheckList";
            tabCheckList.Size = new System.Drawing.Size(928, 401);
            tabCheckList.TabIndex = 3;
            tabCheckList.Text = "tabCheckList";
            tabCheckList.UseVisualStyleBackColor = true;
            // 
            // dateLastDate
            // 
            dateLastDate.DateValue = null;
            dateLastDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dateLastDate.Location = new System.Drawing.Point(197, 147);
            dateLastDate.MaximumSize = new System.Drawing.Size(80, 21);
            dateLastDate.MinimumSize = new System.Drawing.Size(80, 21);
            dateLastDate.Name = "dateLastDate";
            dateLastDate.Size = new System.Drawing.Size(80, 21);
            dateLastDate.TabIndex = 6;
            // 
            // labelLastDate
            // 
            labelLastDate.AutoSize = true;
            labelLastDate.Location = new System.Drawing.Point(46, 150);
            labelLastDate.Name = "labelLastDate";
            labelLastDate.Size = new System.Drawing.Size(83, 15);
            labelLastDate.TabIndex = 5;
            labelLastDate.Text = "labelLastDate";
            // 
            // numberScheduleDays
            // 
            numberScheduleDays.DecimalPlaces = 0;
            numberScheduleDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            numberScheduleDays.ForeColor = System.Drawing.Color.Black;
            numberScheduleDays.Location = new System.Drawing.Point(197, 118);
            numberScheduleDays.MaximumSize = new System.Drawing.Size(80, 21);
            numberScheduleDays.MaxLength = 9;
            numberScheduleDays.MaxValue = 999999999;
            numberScheduleDays.MinimumSize = new System.Drawing.Size(80, 21);
            numberScheduleDays.MinValue = -999999999;
            numberScheduleDays.Name = "numberScheduleDays";
            numberScheduleDays.NumberType = ElviTec.Core.Controls.NumberTypes.SignedInteger;
            numberScheduleDays.NumberValue = 0;
            numberScheduleDays.Precision = 0;
            numberScheduleDays.Size = new System.Drawing.Size(80, 22);
            numberScheduleDays.TabIndex = 4;
            numberScheduleDays.Text = "0";
            numberScheduleDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelScheduleDays
            // 
            labelScheduleDays.AutoSize = true;
            labelScheduleDays.Location = new System.Drawing.Point(46, 121);
            labelScheduleDays.Name = "labelScheduleDays";
            labelScheduleDays.Size = new System.Drawing.Size(113, 15);
            labelScheduleDays.TabIndex = 3;
            labelScheduleDays.Text = "labelScheduleDays";
            // 
            // dateNextDate
            // 
            dateNextDate.DateValue = null;
            dateNextDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dateNextDate.Location = new System.Drawing.Point(479, 147);
            dateNextDate.MaximumSize = new System.Drawing.Size(80, 21);
            dateNextDate.MinimumSize = new System.Drawing.Size(80, 21);
            dateNextDate.Name = "dateNextDate";
            dateNextDate.Size = new System.Drawing.Size(80, 21);
            dateNextDate.TabIndex = 8;
            // 
            // InspectionScheduleEditControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
            Controls.Add(numberInspectionScheduleID);
            Controls.Add(labelNextDate);
            Controls.Add(tabInspectionScheduleControl);
            Controls.Add(dateLastDate);
            Controls.Add(labelInspectionScheduleID);
            Controls.Add(numberScheduleDays);
            Controls.Add(dateNextDate);
            Controls.Add(labelLastDate);
            Controls.Add(labelScheduleDays);
            Name = "InspectionScheduleEditControl";
            Size = new System.Drawing.Size(974, 635);
            Controls.SetChildIndex(labelScheduleDays, 0);
            Controls.SetChildIndex(labelLastDate, 0);
            Controls.SetChildIndex(dateNextDate, 0);
            Controls.SetChildIndex(numberScheduleDays, 0);
            Controls.SetChildIndex(labelInspectionScheduleID, 0);
            Controls.SetChildIndex(dateLastDate, 0);
            Controls.SetChildIndex(tabInspectionScheduleControl, 0);
            Controls.SetChildIndex(labelNextDate, 0);
            Controls.SetChildIndex(numberInspectionScheduleID, 0);
            tabInspectionScheduleControl.ResumeLayout(false);
            tabInspectionSchedule.ResumeLayout(false);
            tabInspectionSchedule.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
