/*
 * Shows one training history record in a WinForms edit panel built on StandardEditControl, with
 * class, employee and trainer fields in three group boxes. The constructor builds the controls
 * with InitializeComponent and then subscribes handlers to base-class events. One handler sets
 * captions and field limits, one binds each field to a column of FormData.DataRowBind, one enables
 * or disables the fields from EnableControls, and one puts focus on the class code. The handlers
 * share only the field controls, so each relies on InitializeComponent having run. The base class
 * decides when these events are raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.DataProvider;
using ElviTec.Core.Controls;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;


namespace ElviTec.TrainingForm.TrainingHistoryForm
{
    /// <summary>
	///		Summary description for TrainingHistoryEditControl.
	/// </summary>
	internal sealed class TrainingHistoryEditControl : ElviTec.Core.Standard.EditControl.StandardEditControl
	{
        /// <summary>
        /// The layout comes from InitializeComponent. The event handlers set the label text, bind
        /// the fields to FormData.DataRowBind, and lock or unlock the fields by EnableControls.
        /// </summary>
        private NumberStandard numberTrainingScheduleID;
        /// <summary>
        /// Each label's designer text is just its own field name, such as
        /// "labelTrainingScheduleID". The InitializeControls handler replaces it with the resource
        /// caption, so the placeholder shows only if that handler has not run.
        /// </summary>
        private Label labelTrainingScheduleID;
        private Label labelStartDateTime;
        /// <summary>
        /// The three group boxes hold all the fields; their captions also come from GroupLabels at
        /// run time.
        /// </summary>
        private GroupBox groupTrainingClassInfo;
        private Label labelTrainingClassCode;
        private Label labelClassNotes;
        private TextBoxCtrl textClassNotes;
        private Label labelCellPhone;
        private Label labelWorkPhone;
        /// <summary>
        /// Both PhoneNumber boxes bind through Text, to LeaderPhone and LeaderCell, and keep the
        /// designer's MaxLength of 15.
        /// </summary>
        private PhoneNumber phoneLeaderWork;
        private PhoneNumber phoneLeaderCell;
        private TextBoxCtrl textLeaderFirstName;
        private TextBoxCtrl textLeaderLastName;
        private Label labelTrainerName;
        private Label labelJobTitle;
        private GroupBox groupTrainerInfo;
        private Label labelEndDateTime;
        private Label labelTrainerIsEmployee;
        /// <summary>
        /// The caption "Yes" is fixed in the designer; the checked state comes from the
        /// LeaderIsEmployee column.
        /// </summary>
        private CheckBoxCtrl checkTrainerIsEmployee;
        private TextBoxCtrl textLeaderTitle;
        private TextBoxCtrl textTrainingClassCode;
        /// <summary>
        /// The two date boxes bind through DateValue. Their designer start values are read from the
        /// resource file in InitializeComponent.
        /// </summary>
        private DateTimeStandard dateEndDateTime;
        private DateTimeStandard dateStartDateTime;
        private GroupBox groupEmployeeInfo;
        private TextBoxCtrl textMiddleInitial;
        private Label labelEmployeeNumber;
        private TextBoxCtrl textEmployeeNumber;
        private Label labelEmployeeNotes;
        private TextBoxCtrl textEmployeeNotes;
        /// <summary>
        /// This box is bound to the JobTitleCode column, so it shows the stored code as it is.
        /// </summary>
        private TextBoxCtrl textEmployeeJobTitle;
        private Label labelPassed;
        /// <summary>
        /// Bound to the Passed column through Checked.
        /// </summary>
        private CheckBoxCtrl checkPassed;
        private Label labelEmployeeJobTitle;
        private Label labelEmployeeName;
        private TextBoxCtrl textLastName;
        private TextBoxCtrl textFirstName;
        private TextBoxCtrl textLocationCode;
        private Label labelLocationCode;
        private Label labelLocationDescription;
        private TextBoxCtrl textLocationDescription;

        private void TrainingHistoryEditControl_SizeChanged(object sender, EventArgs e)
        {
            int width = this.Width;
            int height = this.Height;
        }
        
        // Constructor
        public TrainingHistoryEditControl()
		{
			// The controls must exist before the handlers below can touch them, so this call comes
			// first.
			this.InitializeComponent();

            // This key goes to the base class's HelpTopic property; the Help System uses it to
            // pick the help page for this screen.
            this.HelpTopic = "Training Class History Form"; //Help System
            // Each handler is added once per instance, so each raise of an event runs it once.
            // Because BindControlsEvent adds bindings each time it runs, how often the base class
            // raises that event matters.
            this.BindControlsEvent += new EventHandler(this.TrainingHistoryEditControl_BindControlsEvent);
            this.SetFocusToFirstControl += new EventHandler(this.TrainingHistoryEditControl_SetFocusToFirstControl);
            this.EditControlDisplayedEvent += new EventHandler(this.TrainingHistoryEditControl_EditControlDisplayedEvent);
            this.InitializeControls += new EventHandler(this.TrainingHistoryEditControl_InitializeControls);
            this.SizeChanged += new EventHandler(this.TrainingHistoryEditControl_SizeChanged);

            // This screen only shows and edits an existing history record, so the New button is
            // hidden.
            this.HasNewButton = false;
		}

        // Bind Controls Event Handler
        private void TrainingHistoryEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // With no bound row, no bindings are added and the fields keep their designer
            // defaults, such as 0 for the ID.
            if (FormData.DataRowBind != null)
            {
                // All twenty fields bind to the same row with formatting on and OnValidation, so a
                // value reaches the row only when its control validates, such as on leaving the
                // field, not on each keystroke. Adding a second binding for the same property
                // throws, so this handler must not run twice on one instance unless the bindings
                // are cleared first.
                numberTrainingScheduleID.DataBindings.Add("NumberValue", FormData.DataRowBind, "TrainingScheduleID", true, DataSourceUpdateMode.OnValidation);
                textTrainingClassCode.DataBindings.Add("Text", FormData.DataRowBind, "TrainingClassCode", true, DataSourceUpdateMode.OnValidation);
                dateStartDateTime.DataBindings.Add("DateValue", FormData.DataRowBind, "StartDateTime", true, DataSourceUpdateMode.OnValidation);
                dateEndDateTime.DataBindings.Add("DateValue", FormData.DataRowBind, "EndDateTime", true, DataSourceUpdateMode.OnValidation);
                textClassNotes.DataBindings.Add("Text", FormData.DataRowBind, "ClassNotes", true, DataSourceUpdateMode.OnValidation);
                checkPassed.DataBindings.Add("Checked", FormData.DataRowBind, "Passed", true, DataSourceUpdateMode.OnValidation);
                textEmployeeNumber.DataBindings.Add("Text", FormData.DataRowBind, "EmployeeNumber", true, DataSourceUpdateMode.OnValidation);
                textFirstName.DataBindings.Add("Text", FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
                textMiddleInitial.DataBindings.Add("Text", FormData.DataRowBind, "MiddleInitial", true, DataSourceUpdateMode.OnValidation);
                textLastName.DataBindings.Add("Text", FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
                // The column name differs from the control name. The employee job title box holds
                // JobTitleCode, not a separate title text.
                textEmployeeJobTitle.DataBindings.Add("Text", FormData.DataRowBind, "JobTitleCode", true, DataSourceUpdateMode.OnValidation);
                textEmployeeNotes.DataBindings.Add("Text", FormData.DataRowBind, "EmployeeNotes", true, DataSourceUpdateMode.OnValidation);
                // The trainer checkbox maps to the LeaderIsEmployee column; the trainer fields
                // below all use Leader* columns.
                checkTrainerIsEmployee.DataBindings.Add("Checked", FormData.DataRowBind, "LeaderIsEmployee", true, DataSourceUpdateMode.OnValidation);
                textLeaderFirstName.DataBindings.Add("Text", FormData.DataRowBind, "LeaderFirstName", true, DataSourceUpdateMode.OnValidation);        
                textLeaderLastName.DataBindings.Add("Text", FormData.DataRowBind, "LeaderLastName", true, DataSourceUpdateMode.OnValidation);
                textLeaderTitle.DataBindings.Add("Text", FormData.DataRowBind, "LeaderTitle", true, DataSourceUpdateMode.OnValidation);
                // Phone text is written back as typed, after upper-casing by the control's
                // CharacterCasing, when the box validates.
                phoneLeaderWork.DataBindings.Add("Text", FormData.DataRowBind, "LeaderPhone", true, DataSourceUpdateMode.OnValidation);
                phoneLeaderCell.DataBindings.Add("Text", FormData.DataRowBind, "LeaderCell", true, DataSourceUpdateMode.OnValidation);
                // The location fields sit in the class info group but bind last, after the trainer
                // fields.
                textLocationCode.DataBindings.Add("Text", FormData.DataRowBind, "LocationCode", true, DataSourceUpdateMode.OnValidation);
                textLocationDescription.DataBindings.Add("Text", FormData.DataRowBind, "LocationDescription", true, DataSourceUpdateMode.OnValidation);
            }
        }

        // Edit Control Displayed Event Handler
        private void TrainingHistoryEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            // EnableControls is read once so every field below gets the same state.
            bool enableControls = EnableControls;

            // The schedule ID is always read-only, even when editing is on. Only the other fields
            // follow EnableControls.
            numberTrainingScheduleID.Enabled = false;
            textTrainingClassCode.Enabled = enableControls;
            dateStartDateTime.Enabled = enableControls;
            dateEndDateTime.Enabled = enableControls;
            textClassNotes.Enabled = enableControls;

            checkPassed.Enabled = enableControls;

            textEmployeeNumber.Enabled = enableControls;
            textFirstName.Enabled = enableControls;
            textMiddleInitial.Enabled = enableControls;
            textLastName.Enabled = enableControls;
            textEmployeeJobTitle.Enabled = enableControls;
            textEmployeeNotes.Enabled = enableControls;

            // Checking checkTrainerIsEmployee does not change which trainer fields are enabled.
            // Every trainer field follows EnableControls alike.
            checkTrainerIsEmployee.Enabled = enableControls;
            textLeaderFirstName.Enabled = enableControls;
            textLeaderLastName.Enabled = enableControls;
            textLeaderTitle.Enabled = enableControls;
            phoneLeaderWork.Enabled = enableControls;
            phoneLeaderCell.Enabled = enableControls;
            textLocationCode.Enabled = enableControls;
            textLocationDescription.Enabled = enableControls;
        }

        // Edit Control Initialization Event Handler
        private void TrainingHistoryEditControl_InitializeControls(object sender, EventArgs e)
        {
            // Captions come from the resource classes GroupLabels and FormLabels, so changing text
            // means changing those resources, not the designer.
            groupTrainingClassInfo.Text = GroupLabels.TrainingClassInfo;

            labelTrainingScheduleID.Text = FormLabels.TrainingScheduleID;
            labelTrainingClassCode.Text = FormLabels.TrainingClassCode;
            labelStartDateTime.Text = FormLabels.StartDate;
            labelEndDateTime.Text = FormLabels.EndDate;
            // Class notes and employee notes share the same FormLabels.Notes caption.
            labelClassNotes.Text = FormLabels.Notes;

            groupEmployeeInfo.Text = GroupLabels.EmployeeInfo;

            labelPassed.Text = FormLabels.Passed;
            labelEmployeeNumber.Text = FormLabels.EmployeeNumber;
            // This employee name label is given FormLabels.TrainerName, the same caption set on
            // labelTrainerName below, so both name rows read alike.
            labelEmployeeName.Text = FormLabels.TrainerName;
            labelEmployeeJobTitle.Text = FormLabels.JobTitle;
            labelEmployeeNotes.Text = FormLabels.Notes;

            groupTrainerInfo.Text = GroupLabels.TrainerInfo;

            labelTrainerIsEmployee.Text = FormLabels.TrainerIsEmployee;
            labelTrainerName.Text = FormLabels.TrainerName;
            labelJobTitle.Text = FormLabels.JobTitle;
            labelWorkPhone.Text = FormLabels.WorkPhone;
            labelCellPhone.Text = FormLabels.CellPhone;

            labelLocationCode.Text = FormLabels.LocationCode;
            labelLocationDescription.Text = FormLabels.LocationDescription;

            //Numeric Fields
            numberTrainingScheduleID.NumberType = NumberTypes.LongInteger;

            //Text Field Sizes
            textLocationDescription.MaxLength = 80;
            // Together with the MaxLength of 80 set just above, this overrides the designer's
            // limit of 30 for the multiline location description. The vertical scroll bar matches
            // the designer's setting.
            textLocationDescription.ScrollBars = ScrollBars.Vertical;

			// This replaces the designer's MaxLength of 30 at run time, so notes can be far longer
			// than the designer shows. The designer's CharacterCasing.Upper still applies.
			textClassNotes.MaxLength = 99999;
            // Setting ScrollBars again keeps vertical scrolling in place alongside the raised
            // limit. This box is multiline and 79 pixels high.
            textClassNotes.ScrollBars = ScrollBars.Vertical;
			
            // Employee notes get the same treatment as class notes: the designer's limit of 30 is
            // raised to 99999 in the 59-pixel-high multiline box, and upper-casing from the
            // designer stays.
            textEmployeeNotes.MaxLength = 99999;
            textEmployeeNotes.ScrollBars = ScrollBars.Vertical;
        }

        // Set Focus To First Control Event Handler
        private void TrainingHistoryEditControl_SetFocusToFirstControl(object sender, EventArgs e)
        {
            // Focus starts at the class code, not the ID, because the ID box is always disabled
            // and cannot take focus. When editing is off this call also fails, and Focus then
            // returns false without throwing.
            textTrainingClassCode.Focus();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when disposing is true. The base
            // class then frees the rest.
            if (disposing && (this.components != null))
            {
                // Only the container's components are disposed here. None of the fields are in it.
                this.components.Dispose();
            }
            // The group boxes and their fields are children in Controls, so this base call
            // disposes them, not the components container.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer-created components that need disposal. It stays null when the designer
        /// adds none, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method to support the Designer 
        /// This method contents may NOT be modified by the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingHistoryEditControl));
            this.numberTrainingScheduleID = new ElviTec.Core.Controls.NumberStandard();
            this.labelTrainingScheduleID = new System.Windows.Forms.Label();
            this.labelStartDateTime = new System.Windows.Forms.Label();
            this.groupTrainerInfo = new System.Windows.Forms.GroupBox();
            this.textLeaderTitle = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelTrainerIsEmployee = new System.Windows.Forms.Label();
            this.checkTrainerIsEmployee = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.labelJobTitle = new System.Windows.Forms.Label();
            this.labelTrainerName = new System.Windows.Forms.Label();
            this.textLeaderLastName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCellPhone = new System.Windows.Forms.Label();
            this.textLeaderFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelWorkPhone = new System.Windows.Forms.Label();
            this.phoneLeaderWork = new ElviTec.Core.Controls.PhoneNumber();
            this.phoneLeaderCell = new ElviTec.Core.Controls.PhoneNumber();
            this.groupTrainingClassInfo = new System.Windows.Forms.GroupBox();
            this.textLocationCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelLocationCode = new System.Windows.Forms.Label();
            this.labelLocationDescription = new System.Windows.Forms.Label();
            this.textLocationDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textTrainingClassCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.dateEndDateTime = new ElviTec.Core.Controls.DateTimeStandard();
            this.dateStartDateTime = new ElviTec.Core.Controls.DateTimeStandard();
            this.labelEndDateTime = new System.Windows.Forms.Label();
            this.labelTrainingClassCode = new System.Windows.Forms.Label();
            this.labelClassNotes = new System.Windows.Forms.Label();
            this.textClassNotes = new ElviTec.Core.Controls.TextBoxCtrl();
            this.groupEmployeeInfo = new System.Windows.Forms.GroupBox();
            this.textMiddleInitial = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelEmployeeNumber = new System.Windows.Forms.Label();
            this.textEmployeeNumber = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelEmployeeNotes = new System.Windows.Forms.Label();
            this.textEmployeeNotes = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textEmployeeJobTitle = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelPassed = new System.Windows.Forms.Label();
            this.checkPassed = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.labelEmployeeJobTitle = new System.Windows.Forms.Label();
            this.labelEmployeeName = new System.Windows.Forms.Label();
            this.textLastName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.groupTrainerInfo.SuspendLayout();
            this.groupTrainingClassInfo.SuspendLayout();
            this.groupEmployeeInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // numberTrainingScheduleID
            // 
            this.numberTrainingScheduleID.DecimalPlaces = 0;
            this.numberTrainingScheduleID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberTrainingScheduleID.ForeColor = System.Drawing.Color.Black;
            this.numberTrainingScheduleID.Location = new System.Drawing.Point(179, 34);
            this.numberTrainingScheduleID.MaximumSize = new System.Drawing.Size(80, 21);
            this.numberTrainingScheduleID.MaxLength = 9;
            this.numberTrainingScheduleID.MaxValue = 999999999;
            this.numberTrainingScheduleID.MinimumSize = new System.Drawing.Size(80, 21);
            this.numberTrainingScheduleID.MinValue = -999999999;
            this.numberTrainingScheduleID.Name = "numberTrainingScheduleID";
            this.numberTrainingScheduleID.NumberType = ElviTec.Core.Controls.NumberTypes.LongInteger;
            this.numberTrainingScheduleID.NumberValue = 0;
            this.numberTrainingScheduleID.Precision = 0;
            this.numberTrainingScheduleID.Size = new System.Drawing.Size(80, 22);
            this.numberTrainingScheduleID.TabIndex = 1;
            this.numberTrainingScheduleID.Text = "0";
            this.numberTrainingScheduleID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTrainingScheduleID
            // 
            this.labelTrainingScheduleID.AutoSize = true;
            this.labelTrainingScheduleID.Location = new System.Drawing.Point(31, 37);
            this.labelTrainingScheduleID.Name = "labelTrainingScheduleID";
            this.labelTrainingScheduleID.Size = new System.Drawing.Size(143, 15);
            this.labelTrainingScheduleID.TabIndex = 0;
            this.labelTrainingScheduleID.Text = "labelTrainingScheduleID";
            // 
            // labelStartDateTime
            // 
            this.labelStartDateTime.AutoSize = true;
            this.labelStartDateTime.Location = new System.Drawing.Point(31, 98);
            this.labelStartDateTime.Name = "labelStartDateTime";
            this.labelStartDateTime.Size = new System.Drawing.Size(113, 15);
            this.labelStartDateTime.TabIndex = 4;
            this.labelStartDateTime.Text = "labelStartDateTime";
            // 
            // groupTrainerInfo
            // 
            this.groupTrainerInfo.Controls.Add(this.textLeaderTitle);
            this.groupTrainerInfo.Controls.Add(this.labelTrainerIsEmployee);
            this.groupTrainerInfo.Controls.Add(this.checkTrainerIsEmployee);
            this.groupTrainerInfo.Controls.Add(this.labelJobTitle);
            this.groupTrainerInfo.Controls.Add(this.labelTrainerName);
            this.groupTrainerInfo.Controls.Add(this.textLeaderLastName);
            this.groupTrainerInfo.Controls.Add(this.labelCellPhone);
            this.groupTrainerInfo.Controls.Add(this.textLeaderFirstName);
            this.groupTrainerInfo.Controls.Add(this.labelWorkPhone);
            this.groupTrainerInfo.Controls.Add(this.phoneLeaderWork);
            this.groupTrainerInfo.Controls.Add(this.phoneLeaderCell);
            this.groupTrainerInfo.Location = new System.Drawing.Point(30, 463);
            this.groupTrainerInfo.Name = "groupTrainerInfo";
            this.groupTrainerInfo.Size = new System.Drawing.Size(1078, 125);
            this.groupTrainerInfo.TabIndex = 3;
            this.groupTrainerInfo.TabStop = false;
            this.groupTrainerInfo.Text = "groupTrainerInfo.";
            // 
            // textLeaderTitle
            // 
            this.textLeaderTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLeaderTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLeaderTitle.Location = new System.Drawing.Point(179, 85);
            this.textLeaderTitle.MaxLength = 30;
            this.textLeaderTitle.Name = "textLeaderTitle";
            this.textLeaderTitle.Size = new System.Drawing.Size(261, 21);
            this.textLeaderTitle.TabIndex = 6;
            // 
            // labelTrainerIsEmployee
            // 
            this.labelTrainerIsEmployee.AutoSize = true;
            this.labelTrainerIsEmployee.Location = new System.Drawing.Point(31, 30);
            this.labelTrainerIsEmployee.Name = "labelTrainerIsEmployee";
            this.labelTrainerIsEmployee.Size = new System.Drawing.Size(137, 15);
            this.labelTrainerIsEmployee.TabIndex = 0;
            this.labelTrainerIsEmployee.Text = "labelTrainerIsEmployee";
            // 
            // checkTrainerIsEmployee
            // 
            this.checkTrainerIsEmployee.AutoSize = true;
            this.checkTrainerIsEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkTrainerIsEmployee.Location = new System.Drawing.Point(179, 28);
            this.checkTrainerIsEmployee.Name = "checkTrainerIsEmployee";
            this.checkTrainerIsEmployee.Size = new System.Drawing.Size(46, 19);
            this.checkTrainerIsEmployee.TabIndex = 1;
            this.checkTrainerIsEmployee.Text = "Yes";
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.AutoSize = true;
            this.labelJobTitle.Location = new System.Drawing.Point(31, 88);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new System.Drawing.Size(77, 15);
            this.labelJobTitle.TabIndex = 5;
            this.labelJobTitle.Text = "labelJobTitle";
            // 
            // labelTrainerName
            // 
            this.labelTrainerName.AutoSize = true;
            this.labelTrainerName.Location = new System.Drawing.Point(31, 59);
            this.labelTrainerName.Name = "labelTrainerName";
            this.labelTrainerName.Size = new System.Drawing.Size(107, 15);
            this.labelTrainerName.TabIndex = 2;
            this.labelTrainerName.Text = "labelTrainerName";
            // 
            // textLeaderLastName
            // 
            this.textLeaderLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLeaderLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLeaderLastName.Location = new System.Drawing.Point(293, 56);
            this.textLeaderLastName.MaxLength = 30;
            this.textLeaderLastName.Name = "textLeaderLastName";
            this.textLeaderLastName.Size = new System.Drawing.Size(147, 21);
            this.textLeaderLastName.TabIndex = 4;
            // 
            // labelCellPhone
            // 
            this.labelCellPhone.AutoSize = true;
            this.labelCellPhone.Location = new System.Drawing.Point(535, 59);
            this.labelCellPhone.Name = "labelCellPhone";
            this.labelCellPhone.Size = new System.Drawing.Size(91, 15);
            this.labelCellPhone.TabIndex = 9;
            this.labelCellPhone.Text = "labelCellPhone";
            // 
            // textLeaderFirstName
            // 
            this.textLeaderFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLeaderFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLeaderFirstName.Location = new System.Drawing.Point(179, 56);
            this.textLeaderFirstName.MaxLength = 30;
            this.textLeaderFirstName.Name = "textLeaderFirstName";
            this.textLeaderFirstName.Size = new System.Drawing.Size(108, 21);
            this.textLeaderFirstName.TabIndex = 3;
            // 
            // labelWorkPhone
            // 
            this.labelWorkPhone.AutoSize = true;
            this.labelWorkPhone.Location = new System.Drawing.Point(535, 30);
            this.labelWorkPhone.Name = "labelWorkPhone";
            this.labelWorkPhone.Size = new System.Drawing.Size(98, 15);
            this.labelWorkPhone.TabIndex = 7;
            this.labelWorkPhone.Text = "labelWorkPhone";
            // 
            // phoneLeaderWork
            // 
            this.phoneLeaderWork.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneLeaderWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneLeaderWork.Location = new System.Drawing.Point(681, 27);
            this.phoneLeaderWork.MaxLength = 15;
            this.phoneLeaderWork.Name = "phoneLeaderWork";
            this.phoneLeaderWork.Size = new System.Drawing.Size(105, 21);
            this.phoneLeaderWork.TabIndex = 8;
            // 
            // phoneLeaderCell
            // 
            this.phoneLeaderCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneLeaderCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneLeaderCell.Location = new System.Drawing.Point(681, 56);
            this.phoneLeaderCell.MaxLength = 15;
            this.phoneLeaderCell.Name = "phoneLeaderCell";
            this.phoneLeaderCell.Size = new System.Drawing.Size(105, 21);
            this.phoneLeaderCell.TabIndex = 10;
            // 
            // groupTrainingClassInfo
            // 
            this.groupTrainingClassInfo.Controls.Add(this.textLocationCode);
            this.groupTrainingClassInfo.Controls.Add(this.labelLocationCode);
            this.groupTrainingClassInfo.Controls.Add(this.labelLocationDescription);
            this.groupTrainingClassInfo.Controls.Add(this.textLocationDescription);
            this.groupTrainingClassInfo.Controls.Add(this.textTrainingClassCode);
            this.groupTrainingClassInfo.Controls.Add(this.dateEndDateTime);
            this.groupTrainingClassInfo.Controls.Add(this.dateStartDateTime);
            this.groupTrainingClassInfo.Controls.Add(this.labelEndDateTime);
            this.groupTrainingClassInfo.Controls.Add(this.labelTrainingScheduleID);
            this.groupTrainingClassInfo.Controls.Add(this.numberTrainingScheduleID);
            this.groupTrainingClassInfo.Controls.Add(this.labelTrainingClassCode);
            this.groupTrainingClassInfo.Controls.Add(this.labelClassNotes);
            this.groupTrainingClassInfo.Controls.Add(this.labelStartDateTime);
            this.groupTrainingClassInfo.Controls.Add(this.textClassNotes);
            this.groupTrainingClassInfo.Location = new System.Drawing.Point(30, 70);
            this.groupTrainingClassInfo.Name = "groupTrainingClassInfo";
            this.groupTrainingClassInfo.Size = new System.Drawing.Size(1078, 223);
            this.groupTrainingClassInfo.TabIndex = 1;
            this.groupTrainingClassInfo.TabStop = false;
            this.groupTrainingClassInfo.Text = "groupTrainingClassInfo";
            // 
            // textLocationCode
            // 
            this.textLocationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationCode.Location = new System.Drawing.Point(179, 153);
            this.textLocationCode.MaxLength = 30;
            this.textLocationCode.Name = "textLocationCode";
            this.textLocationCode.Size = new System.Drawing.Size(253, 21);
            this.textLocationCode.TabIndex = 9;
            // 
            // labelLocationCode
            // 
            this.labelLocationCode.AutoSize = true;
            this.labelLocationCode.Location = new System.Drawing.Point(31, 156);
            this.labelLocationCode.Name = "labelLocationCode";
            this.labelLocationCode.Size = new System.Drawing.Size(110, 15);
            this.labelLocationCode.TabIndex = 8;
            this.labelLocationCode.Text = "labelLocationCode";
            // 
            // labelLocationDescription
            // 
            this.labelLocationDescription.AutoSize = true;
            this.labelLocationDescription.Location = new System.Drawing.Point(482, 127);
            this.labelLocationDescription.Name = "labelLocationDescription";
            this.labelLocationDescription.Size = new System.Drawing.Size(143, 15);
            this.labelLocationDescription.TabIndex = 12;
            this.labelLocationDescription.Text = "labelLocationDescription";
            // 
            // textLocationDescription
            // 
            this.textLocationDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationDescription.Location = new System.Drawing.Point(628, 124);
            this.textLocationDescription.MaxLength = 30;
            this.textLocationDescription.Multiline = true;
            this.textLocationDescription.Name = "textLocationDescription";
            this.textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textLocationDescription.Size = new System.Drawing.Size(422, 79);
            this.textLocationDescription.TabIndex = 13;
            // 
            // textTrainingClassCode
            // 
            this.textTrainingClassCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTrainingClassCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTrainingClassCode.Location = new System.Drawing.Point(179, 65);
            this.textTrainingClassCode.MaxLength = 30;
            this.textTrainingClassCode.Name = "textTrainingClassCode";
            this.textTrainingClassCode.Size = new System.Drawing.Size(253, 21);
            this.textTrainingClassCode.TabIndex = 3;
            // 
            // dateEndDateTime
            // 
            this.dateEndDateTime.DateValue = ((object)(resources.GetObject("dateEndDateTime.DateValue")));
            this.dateEndDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateEndDateTime.Location = new System.Drawing.Point(179, 124);
            this.dateEndDateTime.Name = "dateEndDateTime";
            this.dateEndDateTime.Size = new System.Drawing.Size(150, 21);
            this.dateEndDateTime.TabIndex = 7;
            // 
            // dateStartDateTime
            // 
            this.dateStartDateTime.DateValue = ((object)(resources.GetObject("dateStartDateTime.DateValue")));
            this.dateStartDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateStartDateTime.Location = new System.Drawing.Point(179, 95);
            this.dateStartDateTime.Name = "dateStartDateTime";
            this.dateStartDateTime.Size = new System.Drawing.Size(150, 21);
            this.dateStartDateTime.TabIndex = 5;
            // 
            // labelEndDateTime
            // 
            this.labelEndDateTime.AutoSize = true;
            this.labelEndDateTime.Location = new System.Drawing.Point(31, 127);
            this.labelEndDateTime.Name = "labelEndDateTime";
            this.labelEndDateTime.Size = new System.Drawing.Size(110, 15);
            this.labelEndDateTime.TabIndex = 6;
            this.labelEndDateTime.Text = "labelEndDateTime";
            // 
            // labelTrainingClassCode
            // 
            this.labelTrainingClassCode.AutoSize = true;
            this.labelTrainingClassCode.Location = new System.Drawing.Point(31, 68);
            this.labelTrainingClassCode.Name = "labelTrainingClassCode";
            this.labelTrainingClassCode.Size = new System.Drawing.Size(138, 15);
            this.labelTrainingClassCode.TabIndex = 2;
            this.labelTrainingClassCode.Text = "labelTrainingClassCode";
            // 
            // labelClassNotes
            // 
            this.labelClassNotes.AutoSize = true;
            this.labelClassNotes.Location = new System.Drawing.Point(482, 37);
            this.labelClassNotes.Name = "labelClassNotes";
            this.labelClassNotes.Size = new System.Drawing.Size(96, 15);
            this.labelClassNotes.TabIndex = 10;
            this.labelClassNotes.Text = "labelClassNotes";
            // 
            // textClassNotes
            // 
            this.textClassNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textClassNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textClassNotes.Location = new System.Drawing.Point(628, 34);
            this.textClassNotes.MaxLength = 30;
            this.textClassNotes.Multiline = true;
            this.textClassNotes.Name = "textClassNotes";
            this.textClassNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textClassNotes.Size = new System.Drawing.Size(422, 79);
            this.textClassNotes.TabIndex = 11;
            // 
            // groupEmployeeInfo
            // 
            this.groupEmployeeInfo.Controls.Add(this.textMiddleInitial);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeNumber);
            this.groupEmployeeInfo.Controls.Add(this.textEmployeeNumber);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeNotes);
            this.groupEmployeeInfo.Controls.Add(this.textEmployeeNotes);
            this.groupEmployeeInfo.Controls.Add(this.textEmployeeJobTitle);
            this.groupEmployeeInfo.Controls.Add(this.labelPassed);
            this.groupEmployeeInfo.Controls.Add(this.checkPassed);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeJobTitle);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeName);
            this.groupEmployeeInfo.Controls.Add(this.textLastName);
            this.groupEmployeeInfo.Controls.Add(this.textFirstName);
            this.groupEmployeeInfo.Location = new System.Drawing.Point(30, 311);
            this.groupEmployeeInfo.Name = "groupEmployeeInfo";
            this.groupEmployeeInfo.Size = new System.Drawing.Size(1078, 132);
            this.groupEmployeeInfo.TabIndex = 2;
            this.groupEmployeeInfo.TabStop = false;
            this.groupEmployeeInfo.Text = "groupEmployeeInfo";
            // 
            // textMiddleInitial
            // 
            this.textMiddleInitial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textMiddleInitial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textMiddleInitial.Location = new System.Drawing.Point(293, 86);
            this.textMiddleInitial.MaxLength = 30;
            this.textMiddleInitial.Name = "textMiddleInitial";
            this.textMiddleInitial.Size = new System.Drawing.Size(28, 21);
            this.textMiddleInitial.TabIndex = 6;
            // 
            // labelEmployeeNumber
            // 
            this.labelEmployeeNumber.AutoSize = true;
            this.labelEmployeeNumber.Location = new System.Drawing.Point(31, 57);
            this.labelEmployeeNumber.Name = "labelEmployeeNumber";
            this.labelEmployeeNumber.Size = new System.Drawing.Size(134, 15);
            this.labelEmployeeNumber.TabIndex = 2;
            this.labelEmployeeNumber.Text = "labelEmployeeNumber";
            // 
            // textEmployeeNumber
            // 
            this.textEmployeeNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeNumber.Location = new System.Drawing.Point(179, 54);
            this.textEmployeeNumber.MaxLength = 30;
            this.textEmployeeNumber.Name = "textEmployeeNumber";
            this.textEmployeeNumber.Size = new System.Drawing.Size(108, 21);
            this.textEmployeeNumber.TabIndex = 3;
            // 
            // labelEmployeeNotes
            // 
            this.labelEmployeeNotes.AutoSize = true;
            this.labelEmployeeNotes.Location = new System.Drawing.Point(482, 60);
            this.labelEmployeeNotes.Name = "labelEmployeeNotes";
            this.labelEmployeeNotes.Size = new System.Drawing.Size(121, 15);
            this.labelEmployeeNotes.TabIndex = 10;
            this.labelEmployeeNotes.Text = "labelEmployeeNotes";
            // 
            // textEmployeeNotes
            // 
            this.textEmployeeNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeNotes.Location = new System.Drawing.Point(628, 57);
            this.textEmployeeNotes.MaxLength = 30;
            this.textEmployeeNotes.Multiline = true;
            this.textEmployeeNotes.Name = "textEmployeeNotes";
            this.textEmployeeNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textEmployeeNotes.Size = new System.Drawing.Size(422, 59);
            this.textEmployeeNotes.TabIndex = 11;
            // 
            // textEmployeeJobTitle
            // 
            this.textEmployeeJobTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeJobTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeJobTitle.Location = new System.Drawing.Point(628, 30);
            this.textEmployeeJobTitle.MaxLength = 30;
            this.textEmployeeJobTitle.Name = "textEmployeeJobTitle";
            this.textEmployeeJobTitle.Size = new System.Drawing.Size(253, 21);
            this.textEmployeeJobTitle.TabIndex = 9;
            // 
            // labelPassed
            // 
            this.labelPassed.AutoSize = true;
            this.labelPassed.Location = new System.Drawing.Point(31, 30);
            this.labelPassed.Name = "labelPassed";
            this.labelPassed.Size = new System.Drawing.Size(75, 15);
            this.labelPassed.TabIndex = 0;
            this.labelPassed.Text = "labelPassed";
            // 
            // checkPassed
            // 
            this.checkPassed.AutoSize = true;
            this.checkPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkPassed.Location = new System.Drawing.Point(179, 28);
            this.checkPassed.Name = "checkPassed";
            this.checkPassed.Size = new System.Drawing.Size(46, 19);
            this.checkPassed.TabIndex = 1;
            this.checkPassed.Text = "Yes";
            // 
            // labelEmployeeJobTitle
            // 
            this.labelEmployeeJobTitle.AutoSize = true;
            this.labelEmployeeJobTitle.Location = new System.Drawing.Point(482, 33);
            this.labelEmployeeJobTitle.Name = "labelEmployeeJobTitle";
            this.labelEmployeeJobTitle.Size = new System.Drawing.Size(77, 15);
            this.labelEmployeeJobTitle.TabIndex = 8;
            this.labelEmployeeJobTitle.Text = "labelJobTitle";
            // 
            // labelEmployeeName
            // 
            this.labelEmployeeName.AutoSize = true;
            this.labelEmployeeName.Location = new System.Drawing.Point(31, 89);
            this.labelEmployeeName.Name = "labelEmployeeName";
            this.labelEmployeeName.Size = new System.Drawing.Size(123, 15);
            this.labelEmployeeName.TabIndex = 4;
            this.labelEmployeeName.Text = "labelEmployeeName";
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new System.Drawing.Point(327, 86);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(147, 21);
            this.textLastName.TabIndex = 7;
            // 
            // textFirstName
            // 
            this.textFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new System.Drawing.Point(179, 86);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(108, 21);
            this.textFirstName.TabIndex = 5;
            // 
            // TrainingHistoryEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.groupEmployeeInfo);
            this.Controls.Add(this.groupTrainerInfo);
            this.Controls.Add(this.groupTrainingClassInfo);
            this.Name = "TrainingHistoryEditControl";
            this.Size = new System.Drawing.Size(1128, 599);
            this.Controls.SetChildIndex(this.groupTrainingClassInfo, 0);
            this.Controls.SetChildIndex(this.groupTrainerInfo, 0);
            this.Controls.SetChildIndex(this.groupEmployeeInfo, 0);
            this.groupTrainerInfo.ResumeLayout(false);
            this.groupTrainerInfo.PerformLayout();
            this.groupTrainingClassInfo.ResumeLayout(false);
            this.groupTrainingClassInfo.PerformLayout();
            this.groupEmployeeInfo.ResumeLayout(false);
            this.groupEmployeeInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
