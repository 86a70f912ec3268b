/*
 * Edits one recommendation row of an active inspection through events raised by the
 * StandardEditControl base. InitializeControls sets label texts and field lengths, and
 * BindControlsEvent creates the employee lookup helper and binds each control to a column of
 * FormData.DataRowBind. EditControlDisplayedEvent switches controls on or off from EnableControls,
 * and BeforeSaveRecordEvent stamps the parent key onto the row. Choosing an employee copies that
 * employee's name, e-mail and phones into bound boxes that stay disabled, so the row keeps its own
 * copy of those values beside EmployeeID. The two change handlers act only while their control is
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.MasterTables;
using ElviTec.Core.Standard.EditControl;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
    /// <summary>
    /// Edits one recommendation of an active inspection. The responsible employee's name, e-mail and
    /// phones are copied from the employee list into the row and shown read-only.
    /// </summary>
    public class ActiveInspectionRecommendationEditControl : StandardEditControl
    {
        public ActiveInspectionRecommendationEditControl()
        {
            InitializeComponent();

            BindControlsEvent += ActiveInspectionRecommendationEditControl_BindControlsEvent;
            BeforeSaveRecordEvent += ActiveInspectionRecommendationEditControl_BeforeSaveRecordEvent;
            EditControlDisplayedEvent += ActiveInspectionRecommendationEditControl_EditControlDisplayedEvent;
            InitializeControls += ActiveInspectionRecommendationEditControl_InitializeControls;
            SizeChanged += ActiveInspectionRecommendationEditControl_SizeChanged;

            listEmployeeCode.SelectedCodeChanged += listEmployeeCode_SelectedCodeChanged;
            checkCompleted.CheckedChanged += checkCompleted_CheckedChanged;
        }

        /// <summary>
        /// Created in the BindControlsEvent handler and used by
        /// listEmployeeCode_SelectedCodeChanged, so binding has to run before a user can change the
        /// employee code.
        /// </summary>
        EmployeeTableCommands employeeTableCommands;

        /// <summary>
        /// Only a tick stamps the date. Ticking Completed at 14:05 sets the completed date to today
        /// at 14:05, overwriting any older date; unticking leaves the date as it is.
        /// </summary>
        private void checkCompleted_CheckedChanged(object sender, EventArgs e)
        {
            if (checkCompleted.Enabled == true) // user change, not program change
            {
                if (checkCompleted.Checked == true)
                {
                    dateCompletedDate.DateValue = DateTime.Now;
                }
            }
        }

        private void listEmployeeCode_SelectedCodeChanged(object sender, EventArgs e)
        {
            if (listEmployeeCode.Enabled == true) // user change, not program change
            {
                // GetEmployeeTable loads the employee with this key into the helper, and only
                // after that call do its FirstName, LastName, Email and phone properties describe
                // that employee.
                employeeTableCommands.GetEmployeeTable(listEmployeeCode.PrimaryKey);
                textFirstName.Text = employeeTableCommands.FirstName;
                textLastName.Text = employeeTableCommands.LastName;
                textEmail.Text = employeeTableCommands.Email;
                phoneWork.Text = employeeTableCommands.WorkPhone;
                phoneCell.Text = employeeTableCommands.CellPhone;
            }
        }

        /// <summary>
        /// Writes the parent key into ActiveInspectionID on every save, so each saved row carries
        /// the current parent. Convert.ToInt32 turns a ForeignKey of 42 into 42 and throws if the
        /// value cannot be converted.
        /// </summary>
        private void ActiveInspectionRecommendationEditControl_BeforeSaveRecordEvent(object sender, EventArgs e)
        {
            FormData.CurrentRow["ActiveInspectionID"] = Convert.ToInt32(FormData.ForeignKey);
        }

        /// <summary>
        /// Each binding uses formatting and DataSourceUpdateMode.OnValidation, so a column changes
        /// when its control is validated rather than on every keystroke. The employee list is
        /// initialized with the connection and the employee list form number before its PrimaryKey
        /// is bound to EmployeeID.
        /// </summary>
        private void ActiveInspectionRecommendationEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            employeeTableCommands = new EmployeeTableCommands();
            employeeTableCommands.PririRixConnection = FormData.PririRixConnection;

            listEmployeeCode.InitializeControl(FormData.PririRixConnection, FormNumbers.EmployeeLIST);

            dateRecommendationDate.DataBindings.Add("DateValue", FormData.DataRowBind, "RecommendationDateTime",
                true, DataSourceUpdateMode.OnValidation);
            checkCompleted.DataBindings.Add("Checked", FormData.DataRowBind, "Completed", true,
                DataSourceUpdateMode.OnValidation);
            dateCompletedDate.DataBindings.Add("DateValue", FormData.DataRowBind, "CompletedDateTime", true,
                DataSourceUpdateMode.OnValidation);
            listEmployeeCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "EmployeeID", true,
                DataSourceUpdateMode.OnValidation);
            textFirstName.DataBindings.Add("Text", FormData.DataRowBind, "FirstName", true,
                DataSourceUpdateMode.OnValidation);
            textLastName.DataBindings.Add("Text", FormData.DataRowBind, "LastName", true,
                DataSourceUpdateMode.OnValidation);
            textEmail.DataBindings.Add("Text", FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
            phoneWork.DataBindings.Add("Text", FormData.DataRowBind, "WorkPhone", true,
                DataSourceUpdateMode.OnValidation);
            phoneCell.DataBindings.Add("Text", FormData.DataRowBind, "CellPhone", true, DataSourceUpdateMode.OnValidation);
            textRecommendation.DataBindings.Add("Text", FormData.DataRowBind, "ActiveInspectionRecommendation", true,
                DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// The five contact boxes stay disabled in every mode, since their values come only from
        /// the employee lookup; the other inputs and the completed-date label follow
        /// EnableControls. Because the change handlers check Enabled, this also decides when those
        /// handlers act.
        /// </summary>
        private void ActiveInspectionRecommendationEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            bool sts = EnableControls;

            dateRecommendationDate.Enabled = sts;

            checkCompleted.Enabled = sts;

            labelCompletedDate.Enabled = sts;
            dateCompletedDate.Enabled = sts;

            listEmployeeCode.Enabled = sts;
            textFirstName.Enabled = false;
            textLastName.Enabled = false;
            textEmail.Enabled = false;
            phoneWork.Enabled = false;
            phoneCell.Enabled = false;

            textRecommendation.Enabled = sts;
        }

        /// <summary>
        /// Label texts come from the FormLabels resources. The lengths set here replace the
        /// designer values: first name 15, last name 20 and e-mail 40 instead of 30, and the
        /// recommendation 999999 instead of 30.
        /// </summary>
        private void ActiveInspectionRecommendationEditControl_InitializeControls(object sender, EventArgs e)
        {
            // Initialize control texts
            labelRecommendationDate.Text = FormLabels.RecommendationDateTime;
            labelCompleted.Text = FormLabels.Completed;
            labelCompletedDate.Text = FormLabels.CompletedDateTime;
            labelEmployeeCode.Text = FormLabels.EmployeeCode;
            labelResponsiblePerson.Text = FormLabels.ResponsiblePerson;
            labelEmail.Text = FormLabels.Email;
            labelWorkPhone.Text = FormLabels.WorkPhone;
            labelCellPhone.Text = FormLabels.CellPhone;
            labelRecommendation.Text = FormLabels.Recommendation;

            // Initialize control values
            textFirstName.MaxLength = 15;
            textLastName.MaxLength = 20;
            textEmail.MaxLength = 40;
            textRecommendation.MaxLength = 999999;
            textRecommendation.ScrollBars = ScrollBars.Vertical;
        }

        /// <summary>
        /// Keeps the recommendation box filling the rest of the control. At the designer size of
        /// 1050 by 475 it becomes 830 wide (1050 - 220) and 245 high (475 - 230).
        /// </summary>
        private void ActiveInspectionRecommendationEditControl_SizeChanged(object sender, EventArgs e)
        {
            // Resize width and height of text box
            textRecommendation.Width = Width - 220;
            textRecommendation.Height = Height - 230;
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the 19 child controls; several MaxLength values set here are replaced
        /// later in the InitializeControls handler.
        /// </summary>
        private void InitializeComponent()
        {
            textRecommendation = new TextBoxCtrl();
            labelRecommendation = new Label();
            listEmployeeCode = new ListBoxStandard();
            labelEmployeeCode = new Label();
            textFirstName = new TextBoxCtrl();
            textLastName = new TextBoxCtrl();
            labelResponsiblePerson = new Label();
            labelEmail = new Label();
            textEmail = new TextBoxCtrl();
            labelCellPhone = new Label();
            labelWorkPhone = new Label();
            phoneWork = new PhoneNumber();
            phoneCell = new PhoneNumber();
            dateRecommendationDate = new DateTimeStandard();
            labelRecommendationDate = new Label();
            checkCompleted = new CheckBoxCtrl();
            labelCompleted = new Label();
            dateCompletedDate = new DateTimeStandard();
            labelCompletedDate = new Label();
            SuspendLayout();
            //
            // textRecommendation
            //
            textRecommendation.CharacterCasing = CharacterCasing.Upper;
            textRecommendation.Font = new Font("Microsoft Sans Serif", 9F);
            textRecommendation.Location = new Point(203, 210);
            textRecommendation.MaxLength = 30;
            textRecommendation.Multiline = true;
            textRecommendation.Name = "textRecommendation";
            textRecommendation.ScrollBars = ScrollBars.Vertical;
            textRecommendation.Size = new Size(819, 225);
            textRecommendation.TabIndex = 19;
            //
            // labelRecommendation
            //
            labelRecommendation.AutoSize = true;
            labelRecommendation.Location = new Point(28, 212);
            labelRecommendation.Name = "labelRecommendation";
            labelRecommendation.Size = new Size(133, 15);
            labelRecommendation.TabIndex = 18;
            labelRecommendation.Text = "labelRecommendation";
            //
            // listEmployeeCode
            //
            listEmployeeCode.AllowNullValue = false;
            listEmployeeCode.AutoValidate = AutoValidate.Disable;
            listEmployeeCode.BackColor = Color.Transparent;
            listEmployeeCode.CanAddRecord = true;
            listEmployeeCode.DefaultFilter = "NO FILTER";
            listEmployeeCode.Font = new Font("Microsoft Sans Serif", 9F);
            listEmployeeCode.HasShortCutKey = true;
            listEmployeeCode.HasUnknownCode = true;
            listEmployeeCode.IsNumericField = false;
            listEmployeeCode.Location = new Point(203, 124);
            listEmployeeCode.Margin = new Padding(10);
            listEmployeeCode.MaximumLength = 32767;
            listEmployeeCode.MaximumSize = new Size(285, 22);
            listEmployeeCode.MinimumSize = new Size(285, 22);
            listEmployeeCode.Name = "listEmployeeCode";
            listEmployeeCode.PrimaryKey = 0;
            listEmployeeCode.RequireKey = true;
            listEmployeeCode.Size = new Size(285, 22);
            listEmployeeCode.TabIndex = 8;
            //
            // labelEmployeeCode
            //
            labelEmployeeCode.AutoSize = true;
            labelEmployeeCode.Location = new Point(28, 127);
            labelEmployeeCode.Name = "labelEmployeeCode";
            labelEmployeeCode.Size = new Size(118, 15);
            labelEmployeeCode.TabIndex = 7;
            labelEmployeeCode.Text = "labelEmployeeCode";
            //
            // textFirstName
            //
            textFirstName.CharacterCasing = CharacterCasing.Upper;
            textFirstName.Font = new Font("Microsoft Sans Serif", 9F);
            textFirstName.Location = new Point(203, 154);
            textFirstName.MaxLength = 30;
            textFirstName.Name = "textFirstName";
            textFirstName.Size = new Size(108, 21);
            textFirstName.TabIndex = 10;
            //
            // textLastName
            //
            textLastName.CharacterCasing = CharacterCasing.Upper;
            textLastName.Font = new Font("Microsoft Sans Serif", 9F);
            textLastName.Location = new Point(314, 154);
            textLastName.MaxLength = 30;
            textLastName.Name = "textLastName";
            textLastName.Size = new Size(147, 21);
            textLastName.TabIndex = 11;
            //
            // labelResponsiblePerson
            //
            labelResponsiblePerson.AutoSize = true;
            labelResponsiblePerson.Location = new Point(28, 157);
            labelResponsiblePerson.Name = "labelResponsiblePerson";
            labelResponsiblePerson.Size = new Size(142, 15);
            labelResponsiblePerson.TabIndex = 9;
            labelResponsiblePerson.Text = "labelResponsiblePerson";
            //
            // labelEmail
            //
            labelEmail.AutoSize = true;
            labelEmail.Location = new Point(28, 185);
            labelEmail.Name = "labelEmail";
            labelEmail.Size = new Size(66, 15);
            labelEmail.TabIndex = 12;
            labelEmail.Text = "labelEmail";
            //
            // textEmail
            //
            textEmail.CharacterCasing = CharacterCasing.Upper;
            textEmail.Font = new Font("Microsoft Sans Serif", 9F);
            textEmail.Location = new Point(203, 182);
            textEmail.MaxLength = 30;
            textEmail.Name = "textEmail";
            textEmail.Size = new Size(374, 21);
            textEmail.TabIndex = 13;
            //
            // labelCellPhone
            //
            labelCellPhone.AutoSize = true;
            labelCellPhone.Location = new Point(733, 156);
            labelCellPhone.Name = "labelCellPhone";
            labelCellPhone.Size = new Size(91, 15);
            labelCellPhone.TabIndex = 16;
            labelCellPhone.Text = "labelCellPhone";
            //
            // labelWorkPhone
            //
            labelWorkPhone.AutoSize = true;
            labelWorkPhone.Location = new Point(733, 127);
            labelWorkPhone.Name = "labelWorkPhone";
            labelWorkPhone.Size = new Size(98, 15);
            labelWorkPhone.TabIndex = 14;
            labelWorkPhone.Text = "labelWorkPhone";
            //
            // phoneWork
            //
            phoneWork.CharacterCasing = CharacterCasing.Upper;
            phoneWork.Font = new Font("Microsoft Sans Serif", 9F);
            phoneWork.Location = new Point(872, 124);
            phoneWork.MaxLength = 15;
            phoneWork.Name = "phoneWork";
            phoneWork.Size = new Size(105, 21);
            phoneWork.TabIndex = 15;
            //
            // phoneCell
            //
            phoneCell.CharacterCasing = CharacterCasing.Upper;
            phoneCell.Font = new Font("Microsoft Sans Serif", 9F);
            phoneCell.Location = new Point(872, 153);
            phoneCell.MaxLength = 15;
            phoneCell.Name = "phoneCell";
            phoneCell.Size = new Size(105, 21);
            phoneCell.TabIndex = 17;
            //
            // dateRecommendationDate
            //
            dateRecommendationDate.Font = new Font("Microsoft Sans Serif", 9F);
            dateRecommendationDate.Location = new Point(203, 95);
            dateRecommendationDate.Name = "dateRecommendationDate";
            dateRecommendationDate.Size = new Size(150, 21);
            dateRecommendationDate.TabIndex = 2;
            //
            // labelRecommendationDate
            //
            labelRecommendationDate.AutoSize = true;
            labelRecommendationDate.Location = new Point(28, 98);
            labelRecommendationDate.Name = "labelRecommendationDate";
            labelRecommendationDate.Size = new Size(159, 15);
            labelRecommendationDate.TabIndex = 1;
            labelRecommendationDate.Text = "labelRecommendationDate";
            //
            // checkCompleted
            //
            checkCompleted.AutoSize = true;
            checkCompleted.Font = new Font("Microsoft Sans Serif", 9F);
            checkCompleted.Location = new Point(585, 96);
            checkCompleted.Name = "checkCompleted";
            checkCompleted.Size = new Size(46, 19);
            checkCompleted.TabIndex = 4;
            checkCompleted.Text = "Yes";
            //
            // labelCompleted
            //
            labelCompleted.AutoSize = true;
            labelCompleted.Location = new Point(471, 98);
            labelCompleted.Name = "labelCompleted";
            labelCompleted.Size = new Size(94, 15);
            labelCompleted.TabIndex = 3;
            labelCompleted.Text = "labelCompleted";
            //
            // dateCompletedDate
            //
            dateCompletedDate.Font = new Font("Microsoft Sans Serif", 9F);
            dateCompletedDate.Location = new Point(872, 95);
            dateCompletedDate.Name = "dateCompletedDate";
            dateCompletedDate.Size = new Size(150, 21);
            dateCompletedDate.TabIndex = 6;
            //
            // labelCompletedDate
            //
            labelCompletedDate.AutoSize = true;
            labelCompletedDate.Location = new Point(733, 98);
            labelCompletedDate.Name = "labelCompletedDate";
            labelCompletedDate.Size = new Size(120, 15);
            labelCompletedDate.TabIndex = 5;
            labelCompletedDate.Text = "labelCompletedDate";
            //
            // ActiveInspectionRecommendationEditControl
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dateCompletedDate);
            Controls.Add(labelCompletedDate);
            Controls.Add(labelCompleted);
            Controls.Add(checkCompleted);
            Controls.Add(dateRecommendationDate);
            Controls.Add(labelRecommendationDate);
            Controls.Add(labelCellPhone);
            Controls.Add(labelWorkPhone);
            Controls.Add(phoneWork);
            Controls.Add(phoneCell);
            Controls.Add(labelEmail);
            Controls.Add(textEmail);
            Controls.Add(listEmployeeCode);
            Controls.Add(labelEmployeeCode);
            Controls.Add(textFirstName);
            Controls.Add(textLastName);
            Controls.Add(labelResponsiblePerson);
            Controls.Add(textRecommendation);
            Controls.Add(labelRecommendation);
            Name = "ActiveInspectionRecommendationEditControl";
            Size = new Size(1050, 475);
            Controls.SetChildIndex(labelRecommendation, 0);
            Controls.SetChildIndex(textRecommendation, 0);
            Controls.SetChildIndex(labelResponsiblePerson, 0);
            Controls.SetChildIndex(textLastName, 0);
            Controls.SetChildIndex(textFirstName, 0);
            Controls.SetChildIndex(labelEmployeeCode, 0);
            Controls.SetChildIndex(listEmployeeCode, 0);
            Controls.SetChildIndex(textEmail, 0);
            Controls.SetChildIndex(labelEmail, 0);
            Controls.SetChildIndex(phoneCell, 0);
            Controls.SetChildIndex(phoneWork, 0);
            Controls.SetChildIndex(labelWorkPhone, 0);
            Controls.SetChildIndex(labelCellPhone, 0);
            Controls.SetChildIndex(labelRecommendationDate, 0);
            Controls.SetChildIndex(dateRecommendationDate, 0);
            Controls.SetChildIndex(checkCompleted, 0);
            Controls.SetChildIndex(labelCompleted, 0);
            Controls.SetChildIndex(labelCompletedDate, 0);
            Controls.SetChildIndex(dateCompletedDate, 0);
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBoxCtrl textRecommendation;
        private Label labelRecommendation;
        /// <summary>
        /// Its PrimaryKey is bound to EmployeeID, and its code changes drive the copy of the
        /// contact fields.
        /// </summary>
        private ListBoxStandard listEmployeeCode;
        private Label labelEmployeeCode;
        private TextBoxCtrl textFirstName;
        private TextBoxCtrl textLastName;
        private Label labelResponsiblePerson;
        private Label labelEmail;
        private TextBoxCtrl textEmail;
        private Label labelCellPhone;
        private Label labelWorkPhone;
        private PhoneNumber phoneWork;
        private PhoneNumber phoneCell;
        private DateTimeStandard dateRecommendationDate;
        private Label labelRecommendationDate;
        private CheckBoxCtrl checkCompleted;
        private Label labelCompleted;
        private DateTimeStandard dateCompletedDate;
        private Label labelCompletedDate;
    }
}
