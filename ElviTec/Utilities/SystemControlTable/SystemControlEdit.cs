/*
 * Edits the single system control row: the company name, three address lines, phone and fax, a
 * display-only database version, and the reminder switch with two day counts. The constructor
 * wires handlers to the base single-record edit control's events. Binding attaches each control to
 * the form's current row, and the edit-mode handler enables controls from EnableControls. The
 * initialize handler sets resource labels and integer number types. The print handler builds and
 * previews the system control report using the form's connection. Every bound value passes into
 * the row when its control validates.
 */
#region Using Statements

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;
using Constants = ElviTec.Core.Shared.Constants;

#endregion

namespace ElviTec.Utilities.SystemControlTable
{
    /// <summary>
    /// Edit panel of the single system control record: the company details that head every
    /// report, and the backup and shrink reminder settings the start reads.
    /// </summary>
    public class SystemControlEdit : SingleRecordEditControl
    {
        private GroupBox groupCompany;
        private Label labelCompanyName;
        private TextBoxCtrl textCompanyName;
        private Label labelAddress;
        private TextBoxCtrl textAddress1;
        private TextBoxCtrl textAddress2;
        private TextBoxCtrl textAddress3;
        private Label labelPhoneNumber;
        private PhoneNumber phoneNumber;
        private Label labelFaxNumber;
        private PhoneNumber phoneFaxNumber;
        private Label labelDBVersion;
        /// <summary>
        /// Bound like the other fields but left out of the edit-mode handler, so it keeps the
        /// disabled state set in InitializeComponent and the version is display only.
        /// </summary>
        private TextBoxCtrl textDBVersion;
        private GroupBox groupReminders;
        private CheckBoxCtrl checkShowReminders;
        private Label labelBackupDays;
        private NumberStandard numberBackupDays;
        private Label labelCompactDays;
        private NumberStandard numberCompactDays;
        private IContainer components = null;

        #region Constructors
        /// <summary>
        /// Handlers are attached after InitializeComponent, so every control they touch already
        /// exists when the base class raises the events.
        /// </summary>
        public SystemControlEdit()
        {
            InitializeComponent();

            BindControlsEvent += SystemControlEdit_BindControlsEvent;
            EditModeChanged += SystemControlEdit_EditModeChanged;
            SetFocusToFirstControl += SystemControlEdit_SetFocusToFirstControl;
            InitializeControls += SystemControlEdit_InitializeControls;
            PrintReport += SystemControlEdit_PrintReport;
        }
        #endregion

        #region Event Handlers
        private void SystemControlEdit_BindControlsEvent(object sender, EventArgs e)
        {
            // Without a bound row, nothing is attached and the controls stay unbound.
            if (FormData.DataRowBind != null)
            {
                textCompanyName.DataBindings.Add("Text", FormData.DataRowBind, "CompanyName", true, DataSourceUpdateMode.OnValidation);
                textAddress1.DataBindings.Add("Text", FormData.DataRowBind, "Address1", true, DataSourceUpdateMode.OnValidation);
                textAddress2.DataBindings.Add("Text", FormData.DataRowBind, "Address2", true, DataSourceUpdateMode.OnValidation);
                textAddress3.DataBindings.Add("Text", FormData.DataRowBind, "Address3", true, DataSourceUpdateMode.OnValidation);
                phoneNumber.DataBindings.Add("Text", FormData.DataRowBind, "PhoneNumber", true, DataSourceUpdateMode.OnValidation);
                phoneFaxNumber.DataBindings.Add("Text", FormData.DataRowBind, "FaxNumber", true, DataSourceUpdateMode.OnValidation);
                textDBVersion.DataBindings.Add("Text", FormData.DataRowBind, "DBVersion", true, DataSourceUpdateMode.OnValidation);
                // The check box binds its Checked property, and the two number boxes bind
                // NumberValue rather than Text.
                checkShowReminders.DataBindings.Add("Checked", FormData.DataRowBind, "ShowReminders", true, DataSourceUpdateMode.OnValidation);
                numberBackupDays.DataBindings.Add("NumberValue", FormData.DataRowBind, "BackupDays", true, DataSourceUpdateMode.OnValidation);
                numberCompactDays.DataBindings.Add("NumberValue", FormData.DataRowBind, "CompactDays", true, DataSourceUpdateMode.OnValidation);
            }
        }

        private void SystemControlEdit_EditModeChanged(object sender, EventArgs e)
        {
            // EnableControls is read once so all nine editable controls switch together; when it
            // is false, every field below is disabled.
            bool _EditControl = EnableControls;

            textCompanyName.Enabled = _EditControl;
            textAddress1.Enabled = _EditControl;
            textAddress2.Enabled = _EditControl;
            textAddress3.Enabled = _EditControl;
            phoneNumber.Enabled = _EditControl;
            phoneFaxNumber.Enabled = _EditControl;
            checkShowReminders.Enabled = _EditControl;
            numberBackupDays.Enabled = _EditControl;
            numberCompactDays.Enabled = _EditControl;
        }

