/*
 * Edits one training attendance row by binding its inputs to the form's current row and reacting
 * to events raised by the StandardEditControl base. The bind handler creates the employee commands
 * object on the form's connection and binds every input, including the employee list's PrimaryKey
 * to EmployeeID, with OnValidation updates. A later change of employee code uses that same object
 * to load the employee and overwrite the detail boxes, whose values then reach the row as each box
 * validates. The display handler enables or disables every input together, and before a save the
 * row is linked to its schedule through the form's foreign key.
 */
namespace ElviTec.TrainingForm.TrainingScheduleForm.TrainingEmployee
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Core.Controls;
    using Core.Shared;
    using Core.ResourceFiles;
    using Core.Shared.SQLCommands.MasterTables;
    using Core.Standard.EditControl;
    using Core.DataProvider;
    using Constants = ElviTec.Core.Shared.Constants;

    /// <summary>
    /// Edit screen for one training attendance row. Picking an employee copies that employee's
    /// details into the row, and each save links the row to the parent training schedule.
    /// </summary>
    public class TrainingEmployeeEditControl  : StandardEditControl
    {
        /// <summary>
        /// Created by the bind handler and shared with the selection handler, which calls
        /// GetEmployeeTable on it and then reads the loaded values from its properties; it stays
        /// null until binding runs.
        /// </summary>
        private Core.Shared.SQLCommands.MasterTables.EmployeeTableCommands employeeTableCommands;
        private TextBoxCtrl textNotes;
        private Label labelNotes;
        /// <summary>
        /// Employee lookup list whose PrimaryKey is bound to EmployeeID; the designer sets
        /// RequireKey and disallows a null value.
        /// </summary>
        private ListBoxStandard listEmployeeCode;
        private Label labelEmployeeCode;
        private TextBoxCtrl textFirstName;
        private TextBoxCtrl textLastName;
        private Label labelEmployeeName;
        private Label labelJobTitle;
        private Label labelEmail;
        private TextBoxCtrl textEmail;
        private Label labelCellPhone;
        private Label labelWorkPhone;
        /// <summary>
        /// Both phone boxes accept at most 15 characters and are bound to WorkPhone and CellPhone.
        /// </summary>
        private PhoneNumber phoneWork;
        private PhoneNumber phoneCell;
        private TextBoxCtrl textJobTitleCode;
        private TextBoxCtrl textEmployeeNumber;
        private TextBoxCtrl textMiddleInitial;
        private Label labelEmployeeNumber;
        private Label labelPassed;
        /// <summary>
        /// Bound through Checked, not Text, to the Passed column.
        /// </summary>
        private CheckBoxCtrl checkPassed;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the last subscription attaches to
        /// listEmployeeCode, which stays null until the designer code creates it.
        /// </summary>
        public TrainingEmployeeEditControl  ()
        {
            this.InitializeComponent();
            this.BindControlsEvent += this.TrainingEmployeeEditControl_BindControlsEvent;
            this.BeforeSaveRecordEvent += this.TrainingEmployeeEditControl_BeforeSaveRecordEvent;
            this.EditControlDisplayedEvent += this.TrainingEmployeeEditControl_EditControlDisplayedEvent;
            this.InitializeControls += new System.EventHandler(this.TrainingEmployeeEditControl_InitializeControls);
            this.Resize += this.TrainingEmployeeEditControl_Resize;
            this.SetFocusToFirstControl += this.TrainingEmployeeEditControl_SetFocusToFirstControl;
            // Attaching this handler makes every change of employee code trigger the lookup that
            // refills the detail boxes.
            this.listEmployeeCode.SelectedCodeChanged += this.listEmployeeCode_SelectedCodeChanged;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base Dispose also disposes the child controls added to Controls in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textNotes = new TextBoxCtrl();
            this.labelNotes = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ListBoxStandard();
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.textFirstName = new TextBoxCtrl();
            this.textLastName = new TextBoxCtrl();
            this.labelEmployeeName = new System.Windows.Forms.Label();
            this.labelJobTitle = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new TextBoxCtrl();
            this.labelCellPhone = new System.Windows.Forms.Label();
            this.labelWorkPhone = new System.Windows.Forms.Label();
            this.phoneWork = new PhoneNumber();
            this.phoneCell = new PhoneNumber();
            this.textJobTitleCode = new TextBoxCtrl();
            this.textEmployeeNumber = new TextBoxCtrl();
            this.textMiddleInitial = new TextBoxCtrl();
            this.labelEmployeeNumber = new System.Windows.Forms.Label();
            this.labelPassed = new System.Windows.Forms.Label();
            this.checkPassed = new CheckBoxCtrl();
            this.SuspendLayout();
            // 
            // textNotes
            // 
            this.textNotes.CharacterCasing = CharacterCasing.Upper;
            this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textNotes.Location = new System.Drawing.Point(188, 210);
            this.textNotes.MaxLength = 30;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.Size = new System.Drawing.Size(819, 268);
            this.textNotes.TabIndex = 20;
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Location = new System.Drawing.Point(48, 213);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(66, 15);
            this.labelNotes.TabIndex = 19;
            this.labelNotes.Text = "labelNotes";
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
            this.listEmployeeCode.Location = new System.Drawing.Point(188, 94);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 2;
            // 
            // labelEmployeeCode
            // 
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new System.Drawing.Point(48, 98);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            this.labelEmployeeCode.TabIndex = 1;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
            // 
            // textFirstName
            // 
            this.textFirstName.CharacterCasing = CharacterCasing.Upper;
            this.textFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new System.Drawing.Point(188, 124);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(108, 21);
            this.textFirstName.TabIndex = 4;
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = CharacterCasing.Upper;
            this.textLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new System.Drawing.Point(331, 124);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(127, 21);
            this.textLastName.TabIndex = 6;
            // 
            // labelEmployeeName
            // 
            this.labelEmployeeName.AutoSize = true;
            this.labelEmployeeName.Location = new System.Drawing.Point(48, 127);
            this.labelEmployeeName.Name = "labelEmployeeName";
            this.labelEmployeeName.Size = new System.Drawing.Size(123, 15);
            this.labelEmployeeName.TabIndex = 3;
            this.labelEmployeeName.Text = "labelEmployeeName";
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.AutoSize = true;
            this.labelJobTitle.Location = new System.Drawing.Point(48, 156);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new System.Drawing.Size(77, 15);
            this.labelJobTitle.TabIndex = 7;
            this.labelJobTitle.Text = "labelJobTitle";
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(48, 185);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 15);
            this.labelEmail.TabIndex = 9;
            this.labelEmail.Text = "labelEmail";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = CharacterCasing.Upper;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmail.Location = new System.Drawing.Point(188, 182);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(374, 21);
            this.textEmail.TabIndex = 10;
            // 
            // labelCellPhone
            // 
            this.labelCellPhone.AutoSize = true;
            this.labelCellPhone.Location = new System.Drawing.Point(643, 127);
            this.labelCellPhone.Name = "labelCellPhone";
            this.labelCellPhone.Size = new System.Drawing.Size(91, 15);
            this.labelCellPhone.TabIndex = 13;
            this.labelCellPhone.Text = "labelCellPhone";
            // 
            // labelWorkPhone
            // 
            this.labelWorkPhone.AutoSize = true;
            this.labelWorkPhone.Location = new System.Drawing.Point(643, 98);
            this.labelWorkPhone.Name = "labelWorkPhone";
            this.labelWorkPhone.Size = new System.Drawing.Size(98, 15);
            this.labelWorkPhone.TabIndex = 11;
            this.labelWorkPhone.Text = "labelWorkPhone";
            // 
            // phoneWork
            // 
            this.phoneWork.CharacterCasing = CharacterCasing.Upper;
            this.phoneWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneWork.Location = new System.Drawing.Point(782, 95);
            this.phoneWork.MaxLength = 15;
            this.phoneWork.Name = "phoneWork";
            this.phoneWork.Size = new System.Drawing.Size(105, 21);
            this.phoneWork.TabIndex = 12;
            // 
            // phoneCell
            // 
            this.phoneCell.CharacterCasing = CharacterCasing.Upper;
            this.phoneCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneCell.Location = new System.Drawing.Point(782, 124);
            this.phoneCell.MaxLength = 15;
            this.phoneCell.Name = "phoneCell";
            this.phoneCell.Size = new System.Drawing.Size(105, 21);
            this.phoneCell.TabIndex = 14;
            // 
            // textJobTitleCode
            // 
            this.textJobTitleCode.CharacterCasing = CharacterCasing.Upper;
            this.textJobTitleCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textJobTitleCode.Location = new System.Drawing.Point(188, 153);
            this.textJobTitleCode.MaxLength = 30;
            this.textJobTitleCode.Name = "textJobTitleCode";
            this.textJobTitleCode.Size = new System.Drawing.Size(269, 21);
            this.textJobTitleCode.TabIndex = 8;
            // 
            // textEmployeeNumber
            // 
            this.textEmployeeNumber.CharacterCasing = CharacterCasing.Upper;
            this.textEmployeeNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeNumber.Location = new System.Drawing.Point(782, 153);
            this.textEmployeeNumber.MaxLength = 30;
            this.textEmployeeNumber.Name = "textEmployeeNumber";
            this.textEmployeeNumber.Size = new System.Drawing.Size(108, 21);
            this.textEmployeeNumber.TabIndex = 16;
            // 
            // textMiddleInitial
            // 
            this.textMiddleInitial.CharacterCasing = CharacterCasing.Upper;
            this.textMiddleInitial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textMiddleInitial.Location = new System.Drawing.Point(302, 124);
            this.textMiddleInitial.MaxLength = 30;
            this.textMiddleInitial.Name = "textMiddleInitial";
            this.textMiddleInitial.Size = new System.Drawing.Size(23, 21);
            this.textMiddleInitial.TabIndex = 5;
            // 
            // labelEmployeeNumber
            // 
            this.labelEmployeeNumber.AutoSize = true;
            this.labelEmployeeNumber.Location = new System.Drawing.Point(643, 156);
            this.labelEmployeeNumber.Name = "labelEmployeeNumber";
            this.labelEmployeeNumber.Size = new System.Drawing.Size(134, 15);
            this.labelEmployeeNumber.TabIndex = 15;
            this.labelEmployeeNumber.Text = "labelEmployeeNumber";
            // 
            // labelPassed
            // 
            this.labelPassed.AutoSize = true;
            this.labelPassed.Location = new System.Drawing.Point(643, 185);
            this.labelPassed.Name = "labelPassed";
            this.labelPassed.Size = new System.Drawing.Size(75, 15);
            this.labelPassed.TabIndex = 17;
            this.labelPassed.Text = "labelPassed";
            // 
            // checkPassed
            // 
            this.checkPassed.AutoSize = true;
            this.checkPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkPassed.Location = new System.Drawing.Point(782, 183);
            this.checkPassed.Name = "checkPassed";
            this.checkPassed.Size = new System.Drawing.Size(46, 19);
            this.checkPassed.TabIndex = 18;
            this.checkPassed.Text = "Yes";
            // 
            // TrainingEmployeeEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkPassed);
            this.Controls.Add(this.labelPassed);
            this.Controls.Add(this.labelEmployeeNumber);
            this.Controls.Add(this.textMiddleInitial);
            this.Controls.Add(this.textEmployeeNumber);
            this.Controls.Add(this.textJobTitleCode);
            this.Controls.Add(this.labelCellPhone);
            this.Controls.Add(this.labelWorkPhone);
            this.Controls.Add(this.phoneWork);
            this.Controls.Add(this.phoneCell);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.labelJobTitle);
            this.Controls.Add(this.listEmployeeCode);
            this.Controls.Add(this.labelEmployeeCode);
            this.Controls.Add(this.textFirstName);
            this.Controls.Add(this.textLastName);
            this.Controls.Add(this.labelEmployeeName);
            this.Controls.Add(this.textNotes);
            this.Controls.Add(this.labelNotes);
            this.Name = "TrainingEmployeeEditControl";
            this.Size = new System.Drawing.Size(1192, 502);
            this.Controls.SetChildIndex(this.labelNotes, 0);
            this.Controls.SetChildIndex(this.textNotes, 0);
            this.Controls.SetChildIndex(this.labelEmployeeName, 0);
            this.Controls.SetChildIndex(this.textLastName, 0);
            this.Controls.SetChildIndex(this.textFirstName, 0);
            this.Controls.SetChildIndex(this.labelEmployeeCode, 0);
            this.Controls.SetChildIndex(this.listEmployeeCode, 0);
            this.Controls.SetChildIndex(this.labelJobTitle, 0);
            this.Controls.SetChildIndex(this.textEmail, 0);
            this.Controls.SetChildIndex(this.labelEmail, 0);
            this.Controls.SetChildIndex(this.phoneCell, 0);
            this.Controls.SetChildIndex(this.phoneWork, 0);
            this.Controls.SetChildIndex(this.labelWorkPhone, 0);
            this.Controls.SetChildIndex(this.labelCellPhone, 0);
            this.Controls.SetChildIndex(this.textJobTitleCode, 0);
            this.Controls.SetChildIndex(this.textEmployeeNumber, 0);
            this.Controls.SetChildIndex(this.textMiddleInitial, 0);
            this.Controls.SetChildIndex(this.labelEmployeeNumber, 0);
            this.Controls.SetChildIndex(this.labelPassed, 0);
            this.Controls.SetChildIndex(this.checkPassed, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Each time the selected code changes, this replaces name, title, e-mail, phones and
        /// number with the employee table's current values.
        /// </summary>
        private void listEmployeeCode_SelectedCodeChanged(object sender, System.EventArgs e)
        {
            // The list is disabled when the screen is shown without editing, so a displayed
            // record's stored details are never overwritten by a lookup then.
            if (this.listEmployeeCode.Enabled)
            {
                // This needs the commands object created in the bind handler. A selection change
                // before binding would hit a null field.
                this.employeeTableCommands.GetEmployeeTable(this.listEmployeeCode.PrimaryKey);

                // Text is set in code. With OnValidation binding, these values reach the row only
                // when each control validates.
                this.textFirstName.Text = this.employeeTableCommands.FirstName;
                this.textMiddleInitial.Text = this.employeeTableCommands.MiddleInitial;
                this.textLastName.Text = this.employeeTableCommands.LastName;
                this.textJobTitleCode.Text = this.employeeTableCommands.JobTitleCode;
                this.textEmail.Text = this.employeeTableCommands.Email;
                this.phoneWork.Text = this.employeeTableCommands.WorkPhone;
                this.phoneCell.Text = this.employeeTableCommands.CellPhone;
                this.textEmployeeNumber.Text = this.employeeTableCommands.EmployeeNumber;
            }
        }

        /// <summary>
        /// This runs before every save, so the row always takes the parent schedule's key from the
        /// form's foreign key.
        /// </summary>
        private void TrainingEmployeeEditControl_BeforeSaveRecordEvent(object sender, System.EventArgs e)
        {
            // The column is overwritten on every save, so a new row and an edited row both take
            // whatever key the form holds at that moment, not a value loaded earlier.
            this.FormData.CurrentRow["TrainingScheduleID"] = Convert.ToInt32(this.FormData.ForeignKey);
        }

        /// <summary>
        /// Binds every input to a column of the form's current row. Adding a second binding for the
        /// same property of a control throws, so this must run once per control instance.
        /// </summary>
        private void TrainingEmployeeEditControl_BindControlsEvent(object sender, System.EventArgs e)
        {
            // A new commands object is made on each bind and given the form's connection, so
            // employee lookups use the same database as the bound row.
            this.employeeTableCommands = new EmployeeTableCommands();
            this.employeeTableCommands.PririRixConnection = this.FormData.PririRixConnection;

            // Bind DropDownLists
            this.listEmployeeCode.InitializeControl(this.FormData.PririRixConnection, Constants.FormNumbers.TrainingEmployee);
            // The chosen employee's key is stored as EmployeeID. With OnValidation, the row
            // updates when the list validates, not on each selection.
            this.listEmployeeCode.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);

            // Bind Controls
            this.textEmployeeNumber.DataBindings.Add("Text", this.FormData.DataRowBind, "EmployeeNumber", true, DataSourceUpdateMode.OnValidation);
            // Name and job title boxes map to columns of the same name, while the phone boxes map
            // to WorkPhone and CellPhone.
            this.textFirstName.DataBindings.Add("Text", this.FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
            this.textMiddleInitial.DataBindings.Add("Text", this.FormData.DataRowBind, "MiddleInitial", true, DataSourceUpdateMode.OnValidation);
            this.textLastName.DataBindings.Add("Text", this.FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
            this.textJobTitleCode.DataBindings.Add("Text", this.FormData.DataRowBind, "JobTitleCode", true, DataSourceUpdateMode.OnValidation);
            this.textEmail.DataBindings.Add("Text", this.FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
            this.phoneWork.DataBindings.Add("Text", this.FormData.DataRowBind, "WorkPhone", true, DataSourceUpdateMode.OnValidation);
            this.phoneCell.DataBindings.Add("Text", this.FormData.DataRowBind, "CellPhone", true, DataSourceUpdateMode.OnValidation);

            // Bind CheckBoxes
            this.checkPassed.DataBindings.Add("Checked", this.FormData.DataRowBind, "Passed", true, DataSourceUpdateMode.OnValidation);

            // Bind Notes
            this.textNotes.DataBindings.Add("Text", this.FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Sets every input, and only the inputs, to the base control's EnableControls value;
        /// labels keep their state. Disabling the list here is what stops the selection handler
        /// from overwriting a record that is only being viewed.
        /// </summary>
        private void TrainingEmployeeEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
        {
            // EnableControls is read once, so every control gets the same state.
            bool enableFlag = this.EnableControls;

            // Enable\Disable DropdownLists
            this.listEmployeeCode.Enabled = enableFlag;

            // Enable\Disable TextBoxes
            this.textFirstName.Enabled = enableFlag;
            this.textMiddleInitial.Enabled = enableFlag;
            this.textLastName.Enabled = enableFlag;
            this.textJobTitleCode.Enabled = enableFlag;
            this.textEmployeeNumber.Enabled = enableFlag;
            this.textEmail.Enabled = enableFlag;
            this.phoneWork.Enabled = enableFlag;
            this.phoneCell.Enabled = enableFlag;

            // Enable\Disable Checkboxes
            this.checkPassed.Enabled = enableFlag;

            // Enable\Disable Notes
            this.textNotes.Enabled = enableFlag;
        }

        /// <summary>
        /// This runs after the designer settings, so these limits replace the designer's 30: first
        /// name 15, last name 20, e-mail 40, notes 999999.
        /// </summary>
        private void TrainingEmployeeEditControl_InitializeControls(object sender, System.EventArgs e)
        {
            // Initialize Labels
            this.labelEmployeeCode.Text = FormLabels.EmployeeCode;
            // Label texts come from the FormLabels resources, replacing the designer texts, which
            // are just the control names.
            this.labelEmployeeName.Text = FormLabels.EmployeeName;
            this.labelJobTitle.Text = FormLabels.JobTitle;
            this.labelEmail.Text = FormLabels.Email;
            this.labelWorkPhone.Text = FormLabels.WorkPhone;
            this.labelCellPhone.Text = FormLabels.CellPhone;
            this.labelEmployeeNumber.Text = FormLabels.EmployeeNumber;
            this.labelPassed.Text = FormLabels.Passed;
            this.labelNotes.Text = FormLabels.Notes;

            // Initialize Textbox MaxLengths
            this.textFirstName.MaxLength = 15;
            // Middle initial, job title and employee number keep the designer limit of 30, and the
            // phone boxes keep 15.
            this.textLastName.MaxLength = 20;
            this.textEmail.MaxLength = 40;

            // Initialize Notes Textbox
            this.textNotes.MaxLength = 999999;
            // The notes box is multiline and is sized by the resize handler, so long notes scroll
            // vertically inside it.
            this.textNotes.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// The notes box starts at x 188, y 210. At 1192 by 502 it becomes 972 by 272, leaving 32
        /// pixels at the right and 20 at the bottom.
        /// </summary>
        private void TrainingEmployeeEditControl_Resize(object sender, System.EventArgs e)
        {
            // Subtracting 220 covers the left offset of 188 plus a fixed 32-pixel right margin; at
            // a control width of 1000 the box is 780 wide.
            this.textNotes.Width = this.Width - 220;
            // Subtracting 230 covers the top offset of 210 plus a 20-pixel bottom margin; at a
            // control height of 400 the box is 170 high.
            this.textNotes.Height = this.Height - 230;
        }

        /// <summary>
        /// The employee list is the first input in tab order, and picking it fills the rest of the
        /// record.
        /// </summary>
        private void TrainingEmployeeEditControl_SetFocusToFirstControl(object sender, EventArgs e)
        {
            this.listEmployeeCode.Focus();
        }
    }
}
