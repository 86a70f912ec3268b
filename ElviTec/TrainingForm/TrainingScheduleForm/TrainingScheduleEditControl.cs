/*
 * Edits one training schedule row on a tabbed screen driven by events that the StandardEditControl
 * base raises. InitializeControls sets the labels and builds the participant and PDF child grids.
 * BindControls ties most fields to FormData.DataRowBind, and EditControlDisplayed sets which
 * controls are enabled and fills the unbound date and time boxes from FormData.CurrentRow. A tab
 * change first makes both grids save their current row, then reloads the grid on the new tab for
 * FormData.PrimaryKey. Before the class row saves, both grids save, and the location code and the
 * joined date-times are written into the row by hand.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Controls;
using ElviTec.Core.Standard;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Shared.SQLCommands.MasterTables;
namespace ElviTec.TrainingForm.TrainingScheduleForm
{
   /// <summary>
   /// Edit screen for one training schedule row, with participant and PDF grids on separate tabs.
   /// </summary>
   internal sealed class TrainingScheduleEditControl : StandardEditControl
   {
      /// <summary>
      /// Created in InitializeControls rather than the designer, so it is null until that event has
      /// run.
      /// </summary>
      private ElviTec.TrainingForm.TrainingScheduleForm.TrainingSchedulePDF.TrainingSchedulePDFControl PDFControl;
      private ElviTec.TrainingForm.TrainingScheduleForm.TrainingEmployee.TrainingEmployeeControl EmployeeControl;
      /// <summary>
      /// Used to look up an employee. It is created in the bind handler and holds that bind's
      /// connection.
      /// </summary>
      private EmployeeTableCommands employeeTableCommands;
      private ElviTec.Core.Controls.NumberStandard numberTrainingScheduleID;
      private ElviTec.Core.Controls.ListBoxStandard listLocationCode;
      private ElviTec.Core.Controls.TextBoxCtrl textLocationDescription;
      private System.Windows.Forms.Label labelTrainingScheduleID;
      private System.Windows.Forms.Label labelStartDateTime;
      private System.Windows.Forms.Label labelLocationCode;
      private System.Windows.Forms.Label labelClassStatus;
      private System.Windows.Forms.TabControl tabTrainingClass;
      private System.Windows.Forms.TabPage tabClassInformation;
      private System.Windows.Forms.TabPage tabPDF_Files;
      private System.Windows.Forms.Label labelLocationDescription;
      private System.Windows.Forms.TabPage tabTrainingEmployee;
      private System.Windows.Forms.GroupBox groupTrainingClassInfo;
      private ElviTec.Core.Controls.ListBoxStandard listTrainingClassCode;
      private System.Windows.Forms.Label labelTrainingClassCode;
      private System.Windows.Forms.Label labelNotes;
      private ElviTec.Core.Controls.TextBoxCtrl textNotes;
      private System.Windows.Forms.Label labelCellPhone;
      private System.Windows.Forms.Label labelWorkPhone;
      private ElviTec.Core.Controls.PhoneNumber phoneLeaderWork;
      private ElviTec.Core.Controls.PhoneNumber phoneLeaderCell;
      private ElviTec.Core.Controls.ListBoxStandard listEmployeeCode;
      private System.Windows.Forms.Label labelEmployeeCode;
      private ElviTec.Core.Controls.TextBoxCtrl textLeaderFirstName;
      private ElviTec.Core.Controls.TextBoxCtrl textLeaderLastName;
      private System.Windows.Forms.Label labelTrainerName;
      private System.Windows.Forms.Label labelJobTitle;
      private System.Windows.Forms.GroupBox groupTrainerInfo;
      private System.Windows.Forms.Label labelEndDateTime;
      private System.Windows.Forms.Label labelTrainerIsEmployee;
      private ElviTec.Core.Controls.CheckBoxCtrl checkTrainerIsEmployee;
      private ElviTec.Core.Controls.TextBoxCtrl textLeaderTitle;
      private ElviTec.Core.Controls.TimeStandard timeEndTime;
      private ElviTec.Core.Controls.DateStandard dateEndDate;
      private ElviTec.Core.Controls.TimeStandard timeStartTime;
      private ElviTec.Core.Controls.DateStandard dateStartDate;
      private ElviTec.Core.Controls.ComboBoxCtrl comboClassStatus;
      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// The base class raises these events, so the handlers are attached before it can do so.
      /// </summary>
      public TrainingScheduleEditControl()
      : base()
      {
         // This must come first, because the lines below attach handlers to tabTrainingClass and
         // listEmployeeCode, which stay null until InitializeComponent creates them.
         InitializeComponent();
         HelpTopic = "Training Class Schedule Form";
         BeforeSaveRecordEvent += TrainingScheduleEditControl_BeforeSaveRecordEvent;
         BindControlsEvent += TrainingScheduleEditControl_BindControlsEvent;
         SetFocusToFirstControl += TrainingScheduleEditControl_SetFocusToFirstControl;
         EditControlDisplayedEvent += TrainingScheduleEditControl_EditControlDisplayedEvent;
         InitializeControls += TrainingScheduleEditControl_InitializeControls;
         SizeChanged += TrainingScheduleEditControl_SizeChanged;
         tabTrainingClass.SelectedIndexChanged += tabTrainingClass_SelectedIndexChanged;
         tabTrainingClass.Selecting += tabTrainingClass_Selecting;
         listEmployeeCode.SelectedCodeChanged += listEmployeeCode_SelectedCodeChanged;
         SelectFirstTabEvent += TrainingScheduleEditControl_SelectFirstTabEvent;
      }

      /// <summary>
      /// Copies the chosen employee's first and last name, job title code, cell phone and work
      /// phone into the trainer fields. The title box receives the job title code as it is stored.
      /// </summary>
      private void listEmployeeCode_SelectedCodeChanged(object sender, EventArgs e)
      {
         // Controls are disabled when the form is not editable, so selection changes raised while
         // loading a read-only record do not overwrite the stored trainer details. The lookup
         // object is created in the bind handler, which must run before this can fire.
         if (listEmployeeCode.Enabled == true)
         {
            // The employee's values replace whatever was typed into the trainer fields. The
            // "trainer is employee" box is not consulted.
            employeeTableCommands.GetEmployeeTable(listEmployeeCode.PrimaryKey);
            // These lines set only the controls. Because the bindings use OnValidation, the row
            // picks up the new values when each control next validates.
            textLeaderFirstName.Text = employeeTableCommands.FirstName;
            textLeaderLastName.Text = employeeTableCommands.LastName;
            textLeaderTitle.Text = employeeTableCommands.JobTitleCode;
            phoneLeaderCell.Text = employeeTableCommands.CellPhone;
            phoneLeaderWork.Text = employeeTableCommands.WorkPhone;
         }        
      }
      /// <summary>
      /// This runs after tabTrainingClass_Selecting has accepted the change, so the grid being left
      /// has already saved. Each branch reloads and focuses only the page now shown.
      /// </summary>
      private void tabTrainingClass_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Moving focus to the tab strip makes the control being left validate. With OnValidation
         // bindings, that is what pushes its last edit into the row before anything is saved.
         tabTrainingClass.Focus();
         if (tabTrainingClass.SelectedTab == tabClassInformation)
         {
            listLocationCode.Focus();
            return;
         }
         if (tabTrainingClass.SelectedTab == tabPDF_Files)
         {
            // The child lists are loaded by FormData.PrimaryKey, so a record still being added is
            // saved first to give them a key.
            if (FormData.AddingRecord == true)
            {
               FormData.SaveWorkToDate();
            }
            // The mode is copied on every visit because the parent can move between view and edit
            // after the child was created.
            PDFControl.FormControlMode = FormData.FormControlMode;
            // FillTable is called on every visit with the current key, not once at creation, so
            // the grid follows whichever schedule row is current.
            PDFControl.FillTable(FormData.PrimaryKey);
            PDFControl.Focus();
            return;
         }
         // This mirrors the PDF branch for the participant grid: it saves a new record first,
         // copies the mode, fills by key and then focuses.
         if (tabTrainingClass.SelectedTab == tabTrainingEmployee)
         {
            if (FormData.AddingRecord == true)
            {
               FormData.SaveWorkToDate();
            }
            EmployeeControl.FormControlMode = FormData.FormControlMode;
            EmployeeControl.FillTable(FormData.PrimaryKey);
            EmployeeControl.Focus();
            return;
         }
      }
      /// <summary>
      /// Raised before the tab changes. Whichever tab is being left, both child grids must save
      /// their current row, or the switch is cancelled and the user stays put.
      /// </summary>
      private void tabTrainingClass_Selecting(object sender,
          System.Windows.Forms.TabControlCancelEventArgs e)
      {
         // Focus moves before validation so that the control with focus validates and writes its
         // pending edit into the row.
         tabTrainingClass.Focus();
         // The || stops early, so PDFControl.SaveCurrentInfo is not called when ValidateChildren
         // fails. The participant grid is tried only after both of these succeed.
         if (ValidateChildren() == false || PDFControl.SaveCurrentInfo() == false)
         {
            e.Cancel = true;
            return;
         }
         if (EmployeeControl.SaveCurrentInfo() == false)
         {
            e.Cancel = true;
            return;
         }
      }
      /// <summary>
      /// Both handlers forward the child grid's request to SubFormEditing.
      /// </summary>
      private void EnableParentForm(object sender, EventArgs e)
      {
         // The child grids raise these events around their own row editing, so the parent form is
         // switched while a grid row is being edited.
         SubFormEditing(true);
      }
      private void DisableParentForm(object sender, EventArgs e)
      {
         SubFormEditing(false);
      }

      /// <summary>
      /// Pending participant and PDF edits must save before the class row does. If either fails,
      /// the whole save is cancelled. The four date and time controls are not data-bound, so their
      /// values reach the row only here.
      /// </summary>
      private void TrainingScheduleEditControl_BeforeSaveRecordEvent(object sender, CancelEventArgs e)
      {
         // The participant grid saves first. If it fails, the PDF grid is not asked to save and
         // the row is left untouched.
         if (EmployeeControl.SaveCurrentInfo() == false)
         {
            e.Cancel = true;
            return;
         }
         if (PDFControl.SaveCurrentInfo() == false)
         {
            e.Cancel = true;
            return;
         }
         // Only LocationID is bound, so the row's LocationCode column is copied from the list's
         // text at save time.
         FormData.CurrentRow["LocationCode"] = listLocationCode.Text;
         DateTime saveDate;
         // Date and time are joined as text in the current culture's short formats and parsed
         // back, so only the calendar date of DateValue and the hour and minute of TimeValue
         // survive. For example, a time of 09:30:45 is stored as 09:30. A null control value
         // converts to DateTime.MinValue rather than failing.
         saveDate = System.Convert.ToDateTime(System.Convert.ToDateTime(dateStartDate.DateValue).ToShortDateString() + " " + System.Convert.ToDateTime(timeStartTime.TimeValue).ToShortTimeString());
         FormData.CurrentRow["StartDateTime"] = saveDate;
         // The end value is built the same way as the start value and separately from it. A null
         // date and a 14:05 time give 01/01/0001 14:05.
         saveDate = System.Convert.ToDateTime(System.Convert.ToDateTime(dateEndDate.DateValue).ToShortDateString() + " " + System.Convert.ToDateTime(timeEndTime.TimeValue).ToShortTimeString());
         FormData.CurrentRow["EndDateTime"] = saveDate;
      }
      private void TrainingScheduleEditControl_BindControlsEvent(object sender, EventArgs e)
      {
         // Binding needs a row. With no row, nothing is bound and employeeTableCommands stays
         // null.
         if (FormData.DataRowBind != null)
         {
            // A new lookup object is created on each bind, so it always uses the connection that
            // FormData holds at that moment.
            employeeTableCommands = new EmployeeTableCommands();
            employeeTableCommands.PririRixConnection = FormData.PririRixConnection;
            // Each lookup list gets the form's connection and a form number that chooses which
            // table it lists.
            listTrainingClassCode.InitializeControl(FormData.PririRixConnection, FormNumbers.TrainingClassTableForm);
            listLocationCode.InitializeControl(FormData.PririRixConnection, FormNumbers.TrainingLocationTableForm);
            listEmployeeCode.InitializeControl(FormData.PririRixConnection, FormNumbers.EmployeeTableForm); 
            // OnValidation means the row changes only when a control validates, not on each
            // keystroke.
            numberTrainingScheduleID.DataBindings.Add("NumberValue", FormData.DataRowBind, "TrainingScheduleID", true, DataSourceUpdateMode.OnValidation);
            comboClassStatus.DataBindings.Add("SelectedItem", FormData.DataRowBind, "ClassStatus", true, DataSourceUpdateMode.OnValidation);
            listTrainingClassCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "TrainingClassID", true, DataSourceUpdateMode.OnValidation);
            textNotes.DataBindings.Add("Text", FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
            listLocationCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "LocationID", true, DataSourceUpdateMode.OnValidation);
            textLocationDescription.DataBindings.Add("Text", FormData.DataRowBind, "LocationDescription", true, DataSourceUpdateMode.OnValidation);
            checkTrainerIsEmployee.DataBindings.Add("Checked", FormData.DataRowBind, "LeaderIsEmployee", true, DataSourceUpdateMode.OnValidation);
            listEmployeeCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
            textLeaderFirstName.DataBindings.Add("Text", FormData.DataRowBind, "LeaderFirstName", true, DataSourceUpdateMode.OnValidation);
            textLeaderLastName.DataBindings.Add("Text", FormData.DataRowBind, "LeaderLastName", true, DataSourceUpdateMode.OnValidation);
            textLeaderTitle.DataBindings.Add("Text", FormData.DataRowBind, "LeaderTitle", true, DataSourceUpdateMode.OnValidation);
            phoneLeaderWork.DataBindings.Add("Text", FormData.DataRowBind, "LeaderPhone", true, DataSourceUpdateMode.OnValidation);
            phoneLeaderCell.DataBindings.Add("Text", FormData.DataRowBind, "LeaderCell", true, DataSourceUpdateMode.OnValidation);
         }
      }

      /// <summary>
      /// EnableControls comes from the base class. It drives every editable field, so view mode
      /// shows the record read-only.
      /// </summary>
      private void TrainingScheduleEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
      {
         // The ID is never editable, whatever the form mode.
         bool enableControls = EnableControls;
         numberTrainingScheduleID.Enabled = false;
         comboClassStatus.Enabled = enableControls;
         listTrainingClassCode.Enabled = enableControls;
         dateStartDate.Enabled = enableControls;
         dateEndDate.Enabled = enableControls;
         timeEndTime.Enabled = enableControls;
         timeStartTime.Enabled = enableControls;
         textNotes.Enabled = enableControls;
         listLocationCode.Enabled = enableControls;
         textLocationDescription.Enabled = enableControls;
         checkTrainerIsEmployee.Enabled = enableControls;
         listEmployeeCode.Enabled = enableControls;
         textLeaderFirstName.Enabled = enableControls;
         textLeaderLastName.Enabled = enableControls;
         textLeaderTitle.Enabled = enableControls;
         phoneLeaderCell.Enabled = enableControls;
         phoneLeaderWork.Enabled = enableControls;
         // Date and time are filled from the row by hand, matching the manual write in the save
         // handler. A DBNull in either column makes Convert.ToDateTime throw, so both columns must
         // hold a value.
         dateStartDate.Text = System.Convert.ToDateTime(FormData.CurrentRow["StartDateTime"]).ToShortDateString();
         timeStartTime.Text = System.Convert.ToDateTime(FormData.CurrentRow["StartDateTime"]).ToShortTimeString();
         dateEndDate.Text = System.Convert.ToDateTime(FormData.CurrentRow["EndDateTime"]).ToShortDateString();
         timeEndTime.Text = System.Convert.ToDateTime(FormData.CurrentRow["EndDateTime"]).ToShortTimeString();
      }
      /// <summary>
      /// This runs once per control instance. It replaces the designer's placeholder texts with the
      /// shared FormLabels, TabLabels and GroupLabels resources, then builds the child grids.
      /// </summary>
      private void TrainingScheduleEditControl_InitializeControls(object sender, EventArgs e)
      {
         // Items are added in order, so index 0 makes Open the default status.
         comboClassStatus.Items.Add(Filters.Open);
         comboClassStatus.Items.Add(Filters.Full);
         // Setting the index selects Open for a new record. Once binding runs, the row's
         // ClassStatus value decides the selection.
         comboClassStatus.SelectedIndex = 0;
         labelTrainingScheduleID.Text = FormLabels.TrainingScheduleID;
         labelClassStatus.Text = FormLabels.Status;
         tabClassInformation.Text = TabLabels.ClassInformaiton;
         groupTrainingClassInfo.Text = GroupLabels.TrainingClassInfo;
         labelTrainingClassCode.Text = FormLabels.TrainingClassCode;
         labelStartDateTime.Text = FormLabels.StartDate;
         labelEndDateTime.Text = FormLabels.EndDate;
         labelNotes.Text = FormLabels.Notes;
         labelLocationCode.Text = FormLabels.LocationCode;
         labelLocationDescription.Text = FormLabels.LocationDescription;
         groupTrainerInfo.Text = GroupLabels.TrainerInfo;
         labelTrainerIsEmployee.Text = FormLabels.TrainerIsEmployee;
         labelEmployeeCode.Text = FormLabels.EmployeeCode;
         labelTrainerName.Text = FormLabels.TrainerName;
         labelJobTitle.Text = FormLabels.JobTitle;
         labelWorkPhone.Text = FormLabels.WorkPhone;
         labelCellPhone.Text = FormLabels.CellPhone;
         // Overrides the designer limit of 30 characters for notes.
         textNotes.MaxLength = 99999;
         textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         textLocationDescription.MaxLength = 90;
         textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         tabPDF_Files.Text = TabLabels.PDFFiles;
         this.numberTrainingScheduleID.NumberType = ElviTec.Core.Controls.NumberTypes.LongNumber;
         textLocationDescription.MaxLength = 999999;
         textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         tabPDF_Files.Text = TabLabels.PDFFiles;
         // The child grids are built here rather than in the designer because they need the form's
         // connection and mode.
         PDFControl = new ElviTec.TrainingForm.TrainingScheduleForm.TrainingSchedulePDF.TrainingSchedulePDFControl();
         tabPDF_Files.Controls.Add(PDFControl);
         PDFControl.Dock = DockStyle.Fill;
         // The grid receives the connection and the mode current at creation. Later mode changes
         // reach it through the tab handler.
         PDFControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
         // The child raises these around its own editing so the parent form can be switched
         // through SubFormEditing.
         PDFControl.EnableParentForm += EnableParentForm;
         PDFControl.DisableParentForm += DisableParentForm;      
         tabTrainingEmployee.Text = TabLabels.ClassParticipants;
         // The participant grid is set up the same way as the PDF grid and shares the same parent
         // enable and disable handlers.
         EmployeeControl = new ElviTec.TrainingForm.TrainingScheduleForm.TrainingEmployee.TrainingEmployeeControl();
         tabTrainingEmployee.Controls.Add(EmployeeControl);
         EmployeeControl.Dock = DockStyle.Fill;
         EmployeeControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode );
         EmployeeControl.EnableParentForm += EnableParentForm;
         EmployeeControl.DisableParentForm += DisableParentForm;
      }
      private void TrainingScheduleEditControl_SelectFirstTabEvent(object sender, EventArgs e)
      {
         // A programmatic change passes through the same Selecting and SelectedIndexChanged
         // handlers as a click. If index 0 is already selected, the value does not change and no
         // change event follows.
         tabTrainingClass.SelectedIndex = 0;
      }
      private void TrainingScheduleEditControl_SetFocusToFirstControl(object sender, EventArgs e)
      {
         // Focus goes to the class code, the first field in the class information group.
         listTrainingClassCode.Focus();
      }
      /// <summary>
      /// Fixed margins keep the layout in step with the control. At the designer size of 1212 by
      /// 580, the tab is 1172 by 440, both groups are 1132 wide, and the notes and location boxes
      /// are 432 wide.
      /// </summary>
      private void TrainingScheduleEditControl_SizeChanged(object sender, EventArgs e)
      {
         int controlWidth = this.Width;
         int controlHeight = this.Height;
         // Only sizes change here, and locations stay fixed, so the left and top edges remain
         // where the designer placed them.
         tabTrainingClass.Width = controlWidth - 40;
         tabTrainingClass.Height = controlHeight - 140;
         groupTrainerInfo.Width = controlWidth - 80;
         groupTrainingClassInfo.Width = controlWidth - 80;
         // The 780 pixels subtracted cover the space to the left of the box plus the right margin.
         // At a width of 1500, each box is 720 wide, the groups are 1420 and the tab is 1460.
         textNotes.Width = controlWidth - 780;
         textLocationDescription.Width = controlWidth - 780;
      }
      protected override void Dispose(bool disposing)
      {
         // components is the designer container. Child controls such as the two grids belong to
         // Controls and are disposed by the base call.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Builds the fixed layout at 1212 by 580. Texts such as labelNotes are placeholders that
      /// InitializeControls replaces. The last SetChildIndex call in this method brings
      /// comboClassStatus to the front of the control's children.
      /// </summary>
      private void InitializeComponent()
      {
         this.numberTrainingScheduleID = new ElviTec.Core.Controls.NumberStandard();
         this.listLocationCode = new ElviTec.Core.Controls.ListBoxStandard();
         this.textLocationDescription = new ElviTec.Core.Controls.TextBoxCtrl();
         this.labelTrainingScheduleID = new System.Windows.Forms.Label();
         this.labelStartDateTime = new System.Windows.Forms.Label();
         this.labelLocationCode = new System.Windows.Forms.Label();
         this.labelClassStatus = new System.Windows.Forms.Label();
         this.tabTrainingClass = new System.Windows.Forms.TabControl();
         this.tabClassInformation = new System.Windows.Forms.TabPage();
         this.groupTrainerInfo = new System.Windows.Forms.GroupBox();
         this.textLeaderTitle = new ElviTec.Core.Controls.TextBoxCtrl();
         this.labelTrainerIsEmployee = new System.Windows.Forms.Label();
         this.checkTrainerIsEmployee = new ElviTec.Core.Controls.CheckBoxCtrl();
         this.labelEmployeeCode = new System.Windows.Forms.Label();
         this.labelJobTitle = new System.Windows.Forms.Label();
         this.labelTrainerName = new System.Windows.Forms.Label();
         this.textLeaderLastName = new ElviTec.Core.Controls.TextBoxCtrl();
         this.labelCellPhone = new System.Windows.Forms.Label();
         this.textLeaderFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
         this.labelWorkPhone = new System.Windows.Forms.Label();
         this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
         this.phoneLeaderWork = new ElviTec.Core.Controls.PhoneNumber();
         this.phoneLeaderCell = new ElviTec.Core.Controls.PhoneNumber();
         this.groupTrainingClassInfo = new System.Windows.Forms.GroupBox();
         this.timeEndTime = new ElviTec.Core.Controls.TimeStandard();
         this.labelLocationDescription = new System.Windows.Forms.Label();
         this.dateEndDate = new ElviTec.Core.Controls.DateStandard();
         this.timeStartTime = new ElviTec.Core.Controls.TimeStandard();
         this.dateStartDate = new ElviTec.Core.Controls.DateStandard();
         this.labelEndDateTime = new System.Windows.Forms.Label();
         this.listTrainingClassCode = new ElviTec.Core.Controls.ListBoxStandard();
         this.labelTrainingClassCode = new System.Windows.Forms.Label();
         this.labelNotes = new System.Windows.Forms.Label();
         this.textNotes = new ElviTec.Core.Controls.TextBoxCtrl();
         this.tabTrainingEmployee = new System.Windows.Forms.TabPage();
         this.tabPDF_Files = new System.Windows.Forms.TabPage();
         this.comboClassStatus = new ElviTec.Core.Controls.ComboBoxCtrl();
         this.tabTrainingClass.SuspendLayout();
         this.tabClassInformation.SuspendLayout();
         this.groupTrainerInfo.SuspendLayout();
         this.groupTrainingClassInfo.SuspendLayout();
         this.SuspendLayout();
         // 
         // numberTrainingScheduleID
         // 
         this.numberTrainingScheduleID.DecimalPlaces = 0;
         this.numberTrainingScheduleID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
         this.numberTrainingScheduleID.ForeColor = System.Drawing.Color.Black;
         this.numberTrainingScheduleID.Location = new System.Drawing.Point(270, 81);
         this.numberTrainingScheduleID.MaximumSize = new System.Drawing.Size(80, 21);
         this.numberTrainingScheduleID.MaxLength = 9;
         this.numberTrainingScheduleID.MaxValue = 999999999;
         this.numberTrainingScheduleID.MinimumSize = new System.Drawing.Size(80, 21);
         this.numberTrainingScheduleID.MinValue = -999999999;
         this.numberTrainingScheduleID.Name = "numberTrainingScheduleID";
         this.numberTrainingScheduleID.NumberType = ElviTec.Core.Controls.NumberTypes.LongNumber;
         this.numberTrainingScheduleID.NumberValue = 0;
         this.numberTrainingScheduleID.Precision = 0;
         this.numberTrainingScheduleID.Size = new System.Drawing.Size(80, 22);
         this.numberTrainingScheduleID.TabIndex = 2;
         this.numberTrainingScheduleID.Text = "0";
         this.numberTrainingScheduleID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // listLocationCode
         // 
         this.listLocationCode.AllowNullValue = false;
         this.listLocationCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
         this.listLocationCode.BackColor = System.Drawing.Color.Transparent;
         this.listLocationCode.CanAddRecord = true;
         this.listLocationCode.DefaultFilter = "NO FILTER";
         this.listLocationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.listLocationCode.HasShortCutKey = true;
         this.listLocationCode.HasUnknownCode = true;
         this.listLocationCode.IsNumericField = false;
         this.listLocationCode.Location = new System.Drawing.Point(168, 121);
         this.listLocationCode.Margin = new System.Windows.Forms.Padding(10);
         this.listLocationCode.MaximumLength = 32767;
         this.listLocationCode.MaximumSize = new System.Drawing.Size(285, 22);
         this.listLocationCode.MinimumSize = new System.Drawing.Size(285, 22);
         this.listLocationCode.Name = "listLocationCode";
         this.listLocationCode.PrimaryKey = ((int)(0));
         this.listLocationCode.RequireKey = true;
         this.listLocationCode.Size = new System.Drawing.Size(285, 22);
         this.listLocationCode.TabIndex = 9;
         // 
         // textLocationDescription
         // 
         this.textLocationDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textLocationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textLocationDescription.Location = new System.Drawing.Point(678, 121);
         this.textLocationDescription.MaxLength = 30;
         this.textLocationDescription.Multiline = true;
         this.textLocationDescription.Name = "textLocationDescription";
         this.textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.textLocationDescription.Size = new System.Drawing.Size(422, 79);
         this.textLocationDescription.TabIndex = 13;
         // 
         // labelTrainingScheduleID
         // 
         this.labelTrainingScheduleID.AutoSize = true;
         this.labelTrainingScheduleID.Location = new System.Drawing.Point(121, 84);
         this.labelTrainingScheduleID.Name = "labelTrainingScheduleID";
         this.labelTrainingScheduleID.Size = new System.Drawing.Size(143, 15);
         this.labelTrainingScheduleID.TabIndex = 1;
         this.labelTrainingScheduleID.Text = "labelTrainingScheduleID";
         // 
         // labelStartDateTime
         // 
         this.labelStartDateTime.AutoSize = true;
         this.labelStartDateTime.Location = new System.Drawing.Point(28, 68);
         this.labelStartDateTime.Name = "labelStartDateTime";
         this.labelStartDateTime.Size = new System.Drawing.Size(113, 15);
         this.labelStartDateTime.TabIndex = 2;
         this.labelStartDateTime.Text = "labelStartDateTime";
         // 
         // labelLocationCode
         // 
         this.labelLocationCode.AutoSize = true;
         this.labelLocationCode.Location = new System.Drawing.Point(28, 124);
         this.labelLocationCode.Name = "labelLocationCode";
         this.labelLocationCode.Size = new System.Drawing.Size(110, 15);
         this.labelLocationCode.TabIndex = 8;
         this.labelLocationCode.Text = "labelLocationCode";
         // 
         // labelClassStatus
         // 
         this.labelClassStatus.AutoSize = true;
         this.labelClassStatus.Location = new System.Drawing.Point(647, 84);
         this.labelClassStatus.Name = "labelClassStatus";
         this.labelClassStatus.Size = new System.Drawing.Size(98, 15);
         this.labelClassStatus.TabIndex = 3;
         this.labelClassStatus.Text = "labelClassStatus";
         // 
         // tabTrainingClass
         // 
         this.tabTrainingClass.Controls.Add(this.tabClassInformation);
         this.tabTrainingClass.Controls.Add(this.tabTrainingEmployee);
         this.tabTrainingClass.Controls.Add(this.tabPDF_Files);
         this.tabTrainingClass.Location = new System.Drawing.Point(20, 122);
         this.tabTrainingClass.Name = "tabTrainingClass";
         this.tabTrainingClass.SelectedIndex = 0;
         this.tabTrainingClass.Size = new System.Drawing.Size(1172, 444);
         this.tabTrainingClass.TabIndex = 5;
         // 
         // tabClassInformation
         // 
         this.tabClassInformation.Controls.Add(this.groupTrainerInfo);
         this.tabClassInformation.Controls.Add(this.groupTrainingClassInfo);
         this.tabClassInformation.Location = new System.Drawing.Point(4, 24);
         this.tabClassInformation.Name = "tabClassInformation";
         this.tabClassInformation.Padding = new System.Windows.Forms.Padding(3);
         this.tabClassInformation.Size = new System.Drawing.Size(1164, 416);
         this.tabClassInformation.TabIndex = 0;
         this.tabClassInformation.Text = "tabTrainingClassInfo";
         this.tabClassInformation.UseVisualStyleBackColor = true;
         // 
         // groupTrainerInfo
         // 
         this.groupTrainerInfo.Controls.Add(this.textLeaderTitle);
         this.groupTrainerInfo.Controls.Add(this.labelTrainerIsEmployee);
         this.groupTrainerInfo.Controls.Add(this.checkTrainerIsEmployee);
         this.groupTrainerInfo.Controls.Add(this.labelEmployeeCode);
         this.groupTrainerInfo.Controls.Add(this.labelJobTitle);
         this.groupTrainerInfo.Controls.Add(this.labelTrainerName);
         this.groupTrainerInfo.Controls.Add(this.textLeaderLastName);
         this.groupTrainerInfo.Controls.Add(this.labelCellPhone);
         this.groupTrainerInfo.Controls.Add(this.textLeaderFirstName);
         this.groupTrainerInfo.Controls.Add(this.labelWorkPhone);
         this.groupTrainerInfo.Controls.Add(this.listEmployeeCode);
         this.groupTrainerInfo.Controls.Add(this.phoneLeaderWork);
         this.groupTrainerInfo.Controls.Add(this.phoneLeaderCell);
         this.groupTrainerInfo.Location = new System.Drawing.Point(16, 267);
         this.groupTrainerInfo.Name = "groupTrainerInfo";
         this.groupTrainerInfo.Size = new System.Drawing.Size(1124, 132);
         this.groupTrainerInfo.TabIndex = 1;
         this.groupTrainerInfo.TabStop = false;
         this.groupTrainerInfo.Text = "groupTrainerInfo.";
         // 
         // textLeaderTitle
         // 
         this.textLeaderTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textLeaderTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textLeaderTitle.Location = new System.Drawing.Point(681, 27);
         this.textLeaderTitle.MaxLength = 30;
         this.textLeaderTitle.Name = "textLeaderTitle";
         this.textLeaderTitle.Size = new System.Drawing.Size(277, 21);
         this.textLeaderTitle.TabIndex = 8;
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
         this.checkTrainerIsEmployee.Location = new System.Drawing.Point(171, 28);
         this.checkTrainerIsEmployee.Name = "checkTrainerIsEmployee";
         this.checkTrainerIsEmployee.Size = new System.Drawing.Size(46, 19);
         this.checkTrainerIsEmployee.TabIndex = 1;
         this.checkTrainerIsEmployee.Text = "Yes";
         // 
         // labelEmployeeCode
         // 
         this.labelEmployeeCode.AutoSize = true;
         this.labelEmployeeCode.Location = new System.Drawing.Point(31, 60);
         this.labelEmployeeCode.Name = "labelEmployeeCode";
         this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
         this.labelEmployeeCode.TabIndex = 2;
         this.labelEmployeeCode.Text = "labelEmployeeCode";
         // 
         // labelJobTitle
         // 
         this.labelJobTitle.AutoSize = true;
         this.labelJobTitle.Location = new System.Drawing.Point(530, 30);
         this.labelJobTitle.Name = "labelJobTitle";
         this.labelJobTitle.Size = new System.Drawing.Size(77, 15);
         this.labelJobTitle.TabIndex = 7;
         this.labelJobTitle.Text = "labelJobTitle";
         // 
         // labelTrainerName
         // 
         this.labelTrainerName.AutoSize = true;
         this.labelTrainerName.Location = new System.Drawing.Point(31, 89);
         this.labelTrainerName.Name = "labelTrainerName";
         this.labelTrainerName.Size = new System.Drawing.Size(107, 15);
         this.labelTrainerName.TabIndex = 4;
         this.labelTrainerName.Text = "labelTrainerName";
         // 
         // textLeaderLastName
         // 
         this.textLeaderLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textLeaderLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textLeaderLastName.Location = new System.Drawing.Point(285, 86);
         this.textLeaderLastName.MaxLength = 30;
         this.textLeaderLastName.Name = "textLeaderLastName";
         this.textLeaderLastName.Size = new System.Drawing.Size(147, 21);
         this.textLeaderLastName.TabIndex = 6;
         // 
         // labelCellPhone
         // 
         this.labelCellPhone.AutoSize = true;
         this.labelCellPhone.Location = new System.Drawing.Point(530, 88);
         this.labelCellPhone.Name = "labelCellPhone";
         this.labelCellPhone.Size = new System.Drawing.Size(91, 15);
         this.labelCellPhone.TabIndex = 11;
         this.labelCellPhone.Text = "labelCellPhone";
         // 
         // textLeaderFirstName
         // 
         this.textLeaderFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textLeaderFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textLeaderFirstName.Location = new System.Drawing.Point(171, 86);
         this.textLeaderFirstName.MaxLength = 30;
         this.textLeaderFirstName.Name = "textLeaderFirstName";
         this.textLeaderFirstName.Size = new System.Drawing.Size(108, 21);
         this.textLeaderFirstName.TabIndex = 5;
         // 
         // labelWorkPhone
         // 
         this.labelWorkPhone.AutoSize = true;
         this.labelWorkPhone.Location = new System.Drawing.Point(530, 59);
         this.labelWorkPhone.Name = "labelWorkPhone";
         this.labelWorkPhone.Size = new System.Drawing.Size(98, 15);
         this.labelWorkPhone.TabIndex = 9;
         this.labelWorkPhone.Text = "labelWorkPhone";
         // 
         // listEmployeeCode
         // 
         this.listEmployeeCode.AllowNullValue = false;
         this.listEmployeeCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
         this.listEmployeeCode.BackColor = System.Drawing.Color.Transparent;
         this.listEmployeeCode.CanAddRecord = true;
         this.listEmployeeCode.DefaultFilter = "NO FILTER";
         this.listEmployeeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.listEmployeeCode.HasShortCutKey = true;
         this.listEmployeeCode.HasUnknownCode = true;
         this.listEmployeeCode.IsNumericField = false;
         this.listEmployeeCode.Location = new System.Drawing.Point(171, 56);
         this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
         this.listEmployeeCode.MaximumLength = 32767;
         this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
         this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
         this.listEmployeeCode.Name = "listEmployeeCode";
         this.listEmployeeCode.PrimaryKey = ((int)(0));
         this.listEmployeeCode.RequireKey = true;
         this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
         this.listEmployeeCode.TabIndex = 3;
         // 
         // phoneLeaderWork
         // 
         this.phoneLeaderWork.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.phoneLeaderWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.phoneLeaderWork.Location = new System.Drawing.Point(681, 56);
         this.phoneLeaderWork.MaxLength = 15;
         this.phoneLeaderWork.Name = "phoneLeaderWork";
         this.phoneLeaderWork.Size = new System.Drawing.Size(105, 21);
         this.phoneLeaderWork.TabIndex = 10;
         // 
         // phoneLeaderCell
         // 
         this.phoneLeaderCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.phoneLeaderCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.phoneLeaderCell.Location = new System.Drawing.Point(681, 85);
         this.phoneLeaderCell.MaxLength = 15;
         this.phoneLeaderCell.Name = "phoneLeaderCell";
         this.phoneLeaderCell.Size = new System.Drawing.Size(105, 21);
         this.phoneLeaderCell.TabIndex = 12;
         // 
         // groupTrainingClassInfo
         // 
         this.groupTrainingClassInfo.Controls.Add(this.listLocationCode);
         this.groupTrainingClassInfo.Controls.Add(this.labelLocationCode);
         this.groupTrainingClassInfo.Controls.Add(this.timeEndTime);
         this.groupTrainingClassInfo.Controls.Add(this.labelLocationDescription);
         this.groupTrainingClassInfo.Controls.Add(this.dateEndDate);
         this.groupTrainingClassInfo.Controls.Add(this.textLocationDescription);
         this.groupTrainingClassInfo.Controls.Add(this.timeStartTime);
         this.groupTrainingClassInfo.Controls.Add(this.dateStartDate);
         this.groupTrainingClassInfo.Controls.Add(this.labelEndDateTime);
         this.groupTrainingClassInfo.Controls.Add(this.listTrainingClassCode);
         this.groupTrainingClassInfo.Controls.Add(this.labelTrainingClassCode);
         this.groupTrainingClassInfo.Controls.Add(this.labelNotes);
         this.groupTrainingClassInfo.Controls.Add(this.labelStartDateTime);
         this.groupTrainingClassInfo.Controls.Add(this.textNotes);
         this.groupTrainingClassInfo.Location = new System.Drawing.Point(16, 23);
         this.groupTrainingClassInfo.Name = "groupTrainingClassInfo";
         this.groupTrainingClassInfo.Size = new System.Drawing.Size(1124, 221);
         this.groupTrainingClassInfo.TabIndex = 0;
         this.groupTrainingClassInfo.TabStop = false;
         this.groupTrainingClassInfo.Text = "groupTrainingClassInfo";
         // 
         // timeEndTime
         // 
         this.timeEndTime.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.timeEndTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.timeEndTime.Location = new System.Drawing.Point(267, 92);
         this.timeEndTime.Name = "timeEndTime";
         this.timeEndTime.Size = new System.Drawing.Size(60, 21);
         this.timeEndTime.TabIndex = 7;
         this.timeEndTime.TimeValue = null;
         // 
         // labelLocationDescription
         // 
         this.labelLocationDescription.AutoSize = true;
         this.labelLocationDescription.Location = new System.Drawing.Point(527, 124);
         this.labelLocationDescription.Name = "labelLocationDescription";
         this.labelLocationDescription.Size = new System.Drawing.Size(143, 15);
         this.labelLocationDescription.TabIndex = 12;
         this.labelLocationDescription.Text = "labelLocationDescription";
         // 
         // dateEndDate
         // 
         this.dateEndDate.DateValue = null;
         this.dateEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.dateEndDate.Location = new System.Drawing.Point(168, 92);
         this.dateEndDate.MaximumSize = new System.Drawing.Size(80, 21);
         this.dateEndDate.MinimumSize = new System.Drawing.Size(80, 21);
         this.dateEndDate.Name = "dateEndDate";
         this.dateEndDate.Size = new System.Drawing.Size(80, 21);
         this.dateEndDate.TabIndex = 6;
         // 
         // timeStartTime
         // 
         this.timeStartTime.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.timeStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.timeStartTime.Location = new System.Drawing.Point(267, 65);
         this.timeStartTime.Name = "timeStartTime";
         this.timeStartTime.Size = new System.Drawing.Size(60, 21);
         this.timeStartTime.TabIndex = 4;
         this.timeStartTime.TimeValue = null;
         // 
         // dateStartDate
         // 
         this.dateStartDate.DateValue = null;
         this.dateStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.dateStartDate.Location = new System.Drawing.Point(168, 65);
         this.dateStartDate.MaximumSize = new System.Drawing.Size(80, 21);
         this.dateStartDate.MinimumSize = new System.Drawing.Size(80, 21);
         this.dateStartDate.Name = "dateStartDate";
         this.dateStartDate.Size = new System.Drawing.Size(80, 21);
         this.dateStartDate.TabIndex = 3;
         // 
         // labelEndDateTime
         // 
         this.labelEndDateTime.AutoSize = true;
         this.labelEndDateTime.Location = new System.Drawing.Point(28, 95);
         this.labelEndDateTime.Name = "labelEndDateTime";
         this.labelEndDateTime.Size = new System.Drawing.Size(110, 15);
         this.labelEndDateTime.TabIndex = 5;
         this.labelEndDateTime.Text = "labelEndDateTime";
         // 
         // listTrainingClassCode
         // 
         this.listTrainingClassCode.AllowNullValue = false;
         this.listTrainingClassCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
         this.listTrainingClassCode.BackColor = System.Drawing.Color.Transparent;
         this.listTrainingClassCode.CanAddRecord = true;
         this.listTrainingClassCode.DefaultFilter = "NO FILTER";
         this.listTrainingClassCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.listTrainingClassCode.HasShortCutKey = true;
         this.listTrainingClassCode.HasUnknownCode = true;
         this.listTrainingClassCode.IsNumericField = false;
         this.listTrainingClassCode.Location = new System.Drawing.Point(168, 34);
         this.listTrainingClassCode.Margin = new System.Windows.Forms.Padding(10);
         this.listTrainingClassCode.MaximumLength = 32767;
         this.listTrainingClassCode.MaximumSize = new System.Drawing.Size(285, 22);
         this.listTrainingClassCode.MinimumSize = new System.Drawing.Size(285, 22);
         this.listTrainingClassCode.Name = "listTrainingClassCode";
         this.listTrainingClassCode.PrimaryKey = ((int)(0));
         this.listTrainingClassCode.RequireKey = true;
         this.listTrainingClassCode.Size = new System.Drawing.Size(285, 22);
         this.listTrainingClassCode.TabIndex = 1;
         // 
         // labelTrainingClassCode
         // 
         this.labelTrainingClassCode.AutoSize = true;
         this.labelTrainingClassCode.Location = new System.Drawing.Point(28, 38);
         this.labelTrainingClassCode.Name = "labelTrainingClassCode";
         this.labelTrainingClassCode.Size = new System.Drawing.Size(138, 15);
         this.labelTrainingClassCode.TabIndex = 0;
         this.labelTrainingClassCode.Text = "labelTrainingClassCode";
         // 
         // labelNotes
         // 
         this.labelNotes.AutoSize = true;
         this.labelNotes.Location = new System.Drawing.Point(527, 37);
         this.labelNotes.Name = "labelNotes";
         this.labelNotes.Size = new System.Drawing.Size(66, 15);
         this.labelNotes.TabIndex = 10;
         this.labelNotes.Text = "labelNotes";
         // 
         // textNotes
         // 
         this.textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
         this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.textNotes.Location = new System.Drawing.Point(678, 34);
         this.textNotes.MaxLength = 30;
         this.textNotes.Multiline = true;
         this.textNotes.Name = "textNotes";
         this.textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.textNotes.Size = new System.Drawing.Size(422, 79);
         this.textNotes.TabIndex = 11;
         // 
         // tabTrainingEmployee
         // 
         this.tabTrainingEmployee.Location = new System.Drawing.Point(4, 24);
         this.tabTrainingEmployee.Name = "tabTrainingEmployee";
         this.tabTrainingEmployee.Size = new System.Drawing.Size(1196, 416);
         this.tabTrainingEmployee.TabIndex = 5;
         this.tabTrainingEmployee.Text = "tabTrainingEmployee";
         this.tabTrainingEmployee.UseVisualStyleBackColor = true;
         // 
         // tabPDF_Files
         // 
         this.tabPDF_Files.Location = new System.Drawing.Point(4, 24);
         this.tabPDF_Files.Name = "tabPDF_Files";
         this.tabPDF_Files.Size = new System.Drawing.Size(1196, 416);
         this.tabPDF_Files.TabIndex = 2;
         this.tabPDF_Files.Text = "tabPDF_Files";
         this.tabPDF_Files.UseVisualStyleBackColor = true;
         // 
         // comboClassStatus
         // 
         this.comboClassStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboClassStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
         this.comboClassStatus.FormattingEnabled = true;
         this.comboClassStatus.Location = new System.Drawing.Point(751, 81);
         this.comboClassStatus.Name = "comboClassStatus";
         this.comboClassStatus.Size = new System.Drawing.Size(121, 23);
         this.comboClassStatus.TabIndex = 4;
         // 
         // TrainingScheduleEditControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.Controls.Add(this.comboClassStatus);
         this.Controls.Add(this.tabTrainingClass);
         this.Controls.Add(this.labelClassStatus);
         this.Controls.Add(this.labelTrainingScheduleID);
         this.Controls.Add(this.numberTrainingScheduleID);
         this.Name = "TrainingScheduleEditControl";
         this.Size = new System.Drawing.Size(1212, 580);
         this.Controls.SetChildIndex(this.numberTrainingScheduleID, 0);
         this.Controls.SetChildIndex(this.labelTrainingScheduleID, 0);
         this.Controls.SetChildIndex(this.labelClassStatus, 0);
         this.Controls.SetChildIndex(this.tabTrainingClass, 0);
         this.Controls.SetChildIndex(this.comboClassStatus, 0);
         this.tabTrainingClass.ResumeLayout(false);
         this.tabClassInformation.ResumeLayout(false);
         this.groupTrainerInfo.ResumeLayout(false);
         this.groupTrainerInfo.PerformLayout();
         this.groupTrainingClassInfo.ResumeLayout(false);
         this.groupTrainingClassInfo.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
