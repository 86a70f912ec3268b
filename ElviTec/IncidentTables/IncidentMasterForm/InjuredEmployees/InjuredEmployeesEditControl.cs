/*
 * Edits one injured-employee row belonging to an incident, spread over four tabs, with each input
 * bound to a column of FormData.DataRowBind. The constructor builds the layout and then subscribes
 * handlers to events of the base edit control. The bind handler opens the lookup lists and creates
 * the employee lookup object on the form's connection. The display handler turns editing on or
 * off. Picking an employee code while editing is enabled copies that employee's stored details
 * into the name, address, job title, gender and date fields. Before a save, defaults are filled
 * into the row and it is linked to the parent incident.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.MasterTables;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.IncidentTables.IncidentMasterForm.InjuredEmployees
{
    /// <summary>
    /// Derives from StandardEditControl and does its work only through the events that base raises.
    /// It keeps no record state of its own apart from the employee lookup object.
    /// </summary>
    public class InjuredEmployeesEditControl : StandardEditControl
    {
        /// <summary>
        /// Created in the bind handler on the form's connection, and read by the employee-code
        /// handler to load an employee by key. A code change with the list enabled must therefore
        /// come after binding.
        /// </summary>
        private EmployeeTableCommands employeeTableCommands;

        private Label labelEmployeeCode;
        private ListBoxStandard listEmployeeCode;
        private TextBoxCtrl textFirstName;
        private TextBoxCtrl textMiddleInitial;
        private TextBoxCtrl textLastName;
        private TextBoxCtrl textEmployeeAddress;
        private ComboBoxCtrl comboBoxCtrl9;
        private ComboBoxCtrl comboBoxCtrl10;
        private ComboBoxCtrl comboBoxCtrl11;
        private TextBoxCtrl textEmployeeCity;
        private TextBoxCtrl textEmployeeState;
        private TextBoxCtrl textEmployeePostalCode;
        private TextBoxCtrl textHealthCareProfessional;
        private CheckBoxCtrl checkMaleEmployee;
        private DateStandard dateBirthDate;
        private DateStandard dateDateHired;
        private Label labelEmployeeName;
        private Label labelEmployeeAddress;
        private Label labelMaleEmployee;
        private Label labelBirthDate;
        private Label labelDateHired;
        private ListBoxStandard listJobTitle;
        private Label labelJobTitle;
        private ListBoxStandard listInjuryClass;
        private Label labelInjuryClass;
        private ListBoxStandard listIllnessType;
        private Label labelIllnessType;
        /// <summary>
        /// Restricted to whole numbers in the initialize handler, with a range of 0 to 99999999 set
        /// in InitializeComponent.
        /// </summary>
        private NumberStandard numberDaysFromWork;
        private NumberStandard numberDaysRestricted;
        private Label labelNumberOfDaysFromWork;
        private Label labelNumberOfDaysRestricted;
        private System.Windows.Forms.GroupBox groupTreatmentFacility;
        private TextBoxCtrl textTreatmentPostalCode;
        private TextBoxCtrl textTreatmentFacilityCity;
        private Label labelFacilityAddress;
        private TextBoxCtrl textTreatmentFacilityState;
        private TextBoxCtrl textTreatmentFacilityAddress;
        private Label labelFacilityName;
        private TextBoxCtrl textTreatmentFacilityName;
        private Label labelHealthCareProfessional;
        private System.Windows.Forms.GroupBox groupEmployeeInfo;
        private CheckBoxCtrl checkEmergencyRoom;
        private Label labelEmergencyRoom;
        private CheckBoxCtrl checkHospitalStay;
        private Label labelHospitalStay;
        private Label labelEmployeeStatement;
        private TextBoxCtrl textEmployeeStatement;
        private Label labelSourceOfHarm;
        private TextBoxCtrl textSourceOfHarm;
        private Label labelInjuryDescription;
        private TextBoxCtrl textInjuryDescription;
        private Label labelWorkBeforeIncident;
        private TextBoxCtrl textWorkBeforeIncident;
        private Label labelStartWorkDateTime;
        private DateTimeStandard dateStartWorkDateTime;
        private DateStandard dateDateOfDeath;
        private Label labelDateOfDeath;
        /// <summary>
        /// Holds the four pages in this order: employee info, work info, injury info and employee
        /// statement. Index 0 is the page the select-first-tab handler returns to.
        /// </summary>
        private TabControl tabControlEmployeeInjury;
        private TabPage tabEmployeeInfo;
        private TabPage tabWorkInfo;
        private TabPage tabInjuryInfo;
        private TabPage tabEmployeeStatement;
        private System.Windows.Forms.GroupBox groupInjuryInfo;

        /// <summary>
        /// Container for non-control components. It is used only by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public InjuredEmployeesEditControl()
        {
            // Must run before the subscriptions below, because the tab control and the employee
            // list it creates are subscribed to directly; before this call those fields are null.
            InitializeComponent();

            this.BindControlsEvent += InjuredEmployeesEditControl_BindControlsEvent;
            this.BeforeSaveRecordEvent += InjuredEmployeesEditControl_BeforeSaveRecordEvent;
            this.EditControlDisplayedEvent += InjuredEmployeesEditControl_EditControlDisplayedEvent;
            this.InitializeControls += InjuredEmployeesEditControl_InitializeControls;
            this.Resize += InjuredEmployeesEditControl_Resize;
            this.SelectFirstTabEvent += InjuredEmployeesEditControl_SelectFirstTabEvent;
            this.tabControlEmployeeInjury.SelectedIndexChanged += TabControlEmployeeInjury_SelectedIndexChanged;
            listEmployeeCode.SelectedCodeChanged += ListEmployeeCode_SelectedCodeChanged;
            this.SetFocusToFirstControl += InjuredEmployeesEditControl_SetFocusToFirstControl;
        }

        /// <summary>
        /// Fills the employee-related fields from the employee master record whenever the selected
        /// code changes. It is guarded by Enabled, so codes loaded into a disabled, read-only
        /// control do not overwrite the row's saved values.
        /// </summary>
        private void ListEmployeeCode_SelectedCodeChanged(object sender, EventArgs e)
        {
            if (listEmployeeCode.Enabled)
            {
                // Loads the employee whose key is the list's PrimaryKey into the lookup object,
                // whose properties are then read one by one. The values are written into this
                // row's own columns through the bound controls, so later edits to the employee
                // master do not change this record.
                employeeTableCommands.GetEmployeeTable(listEmployeeCode.PrimaryKey);
                textFirstName.Text = employeeTableCommands.FirstName;
                textMiddleInitial.Text = employeeTableCommands.MiddleInitial;
                textLastName.Text = employeeTableCommands.LastName;
                textEmployeeAddress.Text = employeeTableCommands.Address;
                textEmployeeCity.Text = employeeTableCommands.City;
                textEmployeeState.Text = employeeTableCommands.State;
                textEmployeePostalCode.Text = employeeTableCommands.PostalCode;
                // Setting the job title list by key rather than by text keeps it consistent with
                // its PrimaryKey binding to JobTitleID.
                listJobTitle.PrimaryKey = employeeTableCommands.JobTitleID;
                checkMaleEmployee.Checked = employeeTableCommands.MaleEmployee;

                // An unset date arrives as default(DateTime), which is 1/1/0001. Clearing the text
                // keeps that from being displayed as a real birth date. The same rule applies to
                // the hire date below.
                if (employeeTableCommands.BirthDate != default(DateTime))
                {
                    dateBirthDate.Text = employeeTableCommands.BirthDate.ToShortDateString();
                }
                else
                {
                    dateBirthDate.Text = null;
                }

                if (employeeTableCommands.DateHired != default(DateTime))
                {
                    dateDateHired.Text = employeeTableCommands.DateHired.ToShortDateString();
                }
                else
                {
                    dateDateHired.Text = null;
                }
            }
        }

        /// <summary>
        /// Keeps keyboard focus on the page the user switches to. The employee info page sends
        /// focus to the employee code list. Every other page focuses the first control in its
        /// Controls collection. That is the first control added in InitializeComponent: the start
        /// date-time on work info, the injury description on injury info and the statement text on
        /// the statement page. Changing the Add order therefore changes where focus lands.
        /// </summary>
        private void TabControlEmployeeInjury_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlEmployeeInjury.SelectedTab == tabEmployeeInfo)
            {
                listEmployeeCode.Focus();
            }
            else
            {
                tabControlEmployeeInjury.SelectedTab.Controls[0].Focus();
            }
        }

        /// <summary>
        /// Prepares the current row just before it is saved. A lookup key of 0 means nothing was
        /// chosen, so illness type and injury class fall back to ID 1 in the row. The row is tied
        /// to its parent incident through FormData.ForeignKey. The job title's display text is
        /// stored alongside its ID.
        /// </summary>
        private void InjuredEmployeesEditControl_BeforeSaveRecordEvent(object sender, EventArgs e)
        {
            // The check reads the control's key, but the fallback is written directly to the row.
            // With both set to 0, the row is saved with IllnessTypeID 1 and InjuryClassID 1.
            if (listIllnessType.PrimaryKey == 0)
            {
                this.FormData.CurrentRow["IllnessTypeID"] = 1;
            }

            if (listInjuryClass.PrimaryKey == 0)
            {
                this.FormData.CurrentRow["InjuryClassID"] = 1;
            }

            this.FormData.CurrentRow["IncidentMasterID"] = this.FormData.ForeignKey;
            this.FormData.CurrentRow["JobTitleCode"] = this.listJobTitle.Text;
        }

        /// <summary>
        /// Creates the employee lookup on the form's connection and points each lookup list at its
        /// master table by form number before binding. The lists are initialized first so they can
        /// resolve the bound keys into codes.
        /// </summary>
        private void InjuredEmployeesEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            employeeTableCommands = new EmployeeTableCommands();
            employeeTableCommands.PririRixConnection = this.FormData.PririRixConnection;

            this.listEmployeeCode.InitializeControl(this.FormData.PririRixConnection, FormNumbers.EmployeeTable);
            this.listIllnessType.InitializeControl(this.FormData.PririRixConnection, FormNumbers.IllnessType);
            this.listInjuryClass.InitializeControl(this.FormData.PririRixConnection, FormNumbers.InjuryClass);
            this.listJobTitle.InitializeControl(this.FormData.PririRixConnection, FormNumbers.JobTitles);

            // Each binding uses formatting and DataSourceUpdateMode.OnValidation, so a value
            // reaches the row only when its control validates, not on every keystroke. List
            // controls bind their PrimaryKey, date and number controls bind DateValue or
            // NumberValue, and check boxes bind Checked.
            this.listEmployeeCode.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
            this.textFirstName.DataBindings.Add("Text", this.FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
            this.textMiddleInitial.DataBindings.Add("Text", this.FormData.DataRowBind, "MiddleInitial", true, DataSourceUpdateMode.OnValidation);
            this.textLastName.DataBindings.Add("Text", this.FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
            this.textEmployeeAddress.DataBindings.Add("Text", this.FormData.DataRowBind, "EmployeeAddress", true, DataSourceUpdateMode.OnValidation);
            this.textEmployeeCity.DataBindings.Add("Text", this.FormData.DataRowBind, "EmployeeCity", true, DataSourceUpdateMode.OnValidation);
            this.textEmployeeState.DataBindings.Add("Text", this.FormData.DataRowBind, "EmployeeState", true, DataSourceUpdateMode.OnValidation);
            this.textEmployeePostalCode.DataBindings.Add("Text", this.FormData.DataRowBind, "EmployeePostalCode", true, DataSourceUpdateMode.OnValidation);
            this.textHealthCareProfessional.DataBindings.Add("Text", this.FormData.DataRowBind, "HealthCareProfessionalName", true, DataSourceUpdateMode.OnValidation);
            this.textTreatmentFacilityName.DataBindings.Add("Text", this.FormData.DataRowBind, "TreatmentFacilityName", true, DataSourceUpdateMode.OnValidation);
            this.textTreatmentFacilityAddress.DataBindings.Add("Text", this.FormData.DataRowBind, "TreatmentFacilityAddress", true, DataSourceUpdateMode.OnValidation);
            this.textTreatmentFacilityCity.DataBindings.Add("Text", this.FormData.DataRowBind, "TreatmentFacilityCity", true, DataSourceUpdateMode.OnValidation);
            this.textTreatmentFacilityState.DataBindings.Add("Text", this.FormData.DataRowBind, "TreatmentFacilityState", true, DataSourceUpdateMode.OnValidation);
            this.textTreatmentPostalCode.DataBindings.Add("Text", this.FormData.DataRowBind, "TreatmentFacilityPostalCode", true, DataSourceUpdateMode.OnValidation);
            this.listJobTitle.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "JobTitleID", true, DataSourceUpdateMode.OnValidation);
            this.checkMaleEmployee.DataBindings.Add("Checked", this.FormData.DataRowBind, "MaleEmployee", true, DataSourceUpdateMode.OnValidation);
            this.dateBirthDate.DataBindings.Add("DateValue", this.FormData.DataRowBind, "EmployeeBirthDate", true, DataSourceUpdateMode.OnValidation);
            this.dateDateHired.DataBindings.Add("DateValue", this.FormData.DataRowBind, "EmployeeDateHired", true, DataSourceUpdateMode.OnValidation);
            this.checkEmergencyRoom.DataBindings.Add("Checked", this.FormData.DataRowBind, "EmergencyRoom", true, DataSourceUpdateMode.OnValidation);
            this.checkHospitalStay.DataBindings.Add("Checked", this.FormData.DataRowBind, "HospitalStay", true, DataSourceUpdateMode.OnValidation);
            this.listInjuryClass.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "InjuryClassID", true, DataSourceUpdateMode.OnValidation);
            this.listIllnessType.DataBindings.Add("PrimaryKey", this.FormData.DataRowBind, "IllnessTypeID", true, DataSourceUpdateMode.OnValidation);
            this.numberDaysFromWork.DataBindings.Add("NumberValue", this.FormData.DataRowBind, "NumberOfDaysFromWork", true, DataSourceUpdateMode.OnValidation);
            this.numberDaysRestricted.DataBindings.Add("NumberValue", this.FormData.DataRowBind, "NumberOfDaysRestricted", true, DataSourceUpdateMode.OnValidation);
            this.dateDateOfDeath.DataBindings.Add("DateValue", this.FormData.DataRowBind, "DateOfDeath", true, DataSourceUpdateMode.OnValidation);
            this.dateStartWorkDateTime.DataBindings.Add("DateValue", this.FormData.DataRowBind, "StartWorkDateTime", true, DataSourceUpdateMode.OnValidation);
            this.textWorkBeforeIncident.DataBindings.Add("Text", this.FormData.DataRowBind, "WorkBeforeIncident", true, DataSourceUpdateMode.OnValidation);
            this.textInjuryDescription.DataBindings.Add("Text", this.FormData.DataRowBind, "InjuryDescription", true, DataSourceUpdateMode.OnValidation);
            this.textSourceOfHarm.DataBindings.Add("Text", this.FormData.DataRowBind, "SourceOfHarm", true, DataSourceUpdateMode.OnValidation);
            this.textEmployeeStatement.DataBindings.Add("Text", this.FormData.DataRowBind, "EmployeeStatement", true, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Applies the base class's EnableControls flag to every bound input at once. Disabling
        /// listEmployeeCode also switches off the auto-fill in
        /// ListEmployeeCode_SelectedCodeChanged, which only acts while that list is enabled.
        /// </summary>
        private void InjuredEmployeesEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            var isEnabled = EnableControls;

            listEmployeeCode.Enabled = isEnabled;
            listIllnessType.Enabled = isEnabled;
            listInjuryClass.Enabled = isEnabled;
            listJobTitle.Enabled = isEnabled;
            listEmployeeCode.Enabled = isEnabled;
            textFirstName.Enabled = isEnabled;
            textMiddleInitial.Enabled = isEnabled;
            textLastName.Enabled = isEnabled;
            textEmployeeAddress.Enabled = isEnabled;
            textEmployeeCity.Enabled = isEnabled;
            textEmployeeState.Enabled = isEnabled;
            textEmployeePostalCode.Enabled = isEnabled;
            textHealthCareProfessional.Enabled = isEnabled;
            textTreatmentFacilityName.Enabled = isEnabled;
            textTreatmentFacilityAddress.Enabled = isEnabled;
            textTreatmentFacilityCity.Enabled = isEnabled;
            textTreatmentFacilityState.Enabled = isEnabled;
            textTreatmentPostalCode.Enabled = isEnabled;
            listJobTitle.Enabled = isEnabled;
            checkMaleEmployee.Enabled = isEnabled;
            dateBirthDate.Enabled = isEnabled;
            dateDateHired.Enabled = isEnabled;
            checkEmergencyRoom.Enabled = isEnabled;
            checkHospitalStay.Enabled = isEnabled;
            listInjuryClass.Enabled = isEnabled;
            listIllnessType.Enabled = isEnabled;
            numberDaysFromWork.Enabled = isEnabled;
            numberDaysRestricted.Enabled = isEnabled;
            dateDateOfDeath.Enabled = isEnabled;
            dateStartWorkDateTime.Enabled = isEnabled;
            textWorkBeforeIncident.Enabled = isEnabled;
            textInjuryDescription.Enabled = isEnabled;
            textSourceOfHarm.Enabled = isEnabled;
            textEmployeeStatement.Enabled = isEnabled;
        }

        /// <summary>
        /// Replaces the placeholder captions set in InitializeComponent with text from the
        /// TabLabels, GroupLabels and FormLabels resource classes. It also sets input limits.
        /// </summary>
        private void InjuredEmployeesEditControl_InitializeControls(object sender, EventArgs e)
        {
            this.tabEmployeeInfo.Text = TabLabels.EmployeeInfo;
            this.tabWorkInfo.Text = TabLabels.WorkInfo;
            this.tabInjuryInfo.Text = TabLabels.InjuryInfo;
            this.tabEmployeeStatement.Text = TabLabels.EmployeeStatement;
            this.groupEmployeeInfo.Text = GroupLabels.EmployeeInfo;
            this.labelEmployeeCode.Text = FormLabels.EmployeeCode;
            this.labelEmployeeName.Text = FormLabels.EmployeeName;
            this.labelEmployeeAddress.Text = FormLabels.Address;
            this.groupTreatmentFacility.Text = GroupLabels.TreatmentFacility;
            this.labelHealthCareProfessional.Text = FormLabels.HealthCareProfessional;
            this.labelFacilityName.Text = FormLabels.FacilityName;
            this.labelFacilityAddress.Text = FormLabels.FacilityAddress;
            this.groupInjuryInfo.Text = GroupLabels.InjuryInfo;
            this.labelJobTitle.Text = FormLabels.JobTitle;
            this.labelMaleEmployee.Text = FormLabels.MaleEmployee;
            this.labelBirthDate.Text = FormLabels.BirthDate;
            this.labelDateHired.Text = FormLabels.DateHired;
            this.labelEmergencyRoom.Text = FormLabels.EmergencyRoom;
            this.labelHospitalStay.Text = FormLabels.HospitalStay;
            this.labelInjuryClass.Text = FormLabels.InjuryClassCode;
            this.labelIllnessType.Text = FormLabels.IllnessTypeCode;
            this.labelNumberOfDaysFromWork.Text = FormLabels.NumberOfDaysFromWork;
            this.labelNumberOfDaysRestricted.Text = FormLabels.NumberOfDaysRestricted;
            this.labelDateOfDeath.Text = FormLabels.DateOfDeath;
            this.labelStartWorkDateTime.Text = FormLabels.StartWordDateTime;
            this.labelWorkBeforeIncident.Text = FormLabels.WorkBeforeIncident;
            this.labelInjuryDescription.Text = FormLabels.InjuryDescription;
            this.labelSourceOfHarm.Text = FormLabels.SourceOfHarm;
            this.labelEmployeeStatement.Text = FormLabels.EmployeeStatement;

            // These MaxLength values replace the 30 assigned in InitializeComponent. Once this
            // handler has run, they are the limits users actually see. For example, a middle
            // initial is limited to 1 character and a state to 4.
            textFirstName.MaxLength = 15;
            textMiddleInitial.MaxLength = 1;
            textLastName.MaxLength = 20;
            textEmployeeAddress.MaxLength = 40;
            textEmployeeCity.MaxLength = 20;
            textEmployeeState.MaxLength = 4;
            textEmployeePostalCode.MaxLength = 10;
            textHealthCareProfessional.MaxLength = 40;
            textTreatmentFacilityName.MaxLength = 40;
            textTreatmentFacilityAddress.MaxLength = 40;
            textTreatmentFacilityCity.MaxLength = 20;
            textTreatmentFacilityState.MaxLength = 4;
            textTreatmentPostalCode.MaxLength = 10;
            // Free-text fields are already multiline from InitializeComponent. They get a very
            // large limit and a vertical scroll bar so long narratives can be entered and read
            // inside fixed-width boxes.
            textWorkBeforeIncident.MaxLength = 999999;
            textWorkBeforeIncident.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textInjuryDescription.MaxLength = 999999;
            textInjuryDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textSourceOfHarm.MaxLength = 999999;
            textSourceOfHarm.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            textEmployeeStatement.MaxLength = 999999;
            textEmployeeStatement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // Makes both day counters accept whole numbers only.
            numberDaysFromWork.NumberType = NumberTypes.Integer;
            numberDaysRestricted.NumberType = NumberTypes.Integer;
        }

        /// <summary>
        /// Stretches the tab control and the free-text boxes with the control, using fixed margins.
        /// At the initial size of 1116 by 472, the tab control becomes 1086 by 402, and the
        /// work-before-incident box becomes 856 by 272. The source-of-harm box gets a height of 122
        /// so it fits below the injury description, and the statement box gets 292. The injury
        /// description's height is left unchanged, and the injury group's width is pinned to 525 on
        /// every resize.
        /// </summary>
        private void InjuredEmployeesEditControl_Resize(object sender, EventArgs e)
        {
            this.tabControlEmployeeInjury.Width = this.Width - 30;
            this.tabControlEmployeeInjury.Height = this.Height - 70;
            this.textWorkBeforeIncident.Width = this.Width - 260;
            this.textWorkBeforeIncident.Height = this.Height - 200;
            this.textInjuryDescription.Width = this.Width - 260;
            this.textSourceOfHarm.Width = this.Width - 260;
            this.textSourceOfHarm.Height = this.Height - 350;
            this.textEmployeeStatement.Width = this.Width - 260;
            this.textEmployeeStatement.Height = this.Height - 180;
            this.groupInjuryInfo.Width = 525;
        }

        /// <summary>
        /// Returns to the employee info page. If the index actually changes, this raises
        /// SelectedIndexChanged, which then focuses the employee code list.
        /// </summary>
        private void InjuredEmployeesEditControl_SelectFirstTabEvent(object sender, EventArgs e)
        {
            this.tabControlEmployeeInjury.SelectedIndex = 0;
        }

        /// <summary>
        /// The employee code list is treated as the first field of the form, matching the focus
        /// target of the employee info page.
        /// </summary>
        private void InjuredEmployeesEditControl_SetFocusToFirstControl(object sender, EventArgs e)
        {
            this.listEmployeeCode.Focus();
        }

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base class
        /// release the controls.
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
        /// Builds the control tree. The employee info page holds three groups: employee details,
        /// treatment facility, and injury details such as job, dates, flags, lookups and day
        /// counts. The work, injury and statement pages each hold their labelled free-text fields.
        /// Layout is suspended during setup and resumed at the end, and the root control is 1116 by
        /// 472.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InjuredEmployeesEditControl));
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.textFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textMiddleInitial = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textLastName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textEmployeeAddress = new ElviTec.Core.Controls.TextBoxCtrl();
            this.comboBoxCtrl9 = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.comboBoxCtrl10 = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.comboBoxCtrl11 = new ElviTec.Core.Controls.ComboBoxCtrl();
            this.textEmployeeCity = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textEmployeeState = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textEmployeePostalCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textHealthCareProfessional = new ElviTec.Core.Controls.TextBoxCtrl();
            this.checkMaleEmployee = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.dateBirthDate = new ElviTec.Core.Controls.DateStandard();
            this.dateDateHired = new ElviTec.Core.Controls.DateStandard();
            this.labelEmployeeName = new System.Windows.Forms.Label();
            this.labelEmployeeAddress = new System.Windows.Forms.Label();
            this.labelMaleEmployee = new System.Windows.Forms.Label();
            this.labelBirthDate = new System.Windows.Forms.Label();
            this.labelDateHired = new System.Windows.Forms.Label();
            this.listJobTitle = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelJobTitle = new System.Windows.Forms.Label();
            this.listInjuryClass = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelInjuryClass = new System.Windows.Forms.Label();
            this.listIllnessType = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelIllnessType = new System.Windows.Forms.Label();
            this.numberDaysFromWork = new ElviTec.Core.Controls.NumberStandard();
            this.numberDaysRestricted = new ElviTec.Core.Controls.NumberStandard();
            this.labelNumberOfDaysFromWork = new System.Windows.Forms.Label();
            this.labelNumberOfDaysRestricted = new System.Windows.Forms.Label();
            this.groupTreatmentFacility = new System.Windows.Forms.GroupBox();
            this.textTreatmentPostalCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textTreatmentFacilityCity = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelFacilityAddress = new System.Windows.Forms.Label();
            this.textTreatmentFacilityState = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textTreatmentFacilityAddress = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelFacilityName = new System.Windows.Forms.Label();
            this.textTreatmentFacilityName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelHealthCareProfessional = new System.Windows.Forms.Label();
            this.groupEmployeeInfo = new System.Windows.Forms.GroupBox();
            this.checkEmergencyRoom = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.labelEmergencyRoom = new System.Windows.Forms.Label();
            this.checkHospitalStay = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.labelHospitalStay = new System.Windows.Forms.Label();
            this.dateStartWorkDateTime = new ElviTec.Core.Controls.DateTimeStandard();
            this.labelStartWorkDateTime = new System.Windows.Forms.Label();
            this.textWorkBeforeIncident = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelWorkBeforeIncident = new System.Windows.Forms.Label();
            this.labelInjuryDescription = new System.Windows.Forms.Label();
            this.textInjuryDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelSourceOfHarm = new System.Windows.Forms.Label();
            this.textSourceOfHarm = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelEmployeeStatement = new System.Windows.Forms.Label();
            this.textEmployeeStatement = new ElviTec.Core.Controls.TextBoxCtrl();
            this.dateDateOfDeath = new ElviTec.Core.Controls.DateStandard();
            this.labelDateOfDeath = new System.Windows.Forms.Label();
            this.tabControlEmployeeInjury = new System.Windows.Forms.TabControl();
            this.tabEmployeeInfo = new System.Windows.Forms.TabPage();
            this.groupInjuryInfo = new System.Windows.Forms.GroupBox();
            this.tabWorkInfo = new System.Windows.Forms.TabPage();
            this.tabInjuryInfo = new System.Windows.Forms.TabPage();
            this.tabEmployeeStatement = new System.Windows.Forms.TabPage();
            this.groupTreatmentFacility.SuspendLayout();
            this.groupEmployeeInfo.SuspendLayout();
            this.tabControlEmployeeInjury.SuspendLayout();
            this.tabEmployeeInfo.SuspendLayout();
            this.groupInjuryInfo.SuspendLayout();
            this.tabWorkInfo.SuspendLayout();
            this.tabInjuryInfo.SuspendLayout();
            this.tabEmployeeStatement.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelEmployeeCode
            // 
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new System.Drawing.Point(18, 34);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            this.labelEmployeeCode.TabIndex = 0;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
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
            this.listEmployeeCode.Location = new System.Drawing.Point(158, 30);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 1;
            // 
            // textFirstName
            // 
            this.textFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new System.Drawing.Point(158, 59);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(108, 21);
            this.textFirstName.TabIndex = 3;
            // 
            // textMiddleInitial
            // 
            this.textMiddleInitial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textMiddleInitial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textMiddleInitial.Location = new System.Drawing.Point(273, 59);
            this.textMiddleInitial.MaxLength = 30;
            this.textMiddleInitial.Name = "textMiddleInitial";
            this.textMiddleInitial.Size = new System.Drawing.Size(46, 21);
            this.textMiddleInitial.TabIndex = 4;
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new System.Drawing.Point(325, 59);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(147, 21);
            this.textLastName.TabIndex = 5;
            // 
            // textEmployeeAddress
            // 
            this.textEmployeeAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeAddress.Location = new System.Drawing.Point(158, 88);
            this.textEmployeeAddress.MaxLength = 30;
            this.textEmployeeAddress.Name = "textEmployeeAddress";
            this.textEmployeeAddress.Size = new System.Drawing.Size(332, 21);
            this.textEmployeeAddress.TabIndex = 7;
            // 
            // comboBoxCtrl9
            // 
            this.comboBoxCtrl9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCtrl9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBoxCtrl9.FormattingEnabled = true;
            this.comboBoxCtrl9.Location = new System.Drawing.Point(553, 475);
            this.comboBoxCtrl9.Name = "comboBoxCtrl9";
            this.comboBoxCtrl9.Size = new System.Drawing.Size(121, 23);
            this.comboBoxCtrl9.TabIndex = 22;
            // 
            // comboBoxCtrl10
            // 
            this.comboBoxCtrl10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCtrl10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBoxCtrl10.FormattingEnabled = true;
            this.comboBoxCtrl10.Location = new System.Drawing.Point(553, 446);
            this.comboBoxCtrl10.Name = "comboBoxCtrl10";
            this.comboBoxCtrl10.Size = new System.Drawing.Size(121, 23);
            this.comboBoxCtrl10.TabIndex = 21;
            // 
            // comboBoxCtrl11
            // 
            this.comboBoxCtrl11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCtrl11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.comboBoxCtrl11.FormattingEnabled = true;
            this.comboBoxCtrl11.Location = new System.Drawing.Point(553, 417);
            this.comboBoxCtrl11.Name = "comboBoxCtrl11";
            this.comboBoxCtrl11.Size = new System.Drawing.Size(121, 23);
            this.comboBoxCtrl11.TabIndex = 20;
            // 
            // textEmployeeCity
            // 
            this.textEmployeeCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeCity.Location = new System.Drawing.Point(158, 117);
            this.textEmployeeCity.MaxLength = 30;
            this.textEmployeeCity.Name = "textEmployeeCity";
            this.textEmployeeCity.Size = new System.Drawing.Size(148, 21);
            this.textEmployeeCity.TabIndex = 8;
            // 
            // textEmployeeState
            // 
            this.textEmployeeState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeState.Location = new System.Drawing.Point(313, 117);
            this.textEmployeeState.MaxLength = 30;
            this.textEmployeeState.Name = "textEmployeeState";
            this.textEmployeeState.Size = new System.Drawing.Size(39, 21);
            this.textEmployeeState.TabIndex = 9;
            // 
            // textEmployeePostalCode
            // 
            this.textEmployeePostalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeePostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeePostalCode.Location = new System.Drawing.Point(368, 117);
            this.textEmployeePostalCode.MaxLength = 30;
            this.textEmployeePostalCode.Name = "textEmployeePostalCode";
            this.textEmployeePostalCode.Size = new System.Drawing.Size(133, 21);
            this.textEmployeePostalCode.TabIndex = 10;
            // 
            // textHealthCareProfessional
            // 
            this.textHealthCareProfessional.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textHealthCareProfessional.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textHealthCareProfessional.Location = new System.Drawing.Point(158, 31);
            this.textHealthCareProfessional.MaxLength = 30;
            this.textHealthCareProfessional.Name = "textHealthCareProfessional";
            this.textHealthCareProfessional.Size = new System.Drawing.Size(273, 21);
            this.textHealthCareProfessional.TabIndex = 1;
            // 
            // checkMaleEmployee
            // 
            this.checkMaleEmployee.AutoSize = true;
            this.checkMaleEmployee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkMaleEmployee.Location = new System.Drawing.Point(186, 60);
            this.checkMaleEmployee.Name = "checkMaleEmployee";
            this.checkMaleEmployee.Size = new System.Drawing.Size(46, 19);
            this.checkMaleEmployee.TabIndex = 3;
            this.checkMaleEmployee.Text = "Yes";
            // 
            // dateBirthDate
            // 
            this.dateBirthDate.DateValue = null;
            this.dateBirthDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateBirthDate.Location = new System.Drawing.Point(186, 88);
            this.dateBirthDate.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateBirthDate.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateBirthDate.Name = "dateBirthDate";
            this.dateBirthDate.Size = new System.Drawing.Size(80, 21);
            this.dateBirthDate.TabIndex = 5;
            // 
            // dateDateHired
            // 
            this.dateDateHired.DateValue = null;
            this.dateDateHired.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateDateHired.Location = new System.Drawing.Point(186, 117);
            this.dateDateHired.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateDateHired.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateDateHired.Name = "dateDateHired";
            this.dateDateHired.Size = new System.Drawing.Size(80, 21);
            this.dateDateHired.TabIndex = 7;
            // 
            // labelEmployeeName
            // 
            this.labelEmployeeName.AutoSize = true;
            this.labelEmployeeName.Location = new System.Drawing.Point(18, 62);
            this.labelEmployeeName.Name = "labelEmployeeName";
            this.labelEmployeeName.Size = new System.Drawing.Size(123, 15);
            this.labelEmployeeName.TabIndex = 2;
            this.labelEmployeeName.Text = "labelEmployeeName";
            // 
            // labelEmployeeAddress
            // 
            this.labelEmployeeAddress.AutoSize = true;
            this.labelEmployeeAddress.Location = new System.Drawing.Point(18, 88);
            this.labelEmployeeAddress.Name = "labelEmployeeAddress";
            this.labelEmployeeAddress.Size = new System.Drawing.Size(133, 15);
            this.labelEmployeeAddress.TabIndex = 6;
            this.labelEmployeeAddress.Text = "labelEmployeeAddress";
            // 
            // labelMaleEmployee
            // 
            this.labelMaleEmployee.AutoSize = true;
            this.labelMaleEmployee.Location = new System.Drawing.Point(22, 62);
            this.labelMaleEmployee.Name = "labelMaleEmployee";
            this.labelMaleEmployee.Size = new System.Drawing.Size(117, 15);
            this.labelMaleEmployee.TabIndex = 2;
            this.labelMaleEmployee.Text = "labelMaleEmployee";
            // 
            // labelBirthDate
            // 
            this.labelBirthDate.AutoSize = true;
            this.labelBirthDate.Location = new System.Drawing.Point(22, 91);
            this.labelBirthDate.Name = "labelBirthDate";
            this.labelBirthDate.Size = new System.Drawing.Size(85, 15);
            this.labelBirthDate.TabIndex = 4;
            this.labelBirthDate.Text = "labelBirthDate";
            // 
            // labelDateHired
            // 
            this.labelDateHired.AutoSize = true;
            this.labelDateHired.Location = new System.Drawing.Point(22, 120);
            this.labelDateHired.Name = "labelDateHired";
            this.labelDateHired.Size = new System.Drawing.Size(90, 15);
            this.labelDateHired.TabIndex = 6;
            this.labelDateHired.Text = "labelDateHired";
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
            this.listJobTitle.Location = new System.Drawing.Point(186, 30);
            this.listJobTitle.Margin = new System.Windows.Forms.Padding(10);
            this.listJobTitle.MaximumLength = 32767;
            this.listJobTitle.MaximumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.MinimumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.Name = "listJobTitle";
            this.listJobTitle.PrimaryKey = 0;
            this.listJobTitle.RequireKey = true;
            this.listJobTitle.Size = new System.Drawing.Size(285, 22);
            this.listJobTitle.TabIndex = 1;
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.AutoSize = true;
            this.labelJobTitle.Location = new System.Drawing.Point(22, 34);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new System.Drawing.Size(77, 15);
            this.labelJobTitle.TabIndex = 0;
            this.labelJobTitle.Text = "labelJobTitle";
            // 
            // listInjuryClass
            // 
            this.listInjuryClass.AllowNullValue = false;
            this.listInjuryClass.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listInjuryClass.BackColor = System.Drawing.Color.Transparent;
            this.listInjuryClass.CanAddRecord = true;
            this.listInjuryClass.DefaultFilter = "NO FILTER";
            this.listInjuryClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listInjuryClass.HasShortCutKey = true;
            this.listInjuryClass.HasUnknownCode = true;
            this.listInjuryClass.IsNumericField = false;
            this.listInjuryClass.Location = new System.Drawing.Point(186, 179);
            this.listInjuryClass.Margin = new System.Windows.Forms.Padding(10);
            this.listInjuryClass.MaximumLength = 32767;
            this.listInjuryClass.MaximumSize = new System.Drawing.Size(285, 22);
            this.listInjuryClass.MinimumSize = new System.Drawing.Size(285, 22);
            this.listInjuryClass.Name = "listInjuryClass";
            this.listInjuryClass.PrimaryKey = 0;
            this.listInjuryClass.RequireKey = true;
            this.listInjuryClass.Size = new System.Drawing.Size(285, 22);
            this.listInjuryClass.TabIndex = 13;
            // 
            // labelInjuryClass
            // 
            this.labelInjuryClass.AutoSize = true;
            this.labelInjuryClass.Location = new System.Drawing.Point(22, 183);
            this.labelInjuryClass.Name = "labelInjuryClass";
            this.labelInjuryClass.Size = new System.Drawing.Size(93, 15);
            this.labelInjuryClass.TabIndex = 12;
            this.labelInjuryClass.Text = "labelInjuryClass";
            // 
            // listIllnessType
            // 
            this.listIllnessType.AllowNullValue = false;
            this.listIllnessType.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listIllnessType.BackColor = System.Drawing.Color.Transparent;
            this.listIllnessType.CanAddRecord = true;
            this.listIllnessType.DefaultFilter = "NO FILTER";
            this.listIllnessType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listIllnessType.HasShortCutKey = true;
            this.listIllnessType.HasUnknownCode = true;
            this.listIllnessType.IsNumericField = false;
            this.listIllnessType.Location = new System.Drawing.Point(186, 208);
            this.listIllnessType.Margin = new System.Windows.Forms.Padding(10);
            this.listIllnessType.MaximumLength = 32767;
            this.listIllnessType.MaximumSize = new System.Drawing.Size(285, 22);
            this.listIllnessType.MinimumSize = new System.Drawing.Size(285, 22);
            this.listIllnessType.Name = "listIllnessType";
            this.listIllnessType.PrimaryKey = 0;
            this.listIllnessType.RequireKey = true;
            this.listIllnessType.Size = new System.Drawing.Size(285, 22);
            this.listIllnessType.TabIndex = 15;
            // 
            // labelIllnessType
            // 
            this.labelIllnessType.AutoSize = true;
            this.labelIllnessType.Location = new System.Drawing.Point(22, 212);
            this.labelIllnessType.Name = "labelIllnessType";
            this.labelIllnessType.Size = new System.Drawing.Size(95, 15);
            this.labelIllnessType.TabIndex = 14;
            this.labelIllnessType.Text = "labelIllnessType";
            // 
            // numberDaysFromWork
            // 
            this.numberDaysFromWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberDaysFromWork.ForeColor = System.Drawing.Color.Black;
            this.numberDaysFromWork.Location = new System.Drawing.Point(186, 237);
            this.numberDaysFromWork.MaximumSize = new System.Drawing.Size(95, 21);
            this.numberDaysFromWork.MaxValue = 99999999;
            this.numberDaysFromWork.MinimumSize = new System.Drawing.Size(95, 21);
            this.numberDaysFromWork.MinValue = 0;
            this.numberDaysFromWork.Name = "numberDaysFromWork";
            this.numberDaysFromWork.NumberValue = 0;
            this.numberDaysFromWork.Size = new System.Drawing.Size(95, 22);
            this.numberDaysFromWork.TabIndex = 17;
            this.numberDaysFromWork.Text = "0.00";
            this.numberDaysFromWork.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numberDaysRestricted
            // 
            this.numberDaysRestricted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberDaysRestricted.ForeColor = System.Drawing.Color.Black;
            this.numberDaysRestricted.Location = new System.Drawing.Point(186, 266);
            this.numberDaysRestricted.MaximumSize = new System.Drawing.Size(95, 21);
            this.numberDaysRestricted.MaxValue = 99999999;
            this.numberDaysRestricted.MinimumSize = new System.Drawing.Size(95, 21);
            this.numberDaysRestricted.MinValue = 0;
            this.numberDaysRestricted.Name = "numberDaysRestricted";
            this.numberDaysRestricted.NumberValue = 0;
            this.numberDaysRestricted.Size = new System.Drawing.Size(95, 22);
            this.numberDaysRestricted.TabIndex = 19;
            this.numberDaysRestricted.Text = "0.00";
            this.numberDaysRestricted.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNumberOfDaysFromWork
            // 
            this.labelNumberOfDaysFromWork.AutoSize = true;
            this.labelNumberOfDaysFromWork.Location = new System.Drawing.Point(22, 240);
            this.labelNumberOfDaysFromWork.Name = "labelNumberOfDaysFromWork";
            this.labelNumberOfDaysFromWork.Size = new System.Drawing.Size(175, 15);
            this.labelNumberOfDaysFromWork.TabIndex = 16;
            this.labelNumberOfDaysFromWork.Text = "labelNumberOfDaysFromWork";
            // 
            // labelNumberOfDaysRestricted
            // 
            this.labelNumberOfDaysRestricted.AutoSize = true;
            this.labelNumberOfDaysRestricted.Location = new System.Drawing.Point(22, 269);
            this.labelNumberOfDaysRestricted.Name = "labelNumberOfDaysRestricted";
            this.labelNumberOfDaysRestricted.Size = new System.Drawing.Size(173, 15);
            this.labelNumberOfDaysRestricted.TabIndex = 18;
            this.labelNumberOfDaysRestricted.Text = "labelNumberOfDaysRestricted";
            // 
            // groupTreatmentFacility
            // 
            this.groupTreatmentFacility.Controls.Add(this.textTreatmentPostalCode);
            this.groupTreatmentFacility.Controls.Add(this.textTreatmentFacilityCity);
            this.groupTreatmentFacility.Controls.Add(this.labelFacilityAddress);
            this.groupTreatmentFacility.Controls.Add(this.textTreatmentFacilityState);
            this.groupTreatmentFacility.Controls.Add(this.textTreatmentFacilityAddress);
            this.groupTreatmentFacility.Controls.Add(this.labelFacilityName);
            this.groupTreatmentFacility.Controls.Add(this.textTreatmentFacilityName);
            this.groupTreatmentFacility.Controls.Add(this.labelHealthCareProfessional);
            this.groupTreatmentFacility.Controls.Add(this.textHealthCareProfessional);
            this.groupTreatmentFacility.Controls.Add(this.comboBoxCtrl11);
            this.groupTreatmentFacility.Controls.Add(this.comboBoxCtrl10);
            this.groupTreatmentFacility.Controls.Add(this.comboBoxCtrl9);
            this.groupTreatmentFacility.Location = new System.Drawing.Point(18, 178);
            this.groupTreatmentFacility.Name = "groupTreatmentFacility";
            this.groupTreatmentFacility.Size = new System.Drawing.Size(515, 159);
            this.groupTreatmentFacility.TabIndex = 1;
            this.groupTreatmentFacility.TabStop = false;
            this.groupTreatmentFacility.Text = "groupTreatmentFacility";
            // 
            // textTreatmentPostalCode
            // 
            this.textTreatmentPostalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTreatmentPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTreatmentPostalCode.Location = new System.Drawing.Point(368, 118);
            this.textTreatmentPostalCode.MaxLength = 30;
            this.textTreatmentPostalCode.Name = "textTreatmentPostalCode";
            this.textTreatmentPostalCode.Size = new System.Drawing.Size(133, 21);
            this.textTreatmentPostalCode.TabIndex = 8;
            // 
            // textTreatmentFacilityCity
            // 
            this.textTreatmentFacilityCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTreatmentFacilityCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTreatmentFacilityCity.Location = new System.Drawing.Point(158, 118);
            this.textTreatmentFacilityCity.MaxLength = 30;
            this.textTreatmentFacilityCity.Name = "textTreatmentFacilityCity";
            this.textTreatmentFacilityCity.Size = new System.Drawing.Size(148, 21);
            this.textTreatmentFacilityCity.TabIndex = 6;
            // 
            // labelFacilityAddress
            // 
            this.labelFacilityAddress.AutoSize = true;
            this.labelFacilityAddress.Location = new System.Drawing.Point(16, 91);
            this.labelFacilityAddress.Name = "labelFacilityAddress";
            this.labelFacilityAddress.Size = new System.Drawing.Size(171, 15);
            this.labelFacilityAddress.TabIndex = 4;
            this.labelFacilityAddress.Text = "labelTreatmentFacilityAddress";
            // 
            // textTreatmentFacilityState
            // 
            this.textTreatmentFacilityState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTreatmentFacilityState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTreatmentFacilityState.Location = new System.Drawing.Point(313, 118);
            this.textTreatmentFacilityState.MaxLength = 30;
            this.textTreatmentFacilityState.Name = "textTreatmentFacilityState";
            this.textTreatmentFacilityState.Size = new System.Drawing.Size(39, 21);
            this.textTreatmentFacilityState.TabIndex = 7;
            // 
            // textTreatmentFacilityAddress
            // 
            this.textTreatmentFacilityAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTreatmentFacilityAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTreatmentFacilityAddress.Location = new System.Drawing.Point(158, 89);
            this.textTreatmentFacilityAddress.MaxLength = 30;
            this.textTreatmentFacilityAddress.Name = "textTreatmentFacilityAddress";
            this.textTreatmentFacilityAddress.Size = new System.Drawing.Size(273, 21);
            this.textTreatmentFacilityAddress.TabIndex = 5;
            // 
            // labelFacilityName
            // 
            this.labelFacilityName.AutoSize = true;
            this.labelFacilityName.Location = new System.Drawing.Point(16, 62);
            this.labelFacilityName.Name = "labelFacilityName";
            this.labelFacilityName.Size = new System.Drawing.Size(161, 15);
            this.labelFacilityName.TabIndex = 2;
            this.labelFacilityName.Text = "labelTreatmentFacilityName";
            // 
            // textTreatmentFacilityName
            // 
            this.textTreatmentFacilityName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTreatmentFacilityName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTreatmentFacilityName.Location = new System.Drawing.Point(158, 60);
            this.textTreatmentFacilityName.MaxLength = 30;
            this.textTreatmentFacilityName.Name = "textTreatmentFacilityName";
            this.textTreatmentFacilityName.Size = new System.Drawing.Size(273, 21);
            this.textTreatmentFacilityName.TabIndex = 3;
            // 
            // labelHealthCareProfessional
            // 
            this.labelHealthCareProfessional.AutoSize = true;
            this.labelHealthCareProfessional.Location = new System.Drawing.Point(16, 33);
            this.labelHealthCareProfessional.Name = "labelHealthCareProfessional";
            this.labelHealthCareProfessional.Size = new System.Drawing.Size(164, 15);
            this.labelHealthCareProfessional.TabIndex = 0;
            this.labelHealthCareProfessional.Text = "labelHealthCareProfessional";
            // 
            // groupEmployeeInfo
            // 
            this.groupEmployeeInfo.Controls.Add(this.textEmployeePostalCode);
            this.groupEmployeeInfo.Controls.Add(this.listEmployeeCode);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeCode);
            this.groupEmployeeInfo.Controls.Add(this.textFirstName);
            this.groupEmployeeInfo.Controls.Add(this.textMiddleInitial);
            this.groupEmployeeInfo.Controls.Add(this.textLastName);
            this.groupEmployeeInfo.Controls.Add(this.textEmployeeAddress);
            this.groupEmployeeInfo.Controls.Add(this.textEmployeeCity);
            this.groupEmployeeInfo.Controls.Add(this.textEmployeeState);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeName);
            this.groupEmployeeInfo.Controls.Add(this.labelEmployeeAddress);
            this.groupEmployeeInfo.Location = new System.Drawing.Point(18, 11);
            this.groupEmployeeInfo.Name = "groupEmployeeInfo";
            this.groupEmployeeInfo.Size = new System.Drawing.Size(515, 152);
            this.groupEmployeeInfo.TabIndex = 0;
            this.groupEmployeeInfo.TabStop = false;
            this.groupEmployeeInfo.Text = "groupEmployeeInfo";
            // 
            // checkEmergencyRoom
            // 
            this.checkEmergencyRoom.AutoSize = true;
            this.checkEmergencyRoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkEmergencyRoom.Location = new System.Drawing.Point(186, 147);
            this.checkEmergencyRoom.Name = "checkEmergencyRoom";
            this.checkEmergencyRoom.Size = new System.Drawing.Size(46, 19);
            this.checkEmergencyRoom.TabIndex = 9;
            this.checkEmergencyRoom.Text = "Yes";
            // 
            // labelEmergencyRoom
            // 
            this.labelEmergencyRoom.AutoSize = true;
            this.labelEmergencyRoom.Location = new System.Drawing.Point(22, 149);
            this.labelEmergencyRoom.Name = "labelEmergencyRoom";
            this.labelEmergencyRoom.Size = new System.Drawing.Size(130, 15);
            this.labelEmergencyRoom.TabIndex = 8;
            this.labelEmergencyRoom.Text = "labelEmergencyRoom";
            // 
            // checkHospitalStay
            // 
            this.checkHospitalStay.AutoSize = true;
            this.checkHospitalStay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkHospitalStay.Location = new System.Drawing.Point(410, 147);
            this.checkHospitalStay.Name = "checkHospitalStay";
            this.checkHospitalStay.Size = new System.Drawing.Size(46, 19);
            this.checkHospitalStay.TabIndex = 11;
            this.checkHospitalStay.Text = "Yes";
            // 
            // labelHospitalStay
            // 
            this.labelHospitalStay.AutoSize = true;
            this.labelHospitalStay.Location = new System.Drawing.Point(294, 149);
            this.labelHospitalStay.Name = "labelHospitalStay";
            this.labelHospitalStay.Size = new System.Drawing.Size(102, 15);
            this.labelHospitalStay.TabIndex = 10;
            this.labelHospitalStay.Text = "labelHospitalStay";
            // 
            // dateStartWorkDateTime
            // 
            this.dateStartWorkDateTime.DateValue = ((object)(resources.GetObject("dateStartWorkDateTime.DateValue")));
            this.dateStartWorkDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateStartWorkDateTime.Location = new System.Drawing.Point(190, 28);
            this.dateStartWorkDateTime.Name = "dateStartWorkDateTime";
            this.dateStartWorkDateTime.Size = new System.Drawing.Size(150, 21);
            this.dateStartWorkDateTime.TabIndex = 1;
            // 
            // labelStartWorkDateTime
            // 
            this.labelStartWorkDateTime.AutoSize = true;
            this.labelStartWorkDateTime.Location = new System.Drawing.Point(34, 31);
            this.labelStartWorkDateTime.Name = "labelStartWorkDateTime";
            this.labelStartWorkDateTime.Size = new System.Drawing.Size(141, 15);
            this.labelStartWorkDateTime.TabIndex = 0;
            this.labelStartWorkDateTime.Text = "labelStartWorkDateTime";
            // 
            // textWorkBeforeIncident
            // 
            this.textWorkBeforeIncident.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textWorkBeforeIncident.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textWorkBeforeIncident.Location = new System.Drawing.Point(190, 57);
            this.textWorkBeforeIncident.MaxLength = 30;
            this.textWorkBeforeIncident.Multiline = true;
            this.textWorkBeforeIncident.Name = "textWorkBeforeIncident";
            this.textWorkBeforeIncident.Size = new System.Drawing.Size(919, 280);
            this.textWorkBeforeIncident.TabIndex = 3;
            // 
            // labelWorkBeforeIncident
            // 
            this.labelWorkBeforeIncident.AutoSize = true;
            this.labelWorkBeforeIncident.Location = new System.Drawing.Point(34, 60);
            this.labelWorkBeforeIncident.Name = "labelWorkBeforeIncident";
            this.labelWorkBeforeIncident.Size = new System.Drawing.Size(141, 15);
            this.labelWorkBeforeIncident.TabIndex = 2;
            this.labelWorkBeforeIncident.Text = "labelWorkBeforeIncident";
            // 
            // labelInjuryDescription
            // 
            this.labelInjuryDescription.AutoSize = true;
            this.labelInjuryDescription.Location = new System.Drawing.Point(34, 31);
            this.labelInjuryDescription.Name = "labelInjuryDescription";
            this.labelInjuryDescription.Size = new System.Drawing.Size(125, 15);
            this.labelInjuryDescription.TabIndex = 0;
            this.labelInjuryDescription.Text = "labelInjuryDescription";
            // 
            // textInjuryDescription
            // 
            this.textInjuryDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textInjuryDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textInjuryDescription.Location = new System.Drawing.Point(190, 28);
            this.textInjuryDescription.MaxLength = 30;
            this.textInjuryDescription.Multiline = true;
            this.textInjuryDescription.Name = "textInjuryDescription";
            this.textInjuryDescription.Size = new System.Drawing.Size(909, 144);
            this.textInjuryDescription.TabIndex = 1;
            // 
            // labelSourceOfHarm
            // 
            this.labelSourceOfHarm.AutoSize = true;
            this.labelSourceOfHarm.Location = new System.Drawing.Point(34, 205);
            this.labelSourceOfHarm.Name = "labelSourceOfHarm";
            this.labelSourceOfHarm.Size = new System.Drawing.Size(116, 15);
            this.labelSourceOfHarm.TabIndex = 2;
            this.labelSourceOfHarm.Text = "labelSourceOfHarm";
            // 
            // textSourceOfHarm
            // 
            this.textSourceOfHarm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textSourceOfHarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textSourceOfHarm.Location = new System.Drawing.Point(190, 202);
            this.textSourceOfHarm.MaxLength = 30;
            this.textSourceOfHarm.Multiline = true;
            this.textSourceOfHarm.Name = "textSourceOfHarm";
            this.textSourceOfHarm.Size = new System.Drawing.Size(909, 144);
            this.textSourceOfHarm.TabIndex = 3;
            // 
            // labelEmployeeStatement
            // 
            this.labelEmployeeStatement.AutoSize = true;
            this.labelEmployeeStatement.Location = new System.Drawing.Point(34, 31);
            this.labelEmployeeStatement.Name = "labelEmployeeStatement";
            this.labelEmployeeStatement.Size = new System.Drawing.Size(145, 15);
            this.labelEmployeeStatement.TabIndex = 0;
            this.labelEmployeeStatement.Text = "labelEmployeeStatement";
            // 
            // textEmployeeStatement
            // 
            this.textEmployeeStatement.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmployeeStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmployeeStatement.Location = new System.Drawing.Point(190, 28);
            this.textEmployeeStatement.MaxLength = 30;
            this.textEmployeeStatement.Multiline = true;
            this.textEmployeeStatement.Name = "textEmployeeStatement";
            this.textEmployeeStatement.Size = new System.Drawing.Size(909, 318);
            this.textEmployeeStatement.TabIndex = 1;
            // 
            // dateDateOfDeath
            // 
            this.dateDateOfDeath.DateValue = null;
            this.dateDateOfDeath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateDateOfDeath.Location = new System.Drawing.Point(186, 295);
            this.dateDateOfDeath.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateDateOfDeath.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateDateOfDeath.Name = "dateDateOfDeath";
            this.dateDateOfDeath.Size = new System.Drawing.Size(80, 21);
            this.dateDateOfDeath.TabIndex = 21;
            // 
            // labelDateOfDeath
            // 
            this.labelDateOfDeath.AutoSize = true;
            this.labelDateOfDeath.Location = new System.Drawing.Point(22, 298);
            this.labelDateOfDeath.Name = "labelDateOfDeath";
            this.labelDateOfDeath.Size = new System.Drawing.Size(105, 15);
            this.labelDateOfDeath.TabIndex = 20;
            this.labelDateOfDeath.Text = "labelDateOfDeath";
            // 
            // tabControlEmployeeInjury
            // 
            this.tabControlEmployeeInjury.Controls.Add(this.tabEmployeeInfo);
            this.tabControlEmployeeInjury.Controls.Add(this.tabWorkInfo);
            this.tabControlEmployeeInjury.Controls.Add(this.tabInjuryInfo);
            this.tabControlEmployeeInjury.Controls.Add(this.tabEmployeeStatement);
            this.tabControlEmployeeInjury.Location = new System.Drawing.Point(17, 69);
            this.tabControlEmployeeInjury.Name = "tabControlEmployeeInjury";
            this.tabControlEmployeeInjury.SelectedIndex = 0;
            this.tabControlEmployeeInjury.Size = new System.Drawing.Size(1077, 385);
            this.tabControlEmployeeInjury.TabIndex = 1;
            // 
            // tabEmployeeInfo
            // 
            this.tabEmployeeInfo.Controls.Add(this.groupEmployeeInfo);
            this.tabEmployeeInfo.Controls.Add(this.groupTreatmentFacility);
            this.tabEmployeeInfo.Controls.Add(this.groupInjuryInfo);
            this.tabEmployeeInfo.Location = new System.Drawing.Point(4, 24);
            this.tabEmployeeInfo.Name = "tabEmployeeInfo";
            this.tabEmployeeInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmployeeInfo.Size = new System.Drawing.Size(1069, 357);
            this.tabEmployeeInfo.TabIndex = 0;
            this.tabEmployeeInfo.Text = "tabEmpoyeeInfo";
            this.tabEmployeeInfo.UseVisualStyleBackColor = true;
            // 
            // groupInjuryInfo
            // 
            this.groupInjuryInfo.Controls.Add(this.dateDateOfDeath);
            this.groupInjuryInfo.Controls.Add(this.labelJobTitle);
            this.groupInjuryInfo.Controls.Add(this.labelDateOfDeath);
            this.groupInjuryInfo.Controls.Add(this.labelMaleEmployee);
            this.groupInjuryInfo.Controls.Add(this.checkHospitalStay);
            this.groupInjuryInfo.Controls.Add(this.listJobTitle);
            this.groupInjuryInfo.Controls.Add(this.labelEmergencyRoom);
            this.groupInjuryInfo.Controls.Add(this.labelNumberOfDaysRestricted);
            this.groupInjuryInfo.Controls.Add(this.dateBirthDate);
            this.groupInjuryInfo.Controls.Add(this.labelHospitalStay);
            this.groupInjuryInfo.Controls.Add(this.labelBirthDate);
            this.groupInjuryInfo.Controls.Add(this.checkEmergencyRoom);
            this.groupInjuryInfo.Controls.Add(this.checkMaleEmployee);
            this.groupInjuryInfo.Controls.Add(this.labelNumberOfDaysFromWork);
            this.groupInjuryInfo.Controls.Add(this.dateDateHired);
            this.groupInjuryInfo.Controls.Add(this.listInjuryClass);
            this.groupInjuryInfo.Controls.Add(this.labelDateHired);
            this.groupInjuryInfo.Controls.Add(this.labelInjuryClass);
            this.groupInjuryInfo.Controls.Add(this.labelIllnessType);
            this.groupInjuryInfo.Controls.Add(this.numberDaysFromWork);
            this.groupInjuryInfo.Controls.Add(this.listIllnessType);
            this.groupInjuryInfo.Controls.Add(this.numberDaysRestricted);
            this.groupInjuryInfo.Location = new System.Drawing.Point(552, 12);
            this.groupInjuryInfo.Name = "groupInjuryInfo";
            this.groupInjuryInfo.Size = new System.Drawing.Size(493, 325);
            this.groupInjuryInfo.TabIndex = 2;
            this.groupInjuryInfo.TabStop = false;
            this.groupInjuryInfo.Text = "groupInjuryInfo";
            // 
            // tabWorkInfo
            // 
            this.tabWorkInfo.Controls.Add(this.dateStartWorkDateTime);
            this.tabWorkInfo.Controls.Add(this.labelStartWorkDateTime);
            this.tabWorkInfo.Controls.Add(this.textWorkBeforeIncident);
            this.tabWorkInfo.Controls.Add(this.labelWorkBeforeIncident);
            this.tabWorkInfo.Location = new System.Drawing.Point(4, 24);
            this.tabWorkInfo.Name = "tabWorkInfo";
            this.tabWorkInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabWorkInfo.Size = new System.Drawing.Size(1069, 357);
            this.tabWorkInfo.TabIndex = 1;
            this.tabWorkInfo.Text = "tabWorkInfo";
            this.tabWorkInfo.UseVisualStyleBackColor = true;
            // 
            // tabInjuryInfo
            // 
            this.tabInjuryInfo.Controls.Add(this.textInjuryDescription);
            this.tabInjuryInfo.Controls.Add(this.labelInjuryDescription);
            this.tabInjuryInfo.Controls.Add(this.textSourceOfHarm);
            this.tabInjuryInfo.Controls.Add(this.labelSourceOfHarm);
            this.tabInjuryInfo.Location = new System.Drawing.Point(4, 24);
            this.tabInjuryInfo.Name = "tabInjuryInfo";
            this.tabInjuryInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabInjuryInfo.Size = new System.Drawing.Size(1069, 357);
            this.tabInjuryInfo.TabIndex = 2;
            this.tabInjuryInfo.Text = "tabInjuryInfo";
            this.tabInjuryInfo.UseVisualStyleBackColor = true;
            // 
            // tabEmployeeStatement
            // 
            this.tabEmployeeStatement.Controls.Add(this.textEmployeeStatement);
            this.tabEmployeeStatement.Controls.Add(this.labelEmployeeStatement);
            this.tabEmployeeStatement.Location = new System.Drawing.Point(4, 24);
            this.tabEmployeeStatement.Name = "tabEmployeeStatement";
            this.tabEmployeeStatement.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmployeeStatement.Size = new System.Drawing.Size(1069, 357);
            this.tabEmployeeStatement.TabIndex = 3;
            this.tabEmployeeStatement.Text = "tabEmployeeStatement";
            this.tabEmployeeStatement.UseVisualStyleBackColor = true;
            // 
            // InjuredEmployeesEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlEmployeeInjury);
            this.Name = "InjuredEmployeesEditControl";
            this.Size = new System.Drawing.Size(1116, 472);
            this.Controls.SetChildIndex(this.tabControlEmployeeInjury, 0);
            this.groupTreatmentFacility.ResumeLayout(false);
            this.groupTreatmentFacility.PerformLayout();
            this.groupEmployeeInfo.ResumeLayout(false);
            this.groupEmployeeInfo.PerformLayout();
            this.tabControlEmployeeInjury.ResumeLayout(false);
            this.tabEmployeeInfo.ResumeLayout(false);
            this.groupInjuryInfo.ResumeLayout(false);
            this.groupInjuryInfo.PerformLayout();
            this.tabWorkInfo.ResumeLayout(false);
            this.tabWorkInfo.PerformLayout();
            this.tabInjuryInfo.ResumeLayout(false);
            this.tabInjuryInfo.PerformLayout();
            this.tabEmployeeStatement.ResumeLayout(false);
            this.tabEmployeeStatement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