        private void SystemControlEdit_InitializeControls(object sender, EventArgs e)
        {
            groupCompany.Text = FormLabels.CompanyInformation;
            labelCompanyName.Text = FormLabels.CompanyName;
            labelAddress.Text = FormLabels.Address;
            labelPhoneNumber.Text = FormLabels.PhoneNumber;
            labelFaxNumber.Text = FormLabels.FaxNumber;
            labelDBVersion.Text = FormLabels.DBVersion;
            groupReminders.Text = FormLabels.Reminders;
            checkShowReminders.Text = FormLabels.ShowRemindersOnStartup;
            labelBackupDays.Text = FormLabels.DaysBetweenBackups;
            labelCompactDays.Text = FormLabels.DaysBetweenShrink;

            HelpTopic = "System Control Table";

            // Both day counts are set to Integer so only whole numbers of days are entered.
            numberBackupDays.NumberType = NumberTypes.Integer;
            numberCompactDays.NumberType = NumberTypes.Integer;
        }

        void SystemControlEdit_SetFocusToFirstControl(object sender, EventArgs e)
        {
            // The company name box is the first input in the company group, at tab index 1.
            textCompanyName.Focus();
        }

        void SystemControlEdit_PrintReport(object sender, EventArgs e)
        {
            // A new report object is built on each print request. ReportNumber and the connection
            // must be set before PreviewReport is called.
            SystemControlRptClass rpt = new SystemControlRptClass();

            // The report number comes from the shared constants, not from the form's own number.
            rpt.ReportNumber = Constants.FormNumbers.SystemControlReport;
            rpt.PririRixConnection = FormData.PririRixConnection;
            rpt.PreviewReport();
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupCompany = new GroupBox();
            this.labelCompanyName = new Label();
            this.textCompanyName = new TextBoxCtrl();
            this.labelAddress = new Label();
            this.textAddress1 = new TextBoxCtrl();
            this.textAddress2 = new TextBoxCtrl();
            this.textAddress3 = new TextBoxCtrl();
            this.labelPhoneNumber = new Label();
            this.phoneNumber = new PhoneNumber();
            this.labelFaxNumber = new Label();
            this.phoneFaxNumber = new PhoneNumber();
            this.labelDBVersion = new Label();
            this.textDBVersion = new TextBoxCtrl();
            this.groupReminders = new GroupBox();
            this.checkShowReminders = new CheckBoxCtrl();
            this.labelBackupDays = new Label();
            this.numberBackupDays = new NumberStandard();
            this.labelCompactDays = new Label();
            this.numberCompactDays = new NumberStandard();
            this.groupCompany.SuspendLayout();
            this.groupReminders.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupCompany
            // 
            this.groupCompany.Controls.Add(this.labelCompanyName);
            this.groupCompany.Controls.Add(this.textCompanyName);
            this.groupCompany.Controls.Add(this.labelAddress);
            this.groupCompany.Controls.Add(this.textAddress1);
            this.groupCompany.Controls.Add(this.textAddress2);
            this.groupCompany.Controls.Add(this.textAddress3);
            this.groupCompany.Controls.Add(this.labelPhoneNumber);
            this.groupCompany.Controls.Add(this.phoneNumber);
            this.groupCompany.Controls.Add(this.labelFaxNumber);
            this.groupCompany.Controls.Add(this.phoneFaxNumber);
            this.groupCompany.Controls.Add(this.labelDBVersion);
            this.groupCompany.Controls.Add(this.textDBVersion);
            this.groupCompany.Location = new Point(30, 60);
            this.groupCompany.Name = "groupCompany";
            this.groupCompany.Size = new Size(520, 250);
            this.groupCompany.TabIndex = 1;
            this.groupCompany.TabStop = false;
            this.groupCompany.Text = "groupCompany";
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.Location = new Point(20, 33);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.TabIndex = 0;
            this.labelCompanyName.Text = "labelCompanyName";
            // 
            // textCompanyName
            // 
            this.textCompanyName.CharacterCasing = CharacterCasing.Upper;
            this.textCompanyName.Location = new Point(150, 30);
            this.textCompanyName.MaxLength = 40;
            this.textCompanyName.Name = "textCompanyName";
            this.textCompanyName.Size = new Size(335, 21);
            this.textCompanyName.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new Point(20, 62);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "labelAddress";
            // 
            // textAddress1
            // 
            this.textAddress1.CharacterCasing = CharacterCasing.Upper;
            this.textAddress1.Location = new Point(150, 59);
            this.textAddress1.MaxLength = 40;
            this.textAddress1.Name = "textAddress1";
            this.textAddress1.Size = new Size(335, 21);
            this.textAddress1.TabIndex = 3;
            // 
            // textAddress2
            // 
            this.textAddress2.CharacterCasing = CharacterCasing.Upper;
            this.textAddress2.Location = new Point(150, 88);
            this.textAddress2.MaxLength = 40;
            this.textAddress2.Name = "textAddress2";
            this.textAddress2.Size = new Size(335, 21);
            this.textAddress2.TabIndex = 4;
            // 
            // textAddress3
            // 
            this.textAddress3.CharacterCasing = CharacterCasing.Upper;
            this.textAddress3.Location = new Point(150, 117);
            this.textAddress3.MaxLength = 40;
            this.textAddress3.Name = "textAddress3";
            this.textAddress3.Size = new Size(335, 21);
            this.textAddress3.TabIndex = 5;
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Location = new Point(20, 149);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.TabIndex = 6;
            this.labelPhoneNumber.Text = "labelPhoneNumber";
            // 
            // phoneNumber
            // 
            this.phoneNumber.Location = new Point(150, 146);
            this.phoneNumber.MaxLength = 14;
            this.phoneNumber.Name = "phoneNumber";
            this.phoneNumber.Size = new Size(105, 21);
            this.phoneNumber.TabIndex = 7;
            // 
            // labelFaxNumber
            // 
            this.labelFaxNumber.AutoSize = true;
            this.labelFaxNumber.Location = new Point(20, 178);
            this.labelFaxNumber.Name = "labelFaxNumber";
            this.labelFaxNumber.TabIndex = 8;
            this.labelFaxNumber.Text = "labelFaxNumber";
            // 
            // phoneFaxNumber
            // 
            this.phoneFaxNumber.Location = new Point(150, 175);
            this.phoneFaxNumber.MaxLength = 14;
            this.phoneFaxNumber.Name = "phoneFaxNumber";
            this.phoneFaxNumber.Size = new Size(105, 21);
            this.phoneFaxNumber.TabIndex = 9;
            // 
            // labelDBVersion
            // 
            this.labelDBVersion.AutoSize = true;
            this.labelDBVersion.Location = new Point(20, 207);
            this.labelDBVersion.Name = "labelDBVersion";
            this.labelDBVersion.TabIndex = 10;
            this.labelDBVersion.Text = "labelDBVersion";
            // 
            // textDBVersion
            // 
            this.textDBVersion.Enabled = false;
            this.textDBVersion.Location = new Point(150, 204);
            this.textDBVersion.Name = "textDBVersion";
            this.textDBVersion.Size = new Size(105, 21);
            this.textDBVersion.TabIndex = 11;
            // 
            // groupReminders
            // 
            this.groupReminders.Controls.Add(this.checkShowReminders);
            this.groupReminders.Controls.Add(this.labelBackupDays);
            this.groupReminders.Controls.Add(this.numberBackupDays);
            this.groupReminders.Controls.Add(this.labelCompactDays);
            this.groupReminders.Controls.Add(this.numberCompactDays);
            this.groupReminders.Location = new Point(30, 325);
            this.groupReminders.Name = "groupReminders";
            this.groupReminders.Size = new Size(520, 125);
            this.groupReminders.TabIndex = 2;
            this.groupReminders.TabStop = false;
            this.groupReminders.Text = "groupReminders";
            // 
            // checkShowReminders
            // 
            this.checkShowReminders.AutoSize = true;
            this.checkShowReminders.Location = new Point(150, 28);
            this.checkShowReminders.Name = "checkShowReminders";
            this.checkShowReminders.TabIndex = 0;
            // 
            // labelBackupDays
            // 
            this.labelBackupDays.AutoSize = true;
            this.labelBackupDays.Location = new Point(20, 60);
            this.labelBackupDays.Name = "labelBackupDays";
            this.labelBackupDays.TabIndex = 1;
            this.labelBackupDays.Text = "labelBackupDays";
            // 
            // numberBackupDays
            // 
            this.numberBackupDays.Location = new Point(250, 57);
            this.numberBackupDays.Name = "numberBackupDays";
            this.numberBackupDays.Size = new Size(60, 21);
            this.numberBackupDays.TabIndex = 2;
            this.numberBackupDays.TextAlign = HorizontalAlignment.Right;
            // 
            // labelCompactDays
            // 
            this.labelCompactDays.AutoSize = true;
            this.labelCompactDays.Location = new Point(20, 89);
            this.labelCompactDays.Name = "labelCompactDays";
            this.labelCompactDays.TabIndex = 3;
            this.labelCompactDays.Text = "labelCompactDays";
            // 
            // numberCompactDays
            // 
            this.numberCompactDays.Location = new Point(250, 86);
            this.numberCompactDays.Name = "numberCompactDays";
            this.numberCompactDays.Size = new Size(60, 21);
            this.numberCompactDays.TabIndex = 4;
            this.numberCompactDays.TextAlign = HorizontalAlignment.Right;
            // 
            // SystemControlEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.Controls.Add(this.groupCompany);
            this.Controls.Add(this.groupReminders);
            this.Name = "SystemControlEdit";
            this.Size = new Size(856, 525);
            this.groupCompany.ResumeLayout(false);
            this.groupCompany.PerformLayout();
            this.groupReminders.ResumeLayout(false);
            this.groupReminders.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
