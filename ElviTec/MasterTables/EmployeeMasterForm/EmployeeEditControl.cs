/*
 * Shows and edits one employee row held by the base class's FormData, across tabs for general
 * information, emergency contact and license, notes, and training history. The constructor builds
 * the designer controls and then subscribes handlers to events raised by StandardEditControl.
 * Those handlers set captions and length limits, bind each field to FormData.DataRowBind, switch
 * fields on or off from EnableControls, and write default keys and the gender flag into the row
 * before a save. One training provider is prepared during binding, handed to the history grid, and
 * refilled with the current EmployeeID whenever the history tab is selected. Gender is bound only
 * through radioMale, and radioFemale is kept opposite to it by a handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Shared.Constants;
using ElviTec.DataProviders.MasterTables.EmployeeTrainingTable;

namespace ElviTec.MasterTables.EmployeeMasterForm
{
    /// <summary>
    /// This is the employee edit page. The base class raises the bind, enable, initialize,
    /// first-tab and before-save events that the handlers below answer.
    /// </summary>
    sealed class EmployeeEditControl : StandardEditControl
    {
        /// <summary>
        /// Handlers are attached after InitializeComponent, so the designer's property assignments
        /// do not raise them.
        /// </summary>
        public EmployeeEditControl() : base()
        {
            // radioMale and tabEmployeeControl are created inside InitializeComponent, so the
            // subscriptions at the end of this constructor would throw a NullReferenceException if
            // they ran before it.
            InitializeComponent();

            HelpTopic = "Employee Master Form";

            // Captions and limits live in a separate handler from the bindings, so they are
            // applied even when no row is bound and the bind handler does nothing.
            BindControlsEvent += new EventHandler(this.EmployeeEditControl_BindControlsEvent);
            SelectFirstTabEvent += new EventHandler(this.EmployeeEditControl_SelectFirstTabEvent);
            // The designer sets the 964 x 546 size before this handler is attached, so that
            // assignment does not run the resize layout. The tab control keeps its designer size
            // of 925 x 394 until the control is next resized.
            Resize += new EventHandler(this.EmployeeEditControl_Resize);
            InitializeControls += new EventHandler(this.EmployeeEditControl_InitializeControls);
            EnableDisableFieldsEvent += new EventHandler(this.EmployeeEditControl_EnableDisableFieldsEvent);
            // The handler's parameter is typed EventArgs, which a CancelEventHandler accepts
            // through delegate contravariance. Because of that, it never reads or sets Cancel and
            // cannot stop a save; it only writes values into the row.
            BeforeSaveRecordEvent += new CancelEventHandler(this.EmployeeEditControl_BeforeSaveRecordEvent);
            // Only radioMale is subscribed. Clicking Female still reaches the handler, because the
            // shared group unchecks Male and that raises Male's CheckedChanged.
            radioMale.CheckedChanged += new EventHandler(this.radioSex_CheckedChanged);
            // The handler never sets e.Cancel, so no tab change is ever blocked here.
            tabEmployeeControl.Selecting += new TabControlCancelEventHandler(this.tabEmployeeControl_Selecting);
        }

        private void tabEmployeeControl_Selecting(System.Object sender, TabControlCancelEventArgs e)
        {
            // Only the history tab causes a database read. The other three pages change without
            // touching _trainingFormData.
            if (tabEmployeeControl.SelectedTab == tabTrainingHistory)
            {
                // EmployeeID must hold a boxed int at this point, because the cast throws on
                // DBNull or any other type. The criteria is set before FillTable so the grid is
                // filled for the row now being edited.
                _trainingFormData.CurrentIntegerCriteria = (int)FormData.CurrentRow["EmployeeID"];
                _trainingFormData.FillTable();
            }
        }

        /// <summary>
        /// Both buttons share groupGender, so WinForms already unchecks one when the other is
        /// checked. This handler also forces Female on whenever Male turns off. Once Male has
        /// changed, exactly one of the two stays selected.
        /// </summary>
        private void radioSex_CheckedChanged(System.Object sender, EventArgs e)
        {
            // For example, moving from a male record to a female one turns Male off through its
            // binding, and this branch then checks Female, even though radioFemale has no binding
            // of its own.
            if (radioMale.Checked)
                radioFemale.Checked = false;
            else
                radioFemale.Checked = true;
        }

        /// <summary>
        /// предотвратить сохранение записи без предварительного ввода данных,
        /// принудительно ввести значения полей по умолчанию
        /// </summary>
        private void EmployeeEditControl_BeforeSaveRecordEvent(System.Object sender, EventArgs e)
        {
            // MaleEmployee is taken from the female button, so a record with neither button
            // checked is saved as male.
            if (!radioFemale.Checked)
            {
                // This overwrites whatever the radioMale binding last copied into the row, so the
                // stored flag follows the female button's state at the moment of saving.
                FormData.CurrentRow["MaleEmployee"] = true;
            }
            else
            {
                FormData.CurrentRow["MaleEmployee"] = false;
            }

            // A PrimaryKey of 0 means no entry was picked, and key 1 is used as the default. The
            // control's own PrimaryKey is tested rather than the row, because OnValidation
            // bindings copy into the row only after the control validates.
            if (listDepartmentCode.PrimaryKey == 0)
                FormData.CurrentRow["DepartmentID"] = 1;

            // Each of the three lookups is tested on its own. A record with a department picked
            // but no job title keeps its chosen DepartmentID and gets JobTitleID 1.
            if (listJobTitleCode.PrimaryKey == 0)
                FormData.CurrentRow["JobTitleID"] = 1;

            if (listLocationCode.PrimaryKey == 0)
                FormData.CurrentRow["LocationID"] = 1; // (can't be zero)
        }

        /// <summary>
        /// Each call adds a new Binding for every property, and ControlBindingsCollection throws
        /// ArgumentException when a property already has one. This handler must therefore run at
        /// most once per control instance.
        /// </summary>
        private void EmployeeEditControl_BindControlsEvent(System.Object sender, EventArgs e)
        {
            // Without a bound row, no lookups are initialized and no bindings are added. All of
            // the later steps depend on FormData.DataRowBind.
            if (FormData.DataRowBind != null)
            {
                // The training provider and the three lookups share this form's connection. The
                // browse control is handed the same provider instance that
                // tabEmployeeControl_Selecting later refills.
                _trainingFormData.InitializeFormDataProvider(FormData.PririRixConnection, FormNumbers.EmployeeTrainingForm);
                browseTrainingHistory.SetFormData(_trainingFormData);

                // The lookups receive their connection and form number before their PrimaryKey
                // bindings are added below, so each one is set up before the row's key value
                // reaches it.
                listDepartmentCode.InitializeControl(FormData.PririRixConnection, FormNumbers.Department);
                listLocationCode.InitializeControl(FormData.PririRixConnection, FormNumbers.Location);
                listJobTitleCode.InitializeControl(FormData.PririRixConnection, FormNumbers.JobTitle);

                // Link the controls with the formdata
                textEmployeeCode.DataBindings.Add("Text", FormData.DataRowBind, "EmployeeCode", true, DataSourceUpdateMode.OnValidation);
                // Every binding passes formattingEnabled as true, which lets the binding convert
                // between the column's type and the property's type, including DBNull.
                // OnValidation then holds each copy back until its control validates.
                checkActiveEmployee.DataBindings.Add("Checked", FormData.DataRowBind, "ActiveEmployee", true, DataSourceUpdateMode.OnValidation);
                textFirstName.DataBindings.Add("Text", FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
                textMiddleInitial.DataBindings.Add("Text", FormData.DataRowBind, "MiddleInitial", true, DataSourceUpdateMode.OnValidation);
                textLastName.DataBindings.Add("Text", FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
                // The lookups bind PrimaryKey to the ID column, so the row stores the numeric key,
                // and this is the same property the save handler tests for 0.
                listJobTitleCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "JobTitleID", true, DataSourceUpdateMode.OnValidation);
                textAddress.DataBindings.Add("Text", FormData.DataRowBind, "Address", true, DataSourceUpdateMode.OnValidation);
                textCity.DataBindings.Add("Text", FormData.DataRowBind, "City", true, DataSourceUpdateMode.OnValidation);
                textState.DataBindings.Add("Text", FormData.DataRowBind, "State", true, DataSourceUpdateMode.OnValidation);
                textPostalCode.DataBindings.Add("Text", FormData.DataRowBind, "PostalCode", true, DataSourceUpdateMode.OnValidation);
                textCountry.DataBindings.Add("Text", FormData.DataRowBind, "Country", true, DataSourceUpdateMode.OnValidation);
                textEmail.DataBindings.Add("Text", FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
                listDepartmentCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "DepartmentID", true, DataSourceUpdateMode.OnValidation);
                listLocationCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "LocationID", true, DataSourceUpdateMode.OnValidation);
                phoneWork.DataBindings.Add("Text", FormData.DataRowBind, "WorkPhone", true, DataSourceUpdateMode.OnValidation);
                textExtension.DataBindings.Add("Text", FormData.DataRowBind, "PhoneExtension", true, DataSourceUpdateMode.OnValidation);
                phoneFax.DataBindings.Add("Text", FormData.DataRowBind, "FaxPhone", true, DataSourceUpdateMode.OnValidation);
                phoneCell.DataBindings.Add("Text", FormData.DataRowBind, "CellPhone", true, DataSourceUpdateMode.OnValidation);
                phoneHome.DataBindings.Add("Text", FormData.DataRowBind, "HomePhone", true, DataSourceUpdateMode.OnValidation);
                phoneNightPhone.DataBindings.Add("Text", FormData.DataRowBind, "NightPhone", true, DataSourceUpdateMode.OnValidation);

                // The designer sets DateValue to null, so the three dates bind through that
                // property rather than Text and can show an empty date.
                dateBirthDate.DataBindings.Add("DateValue", FormData.DataRowBind, "BirthDate", true, DataSourceUpdateMode.OnValidation);
                dateHired.DataBindings.Add("DateValue", FormData.DataRowBind, "DateHired", true, DataSourceUpdateMode.OnValidation);
                dateTerminated.DataBindings.Add("DateValue", FormData.DataRowBind, "DateTerminated", true, DataSourceUpdateMode.OnValidation);

                textEmployeeNumber.DataBindings.Add("Text", FormData.DataRowBind, "EmployeeNumber", true, DataSourceUpdateMode.OnValidation);
                textSocialSecurityNumber.DataBindings.Add("Text", FormData.DataRowBind, "SocialSecurityNumber", true, DataSourceUpdateMode.OnValidation);

                textEmergencyContact.DataBindings.Add("Text", FormData.DataRowBind, "EmergencyContact", true, DataSourceUpdateMode.OnValidation);
                phoneEmergencyPhone.DataBindings.Add("Text", FormData.DataRowBind, "EmergencyPhone", true, DataSourceUpdateMode.OnValidation);
                phoneEmergencyCell.DataBindings.Add("Text", FormData.DataRowBind, "EmergencyCell", true, DataSourceUpdateMode.OnValidation);

                textDriversLicenseNumber.DataBindings.Add("Text", FormData.DataRowBind, "DriversLicenseNumber", true, DataSourceUpdateMode.OnValidation);
                textDriversLicenseState.DataBindings.Add("Text", FormData.DataRowBind, "DriversLicenseState", true, DataSourceUpdateMode.OnValidation);
                dateDriversLicenseExpirationDate.DataBindings.Add("DateValue", FormData.DataRowBind, "DriversLicenseExpirationDate", true, DataSourceUpdateMode.OnValidation);

                // Only radioMale is bound to MaleEmployee. radioFemale follows it through
                // radioSex_CheckedChanged and is read back in BeforeSaveRecordEvent.
                radioMale.DataBindings.Add("Checked", FormData.DataRowBind, "MaleEmployee", true, DataSourceUpdateMode.OnValidation);

                textNotes.DataBindings.Add("Text", FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
            }
        }

        /// <summary>
        /// This should implement all the form specific business rules for enabling/disabling fields,
        /// for example based on the value of a checkbox
        /// </summary>
        private void EmployeeEditControl_EnableDisableFieldsEvent(System.Object sender, EventArgs e)
        {
            // A single flag from the base class turns every editable field on or off together.
            bool enableControls = this.EnableControls;

            // Every data-bound control except radioMale is switched here. The two gender buttons
            // and the training grid are not set by this handler.
            textEmployeeCode.Enabled = enableControls;
            checkActiveEmployee.Enabled = enableControls;

            textFirstName.Enabled = enableControls;
            textMiddleInitial.Enabled = enableControls;
            textLastName.Enabled = enableControls;

            listJobTitleCode.Enabled = enableControls;

            textAddress.Enabled = enableControls;
            textCity.Enabled = enableControls;
            textState.Enabled = enableControls;
            textPostalCode.Enabled = enableControls;
            textCountry.Enabled = enableControls;

            textEmail.Enabled = enableControls;

            listDepartmentCode.Enabled = enableControls;
            listLocationCode.Enabled = enableControls;

            phoneHome.Enabled = enableControls;
            phoneFax.Enabled = enableControls;
            phoneWork.Enabled = enableControls;
            textExtension.Enabled = enableControls;
            phoneCell.Enabled = enableControls;
            phoneNightPhone.Enabled = enableControls;

            textEmployeeNumber.Enabled = enableControls;
            textSocialSecurityNumber.Enabled = enableControls;

            dateBirthDate.Enabled = enableControls;
            dateHired.Enabled = enableControls;
            dateTerminated.Enabled = enableControls;

            textEmergencyContact.Enabled = enableControls;
            phoneEmergencyCell.Enabled = enableControls;
            phoneEmergencyPhone.Enabled = enableControls;

            textDriversLicenseNumber.Enabled = enableControls;
            textDriversLicenseState.Enabled = enableControls;
            dateDriversLicenseExpirationDate.Enabled = enableControls;

            textNotes.Enabled = enableControls;
        }

        /// <summary>
        /// One provider exists for the life of the control. It is reused for every record, and only
        /// its CurrentIntegerCriteria changes between fills.
        /// </summary>
        private DataProviders.MasterTables.EmployeeTrainingTable.EmployeeTrainingFormDataProvider _trainingFormData = new DataProviders.MasterTables.EmployeeTrainingTable.EmployeeTrainingFormDataProvider();

        /// <summary>
        /// Each caption comes from the TabLabels, FormLabels or GroupLabels resource classes and
        /// replaces the text the designer gave the label, tab or group.
        /// </summary>
        private void EmployeeEditControl_InitializeControls(System.Object sender, EventArgs e)
        {
            // -------------------------------
            // Tabs
            // -------------------------------
            tabEmployeeControl.TabStop = false;
            tabInfo.Text = TabLabels.Information;
            tabNotes.Text = TabLabels.Notes;

            // -------------------------------
            // Employee
            // -------------------------------

            groupCompany.Text = TabLabels.EmployeeInfo;
            groupStatus.Text = TabLabels.Status;

            labelEmployeeCode.Text = FormLabels.EmployeeCode;
            labelActive.Text = FormLabels.Active;
            labelEmployeeName.Text = FormLabels.EmployeeName;
            labelJobTitle.Text = FormLabels.Title;
            labelAddress.Text = FormLabels.Address;
            labelCountry.Text = FormLabels.Country;
            labelEmail.Text = FormLabels.Email;
            labelDepartmentCode.Text = FormLabels.DepartmentCode;
            labelLocationCode.Text = FormLabels.LocationCode;
            labelWorkPhone.Text = FormLabels.WorkPhone;
            labelExtension.Text = FormLabels.Extension;
            labelFaxNumber.Text = FormLabels.Fax;
            labelCellPhone.Text = FormLabels.CellPhone;
            labelNightPhone.Text = FormLabels.NightPhone;
            labelHomePhone.Text = FormLabels.HomePhone;

            labelEmployeeNumber.Text = FormLabels.EmployeeNumber;
            labelSocialSecurityNumber.Text = FormLabels.SocialSecurityNumber;

            labelBirthDate.Text = FormLabels.BirthDate;
            labelDateHired.Text = FormLabels.DateHired;
            labelDateTerminated.Text = FormLabels.DateTerminated;

            tabContactLicense.Text = TabLabels.EmergencyContactDriversLicense;
            groupEmergencyContact.Text = GroupLabels.EmergencyContact;
            labelEmergencyContact.Text = FormLabels.EmergencyContact;
            labelEmergencyPhone.Text = FormLabels.EmergencyPhone;
            // The emergency cell label reuses FormLabels.CellPhone, so it shows the same caption
            // as labelCellPhone on the first tab.
            labelEmergencyCell.Text = FormLabels.CellPhone;

            groupDriversLicense.Text = GroupLabels.DriversLicense;
            labelDriversLicneseNumber.Text = FormLabels.DriversLicenseNumber;
            labelDriversLicenseState.Text = FormLabels.DriversLicenseState;
            labelDrivesLicenseExpirationDate.Text = FormLabels.ExpirationDate;

            groupGender.Text = GroupLabels.Gender;
            radioFemale.Text = GroupLabels.Female;
            radioMale.Text = GroupLabels.Male;
            groupDates.Text = GroupLabels.Dates;

            tabTrainingHistory.Text = TabLabels.TrainingHistory;

            // set max field length for table view
            textFirstName.MaxLength = 10;
            // These limits replace the designer's MaxLength of 30 on each listed box. For example,
            // first name drops from 30 to 10 and middle initial from 30 to 1. textEmployeeCode is
            // not listed and keeps 30, and the phone controls keep their designer 15.
            textMiddleInitial.MaxLength = 1;
            textLastName.MaxLength = 15;
            textAddress.MaxLength = 40;
            textCity.MaxLength = 20;
            textState.MaxLength = 4;
            textPostalCode.MaxLength = 10;
            textCountry.MaxLength = 20;
            textEmail.MaxLength = 40;
            textExtension.MaxLength = 5;
            textEmployeeNumber.MaxLength = 10;
            textSocialSecurityNumber.MaxLength = 15;
            textEmergencyContact.MaxLength = 40;
            textDriversLicenseNumber.MaxLength = 40;
            textDriversLicenseState.MaxLength = 20;

            // The notes box is multiline, and this limit lifts the designer's 30-character cap for
            // it.
            textNotes.MaxLength = 9999999;

            tabEmployeeControl.TabStop = false;
        }

        /// <summary>
        /// With the designer size of 964 x 546, the tab control becomes 924 x 396 and the notes box
        /// 874 x 326. That 874 width matches the notes box's designer width.
        /// </summary>
        private void EmployeeEditControl_Resize(object sender, System.EventArgs e)
        {
            // set the size of the notes control to fit well within the tab control
            tabEmployeeControl.Height = this.Height - 150;
            // Both sizes are derived from this control's size, and the notes box below reads the
            // tab control's new size. These two lines must therefore run before the notes lines.
            tabEmployeeControl.Width = this.Width - 40;

            textNotes.Height = tabEmployeeControl.Height - 70;
            textNotes.Width = tabEmployeeControl.Width - 50;
        }

        private void EmployeeEditControl_SelectFirstTabEvent(object sender, EventArgs e)
        {
            // Selecting tabInfo first makes textEmployeeCode visible, so the Focus call can reach
            // it.
            tabEmployeeControl.SelectedTab = tabInfo;
            // If EnableControls has disabled textEmployeeCode, Focus returns false and nothing
            // else happens, while the first tab stays selected.
            textEmployeeCode.Focus();
        }

        /// <summary>
        /// Docked to fill tabTrainingHistory. It receives _trainingFormData in the bind handler and
        /// shows whatever that provider last filled.
        /// </summary>
        private BaseBrowse browseTrainingHistory;
        private Label labelEmployeeCode;
        private TextBoxCtrl textEmployeeCode;
        private Label labelCellPhone;
        private Label labelAddress;
        private TextBoxCtrl textFirstName;
        private Label labelEmployeeName;
        private TextBoxCtrl textAddress;
        private Label labelJobTitle;
        private Label labelHomePhone;
        private PhoneNumber phoneHome;
        private PhoneNumber phoneWork;
        private Label labelWorkPhone;
        private Label labelExtension;
        private TextBoxCtrl textCity;
        private TextBoxCtrl textState;
        private TextBoxCtrl textPostalCode;
        private TextBoxCtrl textCountry;
        private Label labelCountry;
        private PhoneNumber phoneCell;
        private TextBoxCtrl textExtension;
        private TextBoxCtrl textNotes;
        /// <summary>
        /// The department, location and job title lookups share the same designer settings:
        /// RequireKey true, AllowNullValue false, CanAddRecord true and PrimaryKey 0 at start.
        /// </summary>
        private ListBoxStandard listDepartmentCode;
        private Label labelDepartmentCode;
        private GroupBox groupStatus;
        private GroupBox groupCompany;
        private TabControl tabEmployeeControl;
        private TabPage tabInfo;
        private TabPage tabNotes;
        private TextBoxCtrl textLastName;
        private TextBoxCtrl textMiddleInitial;
        private ListBoxStandard listLocationCode;
        private Label labelLocationCode;
        private Label labelEmail;
        private TextBoxCtrl textEmail;
        private Label labelFaxNumber;
        private PhoneNumber phoneFax;
        private CheckBoxCtrl checkActiveEmployee;
        private Label labelActive;
        private ListBoxStandard listJobTitleCode;
        private TabPage tabContactLicense;
        private GroupBox groupDriversLicense;
        private Label labelDriversLicneseNumber;
        private TextBoxCtrl textDriversLicenseNumber;
        private TextBoxCtrl textDriversLicenseState;
        private Label labelDriversLicenseState;
        private DateStandard dateDriversLicenseExpirationDate;
        private Label labelDrivesLicenseExpirationDate;
        private GroupBox groupEmergencyContact;
        private Label labelEmergencyContact;
        private TextBoxCtrl textEmergencyContact;
        private PhoneNumber phoneEmergencyCell;
        private Label labelEmergencyCell;
        private Label labelEmergencyPhone;
        private PhoneNumber phoneEmergencyPhone;
        private Label labelNightPhone;
        private PhoneNumber phoneNightPhone;
        private GroupBox groupDates;
        private Label labelDateTerminated;
        private Label labelBirthDate;
        private DateStandard dateTerminated;
        private DateStandard dateBirthDate;
        private DateStandard dateHired;
        private Label labelDateHired;
        private TextBoxCtrl textEmployeeNumber;
        private Label labelEmployeeNumber;
        private GroupBox groupGender;
        private RadioButton radioFemale;
        private RadioButton radioMale;
        private TabPage tabTrainingHistory;
        private TextBoxCtrl textSocialSecurityNumber;
        private Label labelSocialSecurityNumber;

        private IContainer components = null;

        /// <summary>
        /// components is null unless the designer adds components, so it is only disposed when
        /// present.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs on both paths, including calls with disposing false, so the base
            // class releases its own resources either way.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and nests them into four tab pages, in the order information,
        /// contact and license, notes, and training history. It sets positions and sizes and gives
        /// each text and phone box uppercase character casing. Layout is suspended on each
        /// container first and resumed at the end, so the many size and location changes are laid
        /// out together. The label texts and several MaxLength values set here are replaced later
        /// in the InitializeControls handler. checkActiveEmployee starts checked until its binding
        /// supplies the row's value.
        /// </summary>
        private void InitializeComponent()
        {
            this.browseTrainingHistory = new BaseBrowse();
            this.labelEmployeeCode = new Label();
            this.textEmployeeCode = new TextBoxCtrl();
            this.labelCellPhone = new Label();
            this.labelAddress = new Label();
            this.textFirstName = new TextBoxCtrl();
            this.labelEmployeeName = new Label();
            this.textAddress = new TextBoxCtrl();
            this.labelJobTitle = new Label();
            this.labelHomePhone = new Label();
            this.phoneHome = new PhoneNumber();
            this.phoneWork = new PhoneNumber();
            this.labelWorkPhone = new Label();
            this.labelExtension = new Label();
            this.textCity = new TextBoxCtrl();
            this.textState = new TextBoxCtrl();
            this.textPostalCode = new TextBoxCtrl();
            this.textCountry = new TextBoxCtrl();
            this.labelCountry = new Label();
            this.phoneCell = new PhoneNumber();
            this.textExtension = new TextBoxCtrl();
            this.textNotes = new TextBoxCtrl();
            this.listDepartmentCode = new ListBoxStandard();
            this.labelDepartmentCode = new Label();
            this.groupStatus = new GroupBox();
            this.labelNightPhone = new Label();
            this.phoneNightPhone = new PhoneNumber();
            this.labelFaxNumber = new Label();
            this.phoneFax = new PhoneNumber();
            this.groupCompany = new GroupBox();
            this.listJobTitleCode = new ListBoxStandard();
            this.listLocationCode = new ListBoxStandard();
            this.labelLocationCode = new Label();
            this.labelEmail = new Label();
            this.textEmail = new TextBoxCtrl();
            this.textLastName = new TextBoxCtrl();
            this.textMiddleInitial = new TextBoxCtrl();
            this.tabEmployeeControl = new TabControl();
            this.tabInfo = new TabPage();
            this.tabContactLicense = new TabPage();
            this.groupGender = new GroupBox();
            this.radioFemale = new RadioButton();
            this.radioMale = new RadioButton();
            this.groupDates = new GroupBox();
            this.labelDateTerminated = new Label();
            this.labelBirthDate = new Label();
            this.dateTerminated = new DateStandard();
            this.dateBirthDate = new DateStandard();
            this.dateHired = new DateStandard();
            this.labelDateHired = new Label();
            this.textEmployeeNumber = new TextBoxCtrl();
            this.labelEmployeeNumber = new Label();
            this.groupDriversLicense = new GroupBox();
            this.textDriversLicenseNumber = new TextBoxCtrl();
            this.textDriversLicenseState = new TextBoxCtrl();
            this.dateDriversLicenseExpirationDate = new DateStandard();
            this.labelDriversLicneseNumber = new Label();
            this.labelDriversLicenseState = new Label();
            this.labelDrivesLicenseExpirationDate = new Label();
            this.groupEmergencyContact = new GroupBox();
            this.labelEmergencyContact = new Label();
            this.textEmergencyContact = new TextBoxCtrl();
            this.phoneEmergencyCell = new PhoneNumber();
            this.labelEmergencyCell = new Label();
            this.labelEmergencyPhone = new Label();
            this.phoneEmergencyPhone = new PhoneNumber();
            this.tabNotes = new TabPage();
            this.tabTrainingHistory = new TabPage();
            this.checkActiveEmployee = new CheckBoxCtrl();
            this.labelActive = new Label();
            this.textSocialSecurityNumber = new TextBoxCtrl();
            this.labelSocialSecurityNumber = new Label();
            this.groupStatus.SuspendLayout();
            this.groupCompany.SuspendLayout();
            this.tabEmployeeControl.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.tabContactLicense.SuspendLayout();
            this.groupGender.SuspendLayout();
            this.groupDates.SuspendLayout();
            this.groupDriversLicense.SuspendLayout();
            this.groupEmergencyContact.SuspendLayout();
            this.tabNotes.SuspendLayout();
            this.tabTrainingHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // browseTrainingHistory
            // 
            this.browseTrainingHistory.Dock = DockStyle.Fill;
            this.browseTrainingHistory.Font = new Font("Microsoft Sans Serif", 9F);
            this.browseTrainingHistory.Location = new Point(0, 0);
            this.browseTrainingHistory.Name = "browseTrainingHistory";
            this.browseTrainingHistory.Size = new Size(917, 366);
            this.browseTrainingHistory.TabIndex = 0;
            // 
            // labelEmployeeCode
            // 
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new Point(144, 90);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new Size(118, 15);
            this.labelEmployeeCode.TabIndex = 1;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
            // 
            // textEmployeeCode
            // 
            this.textEmployeeCode.CharacterCasing = CharacterCasing.Upper;
            this.textEmployeeCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.textEmployeeCode.Location = new Point(276, 87);
            this.textEmployeeCode.MaxLength = 30;
            this.textEmployeeCode.Name = "textEmployeeCode";
            this.textEmployeeCode.Size = new Size(293, 21);
            this.textEmployeeCode.TabIndex = 2;
            // 
            // labelCellPhone
            // 
            this.labelCellPhone.AutoSize = true;
            this.labelCellPhone.Location = new Point(24, 121);
            this.labelCellPhone.Name = "labelCellPhone";
            this.labelCellPhone.Size = new Size(91, 15);
            this.labelCellPhone.TabIndex = 6;
            this.labelCellPhone.Text = "labelCellPhone";
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new Point(16, 92);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new Size(78, 15);
            this.labelAddress.TabIndex = 6;
            this.labelAddress.Text = "labelAddress";
            // 
            // textFirstName
            // 
            this.textFirstName.CharacterCasing = CharacterCasing.Upper;
            this.textFirstName.Font = new Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new Point(144, 31);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new Size(109, 21);
            this.textFirstName.TabIndex = 1;
            // 
            // labelEmployeeName
            // 
            this.labelEmployeeName.AutoSize = true;
            this.labelEmployeeName.Location = new Point(16, 34);
            this.labelEmployeeName.Name = "labelEmployeeName";
            this.labelEmployeeName.Size = new Size(123, 15);
            this.labelEmployeeName.TabIndex = 0;
            this.labelEmployeeName.Text = "labelEmployeeName";
            // 
            // textAddress
            // 
            this.textAddress.CharacterCasing = CharacterCasing.Upper;
            this.textAddress.Font = new Font("Microsoft Sans Serif", 9F);
            this.textAddress.Location = new Point(144, 89);
            this.textAddress.MaxLength = 30;
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new Size(368, 21);
            this.textAddress.TabIndex = 7;
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.AutoSize = true;
            this.labelJobTitle.Location = new Point(16, 63);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new Size(77, 15);
            this.labelJobTitle.TabIndex = 4;
            this.labelJobTitle.Text = "labelJobTitle";
            // 
            // labelHomePhone
            // 
            this.labelHomePhone.AutoSize = true;
            this.labelHomePhone.Location = new Point(24, 150);
            this.labelHomePhone.Name = "labelHomePhone";
            this.labelHomePhone.Size = new Size(104, 15);
            this.labelHomePhone.TabIndex = 8;
            this.labelHomePhone.Text = "labelHomePhone";
            // 
            // phoneHome
            // 
            this.phoneHome.CharacterCasing = CharacterCasing.Upper;
            this.phoneHome.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneHome.Location = new Point(155, 147);
            this.phoneHome.MaxLength = 15;
            this.phoneHome.Name = "phoneHome";
            this.phoneHome.Size = new Size(105, 21);
            this.phoneHome.TabIndex = 9;
            // 
            // phoneWork
            // 
            this.phoneWork.CharacterCasing = CharacterCasing.Upper;
            this.phoneWork.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneWork.Location = new Point(155, 31);
            this.phoneWork.MaxLength = 15;
            this.phoneWork.Name = "phoneWork";
            this.phoneWork.Size = new Size(105, 21);
            this.phoneWork.TabIndex = 1;
            // 
            // labelWorkPhone
            // 
            this.labelWorkPhone.AutoSize = true;
            this.labelWorkPhone.Location = new Point(24, 34);
            this.labelWorkPhone.Name = "labelWorkPhone";
            this.labelWorkPhone.Size = new Size(98, 15);
            this.labelWorkPhone.TabIndex = 0;
            this.labelWorkPhone.Text = "labelWorkPhone";
            // 
            // labelExtension
            // 
            this.labelExtension.AutoSize = true;
            this.labelExtension.Location = new Point(24, 63);
            this.labelExtension.Name = "labelExtension";
            this.labelExtension.Size = new Size(88, 15);
            this.labelExtension.TabIndex = 2;
            this.labelExtension.Text = "labelExtension";
            // 
            // textCity
            // 
            this.textCity.CharacterCasing = CharacterCasing.Upper;
            this.textCity.Font = new Font("Microsoft Sans Serif", 9F);
            this.textCity.Location = new Point(144, 118);
            this.textCity.MaxLength = 30;
            this.textCity.Name = "textCity";
            this.textCity.Size = new Size(209, 21);
            this.textCity.TabIndex = 8;
            // 
            // textState
            // 
            this.textState.CharacterCasing = CharacterCasing.Upper;
            this.textState.Font = new Font("Microsoft Sans Serif", 9F);
            this.textState.Location = new Point(359, 118);
            this.textState.MaxLength = 30;
            this.textState.Name = "textState";
            this.textState.Size = new Size(50, 21);
            this.textState.TabIndex = 9;
            // 
            // textPostalCode
            // 
            this.textPostalCode.CharacterCasing = CharacterCasing.Upper;
            this.textPostalCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.textPostalCode.Location = new Point(415, 118);
            this.textPostalCode.MaxLength = 30;
            this.textPostalCode.Name = "textPostalCode";
            this.textPostalCode.Size = new Size(97, 21);
            this.textPostalCode.TabIndex = 10;
            // 
            // textCountry
            // 
            this.textCountry.CharacterCasing = CharacterCasing.Upper;
            this.textCountry.Font = new Font("Microsoft Sans Serif", 9F);
            this.textCountry.Location = new Point(144, 147);
            this.textCountry.MaxLength = 30;
            this.textCountry.Name = "textCountry";
            this.textCountry.Size = new Size(209, 21);
            this.textCountry.TabIndex = 12;
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.Location = new Point(16, 150);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new Size(75, 15);
            this.labelCountry.TabIndex = 11;
            this.labelCountry.Text = "labelCountry";
            // 
            // phoneCell
            // 
            this.phoneCell.CharacterCasing = CharacterCasing.Upper;
            this.phoneCell.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneCell.Location = new Point(155, 118);
            this.phoneCell.MaxLength = 15;
            this.phoneCell.Name = "phoneCell";
            this.phoneCell.Size = new Size(105, 21);
            this.phoneCell.TabIndex = 7;
            // 
            // textExtension
            // 
            this.textExtension.CharacterCasing = CharacterCasing.Upper;
            this.textExtension.Font = new Font("Microsoft Sans Serif", 9F);
            this.textExtension.Location = new Point(155, 60);
            this.textExtension.MaxLength = 30;
            this.textExtension.Name = "textExtension";
            this.textExtension.Size = new Size(51, 21);
            this.textExtension.TabIndex = 3;
            // 
            // textNotes
            // 
            this.textNotes.CharacterCasing = CharacterCasing.Upper;
            this.textNotes.Font = new Font("Microsoft Sans Serif", 9F);
            this.textNotes.Location = new Point(22, 22);
            this.textNotes.MaxLength = 30;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.ScrollBars = ScrollBars.Vertical;
            this.textNotes.Size = new Size(874, 333);
            this.textNotes.TabIndex = 0;
            // 
            // listDepartmentCode
            // 
            this.listDepartmentCode.AllowNullValue = false;
            this.listDepartmentCode.AutoValidate = AutoValidate.Disable;
            this.listDepartmentCode.BackColor = Color.Transparent;
            this.listDepartmentCode.CanAddRecord = true;
            this.listDepartmentCode.DefaultFilter = "NO FILTER";
            this.listDepartmentCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.listDepartmentCode.HasShortCutKey = true;
            this.listDepartmentCode.HasUnknownCode = true;
            this.listDepartmentCode.IsNumericField = false;
            this.listDepartmentCode.Location = new Point(144, 204);
            this.listDepartmentCode.Margin = new Padding(12);
            this.listDepartmentCode.MaximumLength = 32767;
            this.listDepartmentCode.MaximumSize = new Size(335, 22);
            this.listDepartmentCode.MinimumSize = new Size(335, 22);
            this.listDepartmentCode.Name = "listDepartmentCode";
            this.listDepartmentCode.PrimaryKey = 0;
            this.listDepartmentCode.RequireKey = true;
            this.listDepartmentCode.Size = new Size(335, 22);
            this.listDepartmentCode.TabIndex = 16;
            // 
            // labelDepartmentCode
            // 
            this.labelDepartmentCode.AutoSize = true;
            this.labelDepartmentCode.Location = new Point(16, 208);
            this.labelDepartmentCode.Name = "labelDepartmentCode";
            this.labelDepartmentCode.Size = new Size(128, 15);
            this.labelDepartmentCode.TabIndex = 15;
            this.labelDepartmentCode.Text = "labelDepartmentCode";
            // 
            // groupStatus
            // 
            this.groupStatus.Controls.Add(this.labelNightPhone);
            this.groupStatus.Controls.Add(this.phoneNightPhone);
            this.groupStatus.Controls.Add(this.phoneHome);
            this.groupStatus.Controls.Add(this.labelHomePhone);
            this.groupStatus.Controls.Add(this.labelFaxNumber);
            this.groupStatus.Controls.Add(this.phoneFax);
            this.groupStatus.Controls.Add(this.labelCellPhone);
            this.groupStatus.Controls.Add(this.labelWorkPhone);
            this.groupStatus.Controls.Add(this.phoneWork);
            this.groupStatus.Controls.Add(this.labelExtension);
            this.groupStatus.Controls.Add(this.phoneCell);
            this.groupStatus.Controls.Add(this.textExtension);
            this.groupStatus.Location = new Point(590, 18);
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.Size = new Size(303, 315);
            this.groupStatus.TabIndex = 1;
            this.groupStatus.TabStop = false;
            this.groupStatus.Text = "groupStatus";
            // 
            // labelNightPhone
            // 
            this.labelNightPhone.AutoSize = true;
            this.labelNightPhone.Location = new Point(24, 179);
            this.labelNightPhone.Name = "labelNightPhone";
            this.labelNightPhone.Size = new Size(99, 15);
            this.labelNightPhone.TabIndex = 10;
            this.labelNightPhone.Text = "labelNightPhone";
            // 
            // phoneNightPhone
            // 
            this.phoneNightPhone.CharacterCasing = CharacterCasing.Upper;
            this.phoneNightPhone.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneNightPhone.Location = new Point(155, 176);
            this.phoneNightPhone.MaxLength = 15;
            this.phoneNightPhone.Name = "phoneNightPhone";
            this.phoneNightPhone.Size = new Size(105, 21);
            this.phoneNightPhone.TabIndex = 11;
            // 
            // labelFaxNumber
            // 
            this.labelFaxNumber.AutoSize = true;
            this.labelFaxNumber.Location = new Point(24, 92);
            this.labelFaxNumber.Name = "labelFaxNumber";
            this.labelFaxNumber.Size = new Size(99, 15);
            this.labelFaxNumber.TabIndex = 4;
            this.labelFaxNumber.Text = "labelFaxNumber";
            // 
            // phoneFax
            // 
            this.phoneFax.CharacterCasing = CharacterCasing.Upper;
            this.phoneFax.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneFax.Location = new Point(155, 89);
            this.phoneFax.MaxLength = 15;
            this.phoneFax.Name = "phoneFax";
            this.phoneFax.Size = new Size(105, 21);
            this.phoneFax.TabIndex = 5;
            // 
            // groupCompany
            // 
            this.groupCompany.Controls.Add(this.listJobTitleCode);
            this.groupCompany.Controls.Add(this.listLocationCode);
            this.groupCompany.Controls.Add(this.labelLocationCode);
            this.groupCompany.Controls.Add(this.labelEmail);
            this.groupCompany.Controls.Add(this.textEmail);
            this.groupCompany.Controls.Add(this.textLastName);
            this.groupCompany.Controls.Add(this.textMiddleInitial);
            this.groupCompany.Controls.Add(this.labelEmployeeName);
            this.groupCompany.Controls.Add(this.labelAddress);
            this.groupCompany.Controls.Add(this.labelDepartmentCode);
            this.groupCompany.Controls.Add(this.textFirstName);
            this.groupCompany.Controls.Add(this.listDepartmentCode);
            this.groupCompany.Controls.Add(this.labelJobTitle);
            this.groupCompany.Controls.Add(this.textAddress);
            this.groupCompany.Controls.Add(this.textCountry);
            this.groupCompany.Controls.Add(this.textCity);
            this.groupCompany.Controls.Add(this.labelCountry);
            this.groupCompany.Controls.Add(this.textState);
            this.groupCompany.Controls.Add(this.textPostalCode);
            this.groupCompany.Location = new Point(25, 18);
            this.groupCompany.Name = "groupCompany";
            this.groupCompany.Size = new Size(545, 315);
            this.groupCompany.TabIndex = 0;
            this.groupCompany.TabStop = false;
            this.groupCompany.Text = "groupCompany";
            // 
            // listJobTitleCode
            // 
            this.listJobTitleCode.AllowNullValue = false;
            this.listJobTitleCode.AutoValidate = AutoValidate.Disable;
            this.listJobTitleCode.BackColor = Color.Transparent;
            this.listJobTitleCode.CanAddRecord = true;
            this.listJobTitleCode.DefaultFilter = "NO FILTER";
            this.listJobTitleCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.listJobTitleCode.HasShortCutKey = true;
            this.listJobTitleCode.HasUnknownCode = true;
            this.listJobTitleCode.IsNumericField = false;
            this.listJobTitleCode.Location = new Point(143, 60);
            this.listJobTitleCode.Margin = new Padding(12);
            this.listJobTitleCode.MaximumLength = 32767;
            this.listJobTitleCode.MaximumSize = new Size(335, 22);
            this.listJobTitleCode.MinimumSize = new Size(335, 22);
            this.listJobTitleCode.Name = "listJobTitleCode";
            this.listJobTitleCode.PrimaryKey = 0;
            this.listJobTitleCode.RequireKey = true;
            this.listJobTitleCode.Size = new Size(335, 22);
            this.listJobTitleCode.TabIndex = 5;
            // 
            // listLocationCode
            // 
            this.listLocationCode.AllowNullValue = false;
            this.listLocationCode.AutoValidate = AutoValidate.Disable;
            this.listLocationCode.BackColor = Color.Transparent;
            this.listLocationCode.CanAddRecord = true;
            this.listLocationCode.DefaultFilter = "NO FILTER";
            this.listLocationCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.listLocationCode.HasShortCutKey = true;
            this.listLocationCode.HasUnknownCode = true;
            this.listLocationCode.IsNumericField = false;
            this.listLocationCode.Location = new Point(144, 234);
            this.listLocationCode.Margin = new Padding(12);
            this.listLocationCode.MaximumLength = 32767;
            this.listLocationCode.MaximumSize = new Size(335, 22);
            this.listLocationCode.MinimumSize = new Size(335, 22);
            this.listLocationCode.Name = "listLocationCode";
            this.listLocationCode.PrimaryKey = 0;
            this.listLocationCode.RequireKey = true;
            this.listLocationCode.Size = new Size(335, 22);
            this.listLocationCode.TabIndex = 18;
            // 
            // labelLocationCode
            // 
            this.labelLocationCode.AutoSize = true;
            this.labelLocationCode.Location = new Point(16, 238);
            this.labelLocationCode.Name = "labelLocationCode";
            this.labelLocationCode.Size = new Size(110, 15);
            this.labelLocationCode.TabIndex = 17;
            this.labelLocationCode.Text = "labelLocationCode";
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new Point(16, 179);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new Size(66, 15);
            this.labelEmail.TabIndex = 13;
            this.labelEmail.Text = "labelEmail";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = CharacterCasing.Upper;
            this.textEmail.Font = new Font("Microsoft Sans Serif", 9F);
            this.textEmail.Location = new Point(144, 176);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new Size(374, 21);
            this.textEmail.TabIndex = 14;
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = CharacterCasing.Upper;
            this.textLastName.Font = new Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new Point(290, 31);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new Size(162, 21);
            this.textLastName.TabIndex = 3;
            // 
            // textMiddleInitial
            // 
            this.textMiddleInitial.CharacterCasing = CharacterCasing.Upper;
            this.textMiddleInitial.Font = new Font("Microsoft Sans Serif", 9F);
            this.textMiddleInitial.Location = new Point(259, 31);
            this.textMiddleInitial.MaxLength = 30;
            this.textMiddleInitial.Name = "textMiddleInitial";
            this.textMiddleInitial.Size = new Size(25, 21);
            this.textMiddleInitial.TabIndex = 2;
            // 
            // tabEmployeeControl
            // 
            this.tabEmployeeControl.Controls.Add(this.tabInfo);
            this.tabEmployeeControl.Controls.Add(this.tabContactLicense);
            this.tabEmployeeControl.Controls.Add(this.tabNotes);
            this.tabEmployeeControl.Controls.Add(this.tabTrainingHistory);
            this.tabEmployeeControl.Location = new Point(22, 132);
            this.tabEmployeeControl.Name = "tabEmployeeControl";
            this.tabEmployeeControl.SelectedIndex = 0;
            this.tabEmployeeControl.Size = new Size(925, 394);
            this.tabEmployeeControl.TabIndex = 5;
            this.tabEmployeeControl.TabStop = false;
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.groupCompany);
            this.tabInfo.Controls.Add(this.groupStatus);
            this.tabInfo.Location = new Point(4, 24);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Padding = new Padding(3);
            this.tabInfo.Size = new Size(917, 366);
            this.tabInfo.TabIndex = 0;
            this.tabInfo.Text = "tabInfo";
            this.tabInfo.UseVisualStyleBackColor = true;
            // 
            // tabContactLicense
            // 
            this.tabContactLicense.Controls.Add(this.groupGender);
            this.tabContactLicense.Controls.Add(this.groupDates);
            this.tabContactLicense.Controls.Add(this.groupDriversLicense);
            this.tabContactLicense.Controls.Add(this.groupEmergencyContact);
            this.tabContactLicense.Location = new Point(4, 24);
            this.tabContactLicense.Name = "tabContactLicense";
            this.tabContactLicense.Size = new Size(917, 366);
            this.tabContactLicense.TabIndex = 2;
            this.tabContactLicense.Text = "tabContactLicense";
            this.tabContactLicense.UseVisualStyleBackColor = true;
            // 
            // groupGender
            // 
            this.groupGender.Controls.Add(this.radioFemale);
            this.groupGender.Controls.Add(this.radioMale);
            this.groupGender.Location = new Point(591, 244);
            this.groupGender.Name = "groupGender";
            this.groupGender.Size = new Size(286, 79);
            this.groupGender.TabIndex = 3;
            this.groupGender.TabStop = false;
            this.groupGender.Text = "groupGender";
            // 
            // radioFemale
            // 
            this.radioFemale.AutoSize = true;
            this.radioFemale.Location = new Point(148, 40);
            this.radioFemale.Name = "radioFemale";
            this.radioFemale.Size = new Size(82, 17);
            this.radioFemale.TabIndex = 1;
            this.radioFemale.TabStop = true;
            this.radioFemale.Text = "radioFemale";
            this.radioFemale.UseVisualStyleBackColor = true;
            // 
            // radioMale
            // 
            this.radioMale.AutoSize = true;
            this.radioMale.Location = new Point(35, 40);
            this.radioMale.Name = "radioMale";
            this.radioMale.Size = new Size(73, 17);
            this.radioMale.TabIndex = 0;
            this.radioMale.TabStop = true;
            this.radioMale.Text = "radioMaile";
            this.radioMale.UseVisualStyleBackColor = true;
            // 
            // groupDates
            // 
            this.groupDates.Controls.Add(this.textSocialSecurityNumber);
            this.groupDates.Controls.Add(this.labelSocialSecurityNumber);
            this.groupDates.Controls.Add(this.labelDateTerminated);
            this.groupDates.Controls.Add(this.labelBirthDate);
            this.groupDates.Controls.Add(this.dateTerminated);
            this.groupDates.Controls.Add(this.dateBirthDate);
            this.groupDates.Controls.Add(this.dateHired);
            this.groupDates.Controls.Add(this.labelDateHired);
            this.groupDates.Controls.Add(this.textEmployeeNumber);
            this.groupDates.Controls.Add(this.labelEmployeeNumber);
            this.groupDates.Location = new Point(591, 37);
            this.groupDates.Name = "groupDates";
            this.groupDates.Size = new Size(287, 189);
            this.groupDates.TabIndex = 2;
            this.groupDates.TabStop = false;
            this.groupDates.Text = "groupDates";
            // 
            // labelDateTerminated
            // 
            this.labelDateTerminated.AutoSize = true;
            this.labelDateTerminated.Location = new Point(17, 152);
            this.labelDateTerminated.Name = "labelDateTerminated";
            this.labelDateTerminated.Size = new Size(123, 15);
            this.labelDateTerminated.TabIndex = 8;
            this.labelDateTerminated.Text = "labelDateTerminated";
            // 
            // labelBirthDate
            // 
            this.labelBirthDate.AutoSize = true;
            this.labelBirthDate.Location = new Point(17, 93);
            this.labelBirthDate.Name = "labelBirthDate";
            this.labelBirthDate.Size = new Size(85, 15);
            this.labelBirthDate.TabIndex = 4;
            this.labelBirthDate.Text = "labelBirthDate";
            // 
            // dateTerminated
            // 
            this.dateTerminated.DateValue = null;
            this.dateTerminated.Font = new Font("Microsoft Sans Serif", 9F);
            this.dateTerminated.Location = new Point(148, 149);
            this.dateTerminated.MaximumSize = new Size(80, 21);
            this.dateTerminated.MinimumSize = new Size(80, 21);
            this.dateTerminated.Name = "dateTerminated";
            this.dateTerminated.Size = new Size(80, 21);
            this.dateTerminated.TabIndex = 9;
            // 
            // dateBirthDate
            // 
            this.dateBirthDate.DateValue = null;
            this.dateBirthDate.Font = new Font("Microsoft Sans Serif", 9F);
            this.dateBirthDate.Location = new Point(148, 90);
            this.dateBirthDate.MaximumSize = new Size(80, 21);
            this.dateBirthDate.MinimumSize = new Size(80, 21);
            this.dateBirthDate.Name = "dateBirthDate";
            this.dateBirthDate.Size = new Size(80, 21);
            this.dateBirthDate.TabIndex = 5;
            // 
            // dateHired
            // 
            this.dateHired.DateValue = null;
            this.dateHired.Font = new Font("Microsoft Sans Serif", 9F);
            this.dateHired.Location = new Point(148, 119);
            this.dateHired.MaximumSize = new Size(80, 21);
            this.dateHired.MinimumSize = new Size(80, 21);
            this.dateHired.Name = "dateHired";
            this.dateHired.Size = new Size(80, 21);
            this.dateHired.TabIndex = 7;
            // 
            // labelDateHired
            // 
            this.labelDateHired.AutoSize = true;
            this.labelDateHired.Location = new Point(17, 122);
            this.labelDateHired.Name = "labelDateHired";
            this.labelDateHired.Size = new Size(90, 15);
            this.labelDateHired.TabIndex = 6;
            this.labelDateHired.Text = "labelDateHired";
            // 
            // textEmployeeNumber
            // 
            this.textEmployeeNumber.CharacterCasing = CharacterCasing.Upper;
            this.textEmployeeNumber.Font = new Font("Microsoft Sans Serif", 9F);
            this.textEmployeeNumber.Location = new Point(148, 34);
            this.textEmployeeNumber.MaxLength = 30;
            this.textEmployeeNumber.Name = "textEmployeeNumber";
            this.textEmployeeNumber.Size = new Size(116, 21);
            this.textEmployeeNumber.TabIndex = 1;
            // 
            // labelEmployeeNumber
            // 
            this.labelEmployeeNumber.AutoSize = true;
            this.labelEmployeeNumber.Location = new Point(17, 37);
            this.labelEmployeeNumber.Name = "labelEmployeeNumber";
            this.labelEmployeeNumber.Size = new Size(134, 15);
            this.labelEmployeeNumber.TabIndex = 0;
            this.labelEmployeeNumber.Text = "labelEmployeeNumber";
            // 
            // groupDriversLicense
            // 
            this.groupDriversLicense.Controls.Add(this.textDriversLicenseNumber);
            this.groupDriversLicense.Controls.Add(this.textDriversLicenseState);
            this.groupDriversLicense.Controls.Add(this.dateDriversLicenseExpirationDate);
            this.groupDriversLicense.Controls.Add(this.labelDriversLicneseNumber);
            this.groupDriversLicense.Controls.Add(this.labelDriversLicenseState);
            this.groupDriversLicense.Controls.Add(this.labelDrivesLicenseExpirationDate);
            this.groupDriversLicense.Location = new Point(26, 189);
            this.groupDriversLicense.Name = "groupDriversLicense";
            this.groupDriversLicense.Size = new Size(533, 134);
            this.groupDriversLicense.TabIndex = 1;
            this.groupDriversLicense.TabStop = false;
            this.groupDriversLicense.Text = "groupDriversLicense";
            // 
            // textDriversLicenseNumber
            // 
            this.textDriversLicenseNumber.CharacterCasing = CharacterCasing.Upper;
            this.textDriversLicenseNumber.Font = new Font("Microsoft Sans Serif", 9F);
            this.textDriversLicenseNumber.Location = new Point(173, 35);
            this.textDriversLicenseNumber.MaxLength = 30;
            this.textDriversLicenseNumber.Name = "textDriversLicenseNumber";
            this.textDriversLicenseNumber.Size = new Size(332, 21);
            this.textDriversLicenseNumber.TabIndex = 1;
            // 
            // textDriversLicenseState
            // 
            this.textDriversLicenseState.CharacterCasing = CharacterCasing.Upper;
            this.textDriversLicenseState.Font = new Font("Microsoft Sans Serif", 9F);
            this.textDriversLicenseState.Location = new Point(173, 62);
            this.textDriversLicenseState.MaxLength = 30;
            this.textDriversLicenseState.Name = "textDriversLicenseState";
            this.textDriversLicenseState.Size = new Size(332, 21);
            this.textDriversLicenseState.TabIndex = 3;
            // 
            // dateDriversLicenseExpirationDate
            // 
            this.dateDriversLicenseExpirationDate.DateValue = null;
            this.dateDriversLicenseExpirationDate.Font = new Font("Microsoft Sans Serif", 9F);
            this.dateDriversLicenseExpirationDate.Location = new Point(173, 89);
            this.dateDriversLicenseExpirationDate.MaximumSize = new Size(80, 21);
            this.dateDriversLicenseExpirationDate.MinimumSize = new Size(80, 21);
            this.dateDriversLicenseExpirationDate.Name = "dateDriversLicenseExpirationDate";
            this.dateDriversLicenseExpirationDate.Size = new Size(80, 21);
            this.dateDriversLicenseExpirationDate.TabIndex = 5;
            // 
            // labelDriversLicneseNumber
            // 
            this.labelDriversLicneseNumber.AutoSize = true;
            this.labelDriversLicneseNumber.Location = new Point(30, 38);
            this.labelDriversLicneseNumber.Name = "labelDriversLicneseNumber";
            this.labelDriversLicneseNumber.Size = new Size(160, 15);
            this.labelDriversLicneseNumber.TabIndex = 0;
            this.labelDriversLicneseNumber.Text = "labelDriversLicenseNumber";
            // 
            // labelDriversLicenseState
            // 
            this.labelDriversLicenseState.AutoSize = true;
            this.labelDriversLicenseState.Location = new Point(30, 65);
            this.labelDriversLicenseState.Name = "labelDriversLicenseState";
            this.labelDriversLicenseState.Size = new Size(143, 15);
            this.labelDriversLicenseState.TabIndex = 2;
            this.labelDriversLicenseState.Text = "labelDriversLicenseState";
            // 
            // labelDrivesLicenseExpirationDate
            // 
            this.labelDrivesLicenseExpirationDate.AutoSize = true;
            this.labelDrivesLicenseExpirationDate.Location = new Point(30, 92);
            this.labelDrivesLicenseExpirationDate.Name = "labelDrivesLicenseExpirationDate";
            this.labelDrivesLicenseExpirationDate.Size = new Size(202, 15);
            this.labelDrivesLicenseExpirationDate.TabIndex = 4;
            this.labelDrivesLicenseExpirationDate.Text = "labelDriversLicesnseExpirationDate";
            // 
            // groupEmergencyContact
            // 
            this.groupEmergencyContact.Controls.Add(this.labelEmergencyContact);
            this.groupEmergencyContact.Controls.Add(this.textEmergencyContact);
            this.groupEmergencyContact.Controls.Add(this.phoneEmergencyCell);
            this.groupEmergencyContact.Controls.Add(this.labelEmergencyCell);
            this.groupEmergencyContact.Controls.Add(this.labelEmergencyPhone);
            this.groupEmergencyContact.Controls.Add(this.phoneEmergencyPhone);
            this.groupEmergencyContact.Location = new Point(26, 37);
            this.groupEmergencyContact.Name = "groupEmergencyContact";
            this.groupEmergencyContact.Size = new Size(533, 134);
            this.groupEmergencyContact.TabIndex = 0;
            this.groupEmergencyContact.TabStop = false;
            this.groupEmergencyContact.Text = "groupEmergencyContact";
            // 
            // labelEmergencyContact
            // 
            this.labelEmergencyContact.AutoSize = true;
            this.labelEmergencyContact.Location = new Point(30, 37);
            this.labelEmergencyContact.Name = "labelEmergencyContact";
            this.labelEmergencyContact.Size = new Size(137, 15);
            this.labelEmergencyContact.TabIndex = 0;
            this.labelEmergencyContact.Text = "labelEmergencyContact";
            // 
            // textEmergencyContact
            // 
            this.textEmergencyContact.CharacterCasing = CharacterCasing.Upper;
            this.textEmergencyContact.Font = new Font("Microsoft Sans Serif", 9F);
            this.textEmergencyContact.Location = new Point(173, 34);
            this.textEmergencyContact.MaxLength = 30;
            this.textEmergencyContact.Name = "textEmergencyContact";
            this.textEmergencyContact.Size = new Size(332, 21);
            this.textEmergencyContact.TabIndex = 1;
            // 
            // phoneEmergencyCell
            // 
            this.phoneEmergencyCell.CharacterCasing = CharacterCasing.Upper;
            this.phoneEmergencyCell.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneEmergencyCell.Location = new Point(173, 90);
            this.phoneEmergencyCell.MaxLength = 15;
            this.phoneEmergencyCell.Name = "phoneEmergencyCell";
            this.phoneEmergencyCell.Size = new Size(105, 21);
            this.phoneEmergencyCell.TabIndex = 5;
            // 
            // labelEmergencyCell
            // 
            this.labelEmergencyCell.AutoSize = true;
            this.labelEmergencyCell.Location = new Point(30, 93);
            this.labelEmergencyCell.Name = "labelEmergencyCell";
            this.labelEmergencyCell.Size = new Size(117, 15);
            this.labelEmergencyCell.TabIndex = 4;
            this.labelEmergencyCell.Text = "labelEmergencyCell";
            // 
            // labelEmergencyPhone
            // 
            this.labelEmergencyPhone.AutoSize = true;
            this.labelEmergencyPhone.Location = new Point(30, 64);
            this.labelEmergencyPhone.Name = "labelEmergencyPhone";
            this.labelEmergencyPhone.Size = new Size(132, 15);
            this.labelEmergencyPhone.TabIndex = 2;
            this.labelEmergencyPhone.Text = "labelEmergencyPhone";
            // 
            // phoneEmergencyPhone
            // 
            this.phoneEmergencyPhone.CharacterCasing = CharacterCasing.Upper;
            this.phoneEmergencyPhone.Font = new Font("Microsoft Sans Serif", 9F);
            this.phoneEmergencyPhone.Location = new Point(173, 61);
            this.phoneEmergencyPhone.MaxLength = 15;
            this.phoneEmergencyPhone.Name = "phoneEmergencyPhone";
            this.phoneEmergencyPhone.Size = new Size(105, 21);
            this.phoneEmergencyPhone.TabIndex = 3;
            // 
            // tabNotes
            // 
            this.tabNotes.Controls.Add(this.textNotes);
            this.tabNotes.Location = new Point(4, 24);
            this.tabNotes.Name = "tabNotes";
            this.tabNotes.Padding = new Padding(3);
            this.tabNotes.Size = new Size(917, 366);
            this.tabNotes.TabIndex = 1;
            this.tabNotes.Text = "tabNotes";
            this.tabNotes.UseVisualStyleBackColor = true;
            // 
            // tabTrainingHistory
            // 
            this.tabTrainingHistory.Controls.Add(this.browseTrainingHistory);
            this.tabTrainingHistory.Location = new Point(4, 24);
            this.tabTrainingHistory.Name = "tabTrainingHistory";
            this.tabTrainingHistory.Size = new Size(917, 366);
            this.tabTrainingHistory.TabIndex = 4;
            this.tabTrainingHistory.Text = "tabTrainingHistory";
            this.tabTrainingHistory.UseVisualStyleBackColor = true;
            // 
            // checkActiveEmployee
            // 
            this.checkActiveEmployee.AutoSize = true;
            this.checkActiveEmployee.Checked = true;
            this.checkActiveEmployee.CheckState = CheckState.Checked;
            this.checkActiveEmployee.Font = new Font("Microsoft Sans Serif", 9F);
            this.checkActiveEmployee.Location = new Point(721, 88);
            this.checkActiveEmployee.Name = "checkActiveEmployee";
            this.checkActiveEmployee.Size = new Size(46, 19);
            this.checkActiveEmployee.TabIndex = 4;
            this.checkActiveEmployee.Text = "Yes";
            this.checkActiveEmployee.UseVisualStyleBackColor = true;
            // 
            // labelActive
            // 
            this.labelActive.AutoSize = true;
            this.labelActive.Location = new Point(650, 90);
            this.labelActive.Name = "labelActive";
            this.labelActive.Size = new Size(65, 15);
            this.labelActive.TabIndex = 3;
            this.labelActive.Text = "labelActive";
            // 
            // textSocialSecurityNumber
            // 
            this.textSocialSecurityNumber.CharacterCasing = CharacterCasing.Upper;
            this.textSocialSecurityNumber.Font = new Font("Microsoft Sans Serif", 9F);
            this.textSocialSecurityNumber.Location = new Point(148, 61);
            this.textSocialSecurityNumber.MaxLength = 30;
            this.textSocialSecurityNumber.Name = "textSocialSecurityNumber";
            this.textSocialSecurityNumber.Size = new Size(116, 21);
            this.textSocialSecurityNumber.TabIndex = 3;
            // 
            // labelSocialSecurityNumber
            // 
            this.labelSocialSecurityNumber.AutoSize = true;
            this.labelSocialSecurityNumber.Location = new Point(17, 64);
            this.labelSocialSecurityNumber.Name = "labelSocialSecurityNumber";
            this.labelSocialSecurityNumber.Size = new Size(156, 15);
            this.labelSocialSecurityNumber.TabIndex = 2;
            this.labelSocialSecurityNumber.Text = "labelSocialSecuirtyNumber";
            // 
            // EmployeeEditControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.Controls.Add(this.checkActiveEmployee);
            this.Controls.Add(this.labelActive);
            this.Controls.Add(this.tabEmployeeControl);
            this.Controls.Add(this.labelEmployeeCode);
            this.Controls.Add(this.textEmployeeCode);
            this.Name = "EmployeeEditControl";
            this.Size = new Size(964, 546);
            this.Controls.SetChildIndex(this.textEmployeeCode, 0);
            this.Controls.SetChildIndex(this.labelEmployeeCode, 0);
            this.Controls.SetChildIndex(this.tabEmployeeControl, 0);
            this.Controls.SetChildIndex(this.labelActive, 0);
            this.Controls.SetChildIndex(this.checkActiveEmployee, 0);
            this.groupStatus.ResumeLayout(false);
            this.groupStatus.PerformLayout();
            this.groupCompany.ResumeLayout(false);
            this.groupCompany.PerformLayout();
            this.tabEmployeeControl.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabContactLicense.ResumeLayout(false);
            this.groupGender.ResumeLayout(false);
            this.groupGender.PerformLayout();
            this.groupDates.ResumeLayout(false);
            this.groupDates.PerformLayout();
            this.groupDriversLicense.ResumeLayout(false);
            this.groupDriversLicense.PerformLayout();
            this.groupEmergencyContact.ResumeLayout(false);
            this.groupEmergencyContact.PerformLayout();
            this.tabNotes.ResumeLayout(false);
            this.tabNotes.PerformLayout();
            this.tabTrainingHistory.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
