/*
 * Edits one investigation team member row of an incident, showing employee code, name, job title,
 * email, work and cell phone, and a statement. The constructor wires the base control's events;
 * the bind event creates the employee lookup and ties each control to a column of the current row.
 * Picking an employee code while editing fills the name, title, email and phone fields from that
 * employee's record. Before a save, the handler stamps the parent incident key and the job title
 * text into the row, and the displayed event enables or disables every input according to the base
 * control's edit state.
 */
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.EditControl;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Shared.SQLCommands.MasterTables;
using ElviTec.Core.ResourceFiles;


namespace ElviTec.IncidentTables.IncidentMasterForm.InvestigationTeam
{
    public class InvestigationTeamEditControl : StandardEditControl
    {
        /// <summary>
        /// Reads one employee's details for the code list; it is created in the bind handler, so
        /// code that uses it needs that handler to have run first.
        /// </summary>
        private EmployeeTableCommands employeeTableCommands;

        public InvestigationTeamEditControl()
            // Purpose: Initialize the object and set up the display characteristics
            : base()
        {
            InitializeComponent();

            BindControlsEvent += new EventHandler(InvestigationTeamEditControl_BindControlsEvent);
            BeforeSaveRecordEvent += new CancelEventHandler(InvestigationTeamEditControl_BeforeSaveRecordEvent);
            EditControlDisplayedEvent += new EventHandler(InvestigationTeamEditControl_EditControlDisplayedEvent);
            InitializeControls += new EventHandler(InvestigationTeamEditControl_InitializeControls);
            Resize += new EventHandler(InvestigationTeamEditControl_Resize);

            listEmployeeCode.SelectedCodeChanged += new EventHandler(listEmployeeCode_SelectedCodeChanged);

        }

        #region Event Handler Methods

        /// <summary>
        /// Copies the chosen employee's details into the controls, so the user gets defaults that
        /// can still be changed before saving.
        /// </summary>
        private void listEmployeeCode_SelectedCodeChanged(object sender, EventArgs e)
        {
            // A disabled list means the record is only being viewed, so a code change then leaves
            // the shown values as they are.
            if (listEmployeeCode.Enabled)
            {
                employeeTableCommands.GetEmployeeTable(listEmployeeCode.PrimaryKey);

                textFirstName.Text = employeeTableCommands.FirstName;
                textLastName.Text = employeeTableCommands.LastName;
                listJobTitle.PrimaryKey = employeeTableCommands.JobTitleID;
                textEmail.Text = employeeTableCommands.Email;
                phoneWork.Text = employeeTableCommands.WorkPhone;
                phoneCell.Text = employeeTableCommands.CellPhone;
            }
        }


        /// <summary>
        /// Ties the row to its incident and stores the job title's display text beside its key.
        /// </summary>
        private void InvestigationTeamEditControl_BeforeSaveRecordEvent(object sender, EventArgs e)
        {
            this.FormData.CurrentRow["IncidentMasterID"] = Convert.ToInt32(this.FormData.ForeignKey);
            // Uses the list's text, so the stored code matches whatever title is showing,
            // including one just filled in from the employee lookup.
            this.FormData.CurrentRow["JobTitleCode"] = listJobTitle.Text;
        }

        private void InvestigationTeamEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // Built here rather than in the constructor because the connection comes from the form
            // data.
            employeeTableCommands = new EmployeeTableCommands();
            employeeTableCommands.PririRixConnection = this.FormData.PririRixConnection;

            listEmployeeCode.InitializeControl(this.FormData.PririRixConnection, FormNumbers.EMPLOYEE_LIST);
            listJobTitle.InitializeControl(this.FormData.PririRixConnection, FormNumbers.JOB_TITLE_LIST);

            // With OnValidation, each value is written to the row only when its control validates,
            // not on every keystroke.
            listEmployeeCode.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
            textFirstName.DataBindings.Add("Text", this.FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
            textLastName.DataBindings.Add("Text", this.FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
            listJobTitle.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "JobTitleID", true, DataSourceUpdateMode.OnValidation);
            textEmail.DataBindings.Add("Text", this.FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
            phoneWork.DataBindings.Add("Text", this.FormData.DataRowBind, "WorkPhone", true, DataSourceUpdateMode.OnValidation);
            phoneCell.DataBindings.Add("Text", this.FormData.DataRowBind, "CellPhone", true, DataSourceUpdateMode.OnValidation);
            textStatement.DataBindings.Add("Text", this.FormData.DataRowBind, "InvestigatorStatement", true, DataSourceUpdateMode.OnValidation);
        }


        private void InvestigationTeamEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            // One flag from the base control drives every input, so a new input added to the form
            // must also be listed here.
            bool controlStatus = this.EnableControls;

            listEmployeeCode.Enabled = controlStatus;
            textFirstName.Enabled = controlStatus;
            textLastName.Enabled = controlStatus;
            listJobTitle.Enabled = controlStatus;
            textEmail.Enabled = controlStatus;
            phoneWork.Enabled = controlStatus;
            phoneCell.Enabled = controlStatus;
            textStatement.Enabled = controlStatus;
        }


        private void InvestigationTeamEditControl_InitializeControls(object sender, EventArgs e)
        {
            labelEmployeeCode.Text = FormLabels.EmployeeCode;
            labelEmployeeName.Text = FormLabels.EmployeeName;
            labelJobTitle.Text = FormLabels.JobTitle;
            labelEmail.Text = FormLabels.Email;
            labelWorkPhone.Text = FormLabels.WorkPhone;
            labelCellPhone.Text = FormLabels.CellPhone;
            labelStatement.Text = FormLabels.Statement;

            // These limits replace the designer's value of 30 for these boxes; the statement box
            // gets 999999 so long statements fit.
            textFirstName.MaxLength = 15;
            textLastName.MaxLength = 20;
            textEmail.MaxLength = 40;
            textStatement.MaxLength = 999999;
            textStatement.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// Stretches the statement box with the control. At the designer size of 1192 by 502 it
        /// becomes 972 by 272, which at its position of 188, 210 leaves 32 pixels to the right and
        /// 20 below.
        /// </summary>
        private void InvestigationTeamEditControl_Resize(object sender, EventArgs e)
        {
            textStatement.Width = this.Width - 220;
            textStatement.Height = this.Height - 230;
        }

        #endregion

        #region Class Method Declarations

        /// <summary>
        /// DISPOSE FUNCTION   Dispose()
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container exists only when InitializeComponent has run, hence the null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CONTROL INITIALIZATION   InitializeComponent()
        /// </summary>
        private void InitializeComponent()
        {
            this.textStatement = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelStatement = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.textFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textLastName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelEmployeeName = new System.Windows.Forms.Label();
            this.labelJobTitle = new System.Windows.Forms.Label();
            this.listJobTitle = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCellPhone = new System.Windows.Forms.Label();
            this.labelWorkPhone = new System.Windows.Forms.Label();
            this.phoneWork = new ElviTec.Core.Controls.PhoneNumber();
            this.phoneCell = new ElviTec.Core.Controls.PhoneNumber();
            this.SuspendLayout();
            // 
            // textStatement
            // 
            this.textStatement.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textStatement.Location = new System.Drawing.Point(188, 210);
            this.textStatement.MaxLength = 30;
            this.textStatement.Multiline = true;
            this.textStatement.Name = "textStatement";
            this.textStatement.Size = new System.Drawing.Size(819, 268);
            this.textStatement.TabIndex = 11;
            // 
            // labelStatement
            // 
            this.labelStatement.AutoSize = true;
            this.labelStatement.Location = new System.Drawing.Point(48, 213);
            this.labelStatement.Name = "labelStatement";
            this.labelStatement.Size = new System.Drawing.Size(90, 15);
            this.labelStatement.TabIndex = 10;
            this.labelStatement.Text = "labelStatement";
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
            this.textFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new System.Drawing.Point(188, 124);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(108, 21);
            this.textFirstName.TabIndex = 4;
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new System.Drawing.Point(302, 124);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(147, 21);
            this.textLastName.TabIndex = 5;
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
            this.labelJobTitle.TabIndex = 6;
            this.labelJobTitle.Text = "labelJobTitle";
            // 
            // listJobTitle
            // 
            this.listJobTitle.AllowNullValue = false;
            this.listJobTitle.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listJobTitle.BackColor = System.Drawing.Color.Transparent;
            this.listJobTitle.CanAddRecord = true;
            this.listJobTitle.DefaultFilter = "NO FILTER";
            this.listJobTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listJobTitle.HasShortCutKey = true;
            this.listJobTitle.HasUnknownCode = true;
            this.listJobTitle.IsNumericField = false;
            this.listJobTitle.Location = new System.Drawing.Point(188, 152);
            this.listJobTitle.Margin = new System.Windows.Forms.Padding(10);
            this.listJobTitle.MaximumLength = 32767;
            this.listJobTitle.MaximumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.MinimumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.Name = "listJobTitle";
            this.listJobTitle.PrimaryKey = 0;
            this.listJobTitle.RequireKey = true;
            this.listJobTitle.Size = new System.Drawing.Size(285, 22);
            this.listJobTitle.TabIndex = 7;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(48, 185);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 15);
            this.labelEmail.TabIndex = 8;
            this.labelEmail.Text = "labelEmail";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmail.Location = new System.Drawing.Point(188, 182);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(374, 21);
            this.textEmail.TabIndex = 9;
            // 
            // labelCellPhone
            // 
            this.labelCellPhone.AutoSize = true;
            this.labelCellPhone.Location = new System.Drawing.Point(643, 127);
            this.labelCellPhone.Name = "labelCellPhone";
            this.labelCellPhone.Size = new System.Drawing.Size(91, 15);
            this.labelCellPhone.TabIndex = 14;
            this.labelCellPhone.Text = "labelCellPhone";
            // 
            // labelWorkPhone
            // 
            this.labelWorkPhone.AutoSize = true;
            this.labelWorkPhone.Location = new System.Drawing.Point(643, 98);
            this.labelWorkPhone.Name = "labelWorkPhone";
            this.labelWorkPhone.Size = new System.Drawing.Size(98, 15);
            this.labelWorkPhone.TabIndex = 12;
            this.labelWorkPhone.Text = "labelWorkPhone";
            // 
            // phoneWork
            // 
            this.phoneWork.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneWork.Location = new System.Drawing.Point(747, 95);
            this.phoneWork.MaxLength = 15;
            this.phoneWork.Name = "phoneWork";
            this.phoneWork.Size = new System.Drawing.Size(105, 21);
            this.phoneWork.TabIndex = 13;
            // 
            // phoneCell
            // 
            this.phoneCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneCell.Location = new System.Drawing.Point(747, 124);
            this.phoneCell.MaxLength = 15;
            this.phoneCell.Name = "phoneCell";
            this.phoneCell.Size = new System.Drawing.Size(105, 21);
            this.phoneCell.TabIndex = 15;
            // 
            // InvestigationTeamEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCellPhone);
            this.Controls.Add(this.labelWorkPhone);
            this.Controls.Add(this.phoneWork);
            this.Controls.Add(this.phoneCell);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.labelJobTitle);
            this.Controls.Add(this.listJobTitle);
            this.Controls.Add(this.listEmployeeCode);
            this.Controls.Add(this.labelEmployeeCode);
            this.Controls.Add(this.textFirstName);
            this.Controls.Add(this.textLastName);
            this.Controls.Add(this.labelEmployeeName);
            this.Controls.Add(this.textStatement);
            this.Controls.Add(this.labelStatement);
            this.Name = "InvestigationTeamEditControl";
            this.Size = new System.Drawing.Size(1192, 502);
            this.Controls.SetChildIndex(this.labelStatement, 0);
            this.Controls.SetChildIndex(this.textStatement, 0);
            this.Controls.SetChildIndex(this.labelEmployeeName, 0);
            this.Controls.SetChildIndex(this.textLastName, 0);
            this.Controls.SetChildIndex(this.textFirstName, 0);
            this.Controls.SetChildIndex(this.labelEmployeeCode, 0);
            this.Controls.SetChildIndex(this.listEmployeeCode, 0);
            this.Controls.SetChildIndex(this.listJobTitle, 0);
            this.Controls.SetChildIndex(this.labelJobTitle, 0);
            this.Controls.SetChildIndex(this.textEmail, 0);
            this.Controls.SetChildIndex(this.labelEmail, 0);
            this.Controls.SetChildIndex(this.phoneCell, 0);
            this.Controls.SetChildIndex(this.phoneWork, 0);
            this.Controls.SetChildIndex(this.labelWorkPhone, 0);
            this.Controls.SetChildIndex(this.labelCellPhone, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Declarations

        #region Container Declarations

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Control Declarations

        private ElviTec.Core.Controls.TextBoxCtrl textStatement;
        private System.Windows.Forms.Label labelStatement;
        private Core.Controls.ListBoxStandard listEmployeeCode;
        private System.Windows.Forms.Label labelEmployeeCode;
        private Core.Controls.TextBoxCtrl textFirstName;
        private Core.Controls.TextBoxCtrl textLastName;
        private System.Windows.Forms.Label labelEmployeeName;
        private System.Windows.Forms.Label labelJobTitle;
        private Core.Controls.ListBoxStandard listJobTitle;
        private System.Windows.Forms.Label labelEmail;
        private Core.Controls.TextBoxCtrl textEmail;
        private System.Windows.Forms.Label labelCellPhone;
        private System.Windows.Forms.Label labelWorkPhone;
        private Core.Controls.PhoneNumber phoneWork;
        private Core.Controls.PhoneNumber phoneCell;


        #endregion

        #endregion
    }
}
