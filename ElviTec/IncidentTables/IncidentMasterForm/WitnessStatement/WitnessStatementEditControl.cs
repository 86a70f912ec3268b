/*
 * Provides the edit panel for one witness statement row that belongs to an incident master record,
 * built on the StandardEditControl base and its events. The constructor attaches a handler to each
 * base event: binding creates the employee lookup and ties every field to FormData.DataRowBind,
 * display enables inputs from EnableControls, and initialization sets labels and length limits.
 * While the employee-statement box is checked, choosing an employee copies that employee's stored
 * details into the witness fields. Before a save, the parent key and the job title text are
 * written into the current row. The employee lookup needs the bind step to have run first, because
 * that step creates employeeTableCommands.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Controls;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.SQLCommands.MasterTables;

namespace ElviTec.IncidentTables.IncidentMasterForm.WitnessStatement {
	public class WitnessStatementEditControl : ElviTec.Core.Standard.EditControl.StandardEditControl  {
		/// <summary>
		/// Created in the bind handler. Each call to GetEmployeeTable loads one employee, whose
		/// values are then read back through this object's properties.
		/// </summary>
		private EmployeeTableCommands employeeTableCommands;
		public WitnessStatementEditControl() {
			InitializeComponent();
			BindControlsEvent += new EventHandler(WitnessStatementEditControl_BindControlsEvent);
            BeforeSaveRecordEvent += new CancelEventHandler(WitnessStatementEditControl_BeforeSaveRecordEvent);
            EditControlDisplayedEvent += new EventHandler(WitnessStatementEditControl_EditControlDisplayedEvent);
            InitializeControls += new EventHandler(WitnessStatementEditControl_InitializeControls);
            Resize += new EventHandler(WitnessStatementEditControl_Resize);
            listEmployeeCode.SelectedCodeChanged += new EventHandler(listEmployeeCode_SelectedCodeChanged);
            checkEmployeeStatement.CheckedChanged += new EventHandler(checkEmployeeStatement_CheckedChanged);
		}
		/// <summary>
		/// Does nothing while the checkbox is disabled, so the list state only follows the box
		/// during editing. Unchecking disables the list and sets its key to 1; because PrimaryKey
		/// is bound to EmployeeID, that value reaches the row on validation.
		/// </summary>
		private void checkEmployeeStatement_CheckedChanged(Object sender, EventArgs e) {
			if (checkEmployeeStatement.Enabled == true) {
				if (checkEmployeeStatement.Checked == true) {
					listEmployeeCode.Enabled = true;
				} else {
					listEmployeeCode.Enabled = false;
					// The list is disabled before its key changes. If this raises
					// SelectedCodeChanged, the handler below skips the copy, so the typed witness
					// details are kept.
					listEmployeeCode.PrimaryKey = 1;
				}
			}
		}
		/// <summary>
		/// Runs only while the list is enabled. A key change made while it is disabled leaves the
		/// name, address, job title and phone fields untouched.
		/// </summary>
		private void listEmployeeCode_SelectedCodeChanged(Object sender, EventArgs e) {
			if (listEmployeeCode.Enabled == true) {
				// The values are written into the bound controls rather than into the row, so they
				// reach the row through data binding when each control validates.
				employeeTableCommands.GetEmployeeTable(listEmployeeCode.PrimaryKey);
				textFirstName.Text = employeeTableCommands.FirstName;
				textLastName.Text = employeeTableCommands.LastName;
				textAddress.Text = employeeTableCommands.Address;
				textCity.Text = employeeTableCommands.City;
				textState.Text = employeeTableCommands.State;
				textPostalCode.Text = employeeTableCommands.PostalCode;
				listJobTitle.PrimaryKey = employeeTableCommands.JobTitleID;
				textEmail.Text = employeeTableCommands.Email;
				phoneWork.Text = employeeTableCommands.WorkPhone;
				phoneCell.Text = employeeTableCommands.CellPhone;
				phoneHome.Text = employeeTableCommands.HomePhone;
			}
		}
		/// <summary>
		/// Fills the two columns that have no binding: IncidentMasterID from the parent form's
		/// ForeignKey, and JobTitleCode from the job title list's displayed text. The bound
		/// JobTitleID holds the key, so the row keeps both the key and its text. This handler never
		/// cancels the save.
		/// </summary>
		private void WitnessStatementEditControl_BeforeSaveRecordEvent(Object sender, EventArgs e) {
			FormData.CurrentRow["IncidentMasterID"] = Convert.ToInt32(FormData.ForeignKey);
			FormData.CurrentRow["JobTitleCode"] = listJobTitle.Text;
		}
		/// <summary>
		/// Both lookup lists get the connection and their form number before their PrimaryKey
		/// bindings are added. Every binding uses formatting and OnValidation, so a field's value
		/// enters the row only when that control validates.
		/// </summary>
		private void WitnessStatementEditControl_BindControlsEvent(Object sender, EventArgs e) {
			employeeTableCommands = new EmployeeTableCommands();
			employeeTableCommands.PririRixConnection = FormData.PririRixConnection;
			listEmployeeCode.InitializeControl(FormData.PririRixConnection, FormNumbers.EmployeeTableForm);
			listJobTitle.InitializeControl(FormData.PririRixConnection, FormNumbers.JobTitleForm);
			dateStatementDate.DataBindings.Add("DateValue", FormData.DataRowBind, "StatementDateTime", true, DataSourceUpdateMode.OnValidation);
			checkEmployeeStatement.DataBindings.Add("Checked", FormData.DataRowBind, "EmployeeStatement", true, DataSourceUpdateMode.OnValidation);
			listEmployeeCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
			textFirstName.DataBindings.Add("Text", FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
			textLastName.DataBindings.Add("Text", FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
			textAddress.DataBindings.Add("Text", FormData.DataRowBind, "Address", true, DataSourceUpdateMode.OnValidation);
			textCity.DataBindings.Add("Text", FormData.DataRowBind, "City", true, DataSourceUpdateMode.OnValidation);
			textState.DataBindings.Add("Text", FormData.DataRowBind, "State", true, DataSourceUpdateMode.OnValidation);
			textPostalCode.DataBindings.Add("Text", FormData.DataRowBind, "PostalCode", true, DataSourceUpdateMode.OnValidation);
			listJobTitle.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "JobTitleID", true, DataSourceUpdateMode.OnValidation);
			textEmail.DataBindings.Add("Text", FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
			phoneWork.DataBindings.Add("Text", FormData.DataRowBind, "WorkPhone", true, DataSourceUpdateMode.OnValidation);
			phoneCell.DataBindings.Add("Text", FormData.DataRowBind, "CellPhone", true, DataSourceUpdateMode.OnValidation);
			phoneHome.DataBindings.Add("Text", FormData.DataRowBind, "HomePhone", true, DataSourceUpdateMode.OnValidation);
			textStatement.DataBindings.Add("Text", FormData.DataRowBind, "WitnessStatement", true, DataSourceUpdateMode.OnValidation);
		}
		/// <summary>
		/// EnableControls is read once and applied to every input. The employee list is the
		/// exception: it is enabled only when editing is allowed and the checkbox is checked, which
		/// is the same rule the checkbox handler keeps.
		/// </summary>
		private void WitnessStatementEditControl_EditControlDisplayedEvent(Object sender, EventArgs e) {
			Boolean bEnableControls = EnableControls;
			dateStatementDate.Enabled = bEnableControls;
			checkEmployeeStatement.Enabled = bEnableControls;
            if (bEnableControls == true) {
                listEmployeeCode.Enabled = checkEmployeeStatement.Checked;
            } else {
                listEmployeeCode.Enabled = false;
            }
			textFirstName.Enabled = bEnableControls;
			textLastName.Enabled = bEnableControls;
			textAddress.Enabled = bEnableControls;
			textCity.Enabled = bEnableControls;
			textState.Enabled = bEnableControls;
			textPostalCode.Enabled = bEnableControls;
			listJobTitle.Enabled = bEnableControls;
			textEmail.Enabled = bEnableControls;
			phoneWork.Enabled = bEnableControls;
			phoneCell.Enabled = bEnableControls;
			phoneHome.Enabled = bEnableControls;
			textStatement.Enabled = bEnableControls;
		}
		/// <summary>
		/// This handler is attached after InitializeComponent, so the limits set here replace the
		/// designer values. For example, textState goes from 30 to 4 characters and textFirstName
		/// from 30 to 15.
		/// </summary>
		private void WitnessStatementEditControl_InitializeControls(Object sender, EventArgs e) {
			labelStatementDate.Text = FormLabels.StatementDateTime;
			labelEmployeeStatement.Text = FormLabels.EmployeeStatement;
			labelEmployeeCode.Text = FormLabels.EmployeeCode;
			labelWitnessName.Text = FormLabels.WitnessName;
			labelAddress.Text = FormLabels.Address;
			labelJobTitle.Text = FormLabels.JobTitle;
			labelEmail.Text = FormLabels.Email;
			labelWorkPhone.Text = FormLabels.WorkPhone;
			labelCellPhone.Text = FormLabels.CellPhone;
			labelHomePhone.Text = FormLabels.HomePhone;
			labelStatement.Text = FormLabels.Statement;
			textFirstName.MaxLength = 15;
			textLastName.MaxLength = 20;
			textAddress.MaxLength = 40;
			textCity.MaxLength = 20;
			textState.MaxLength = 4;
			textPostalCode.MaxLength = 10;
			textEmail.MaxLength = 40;
			textStatement.MaxLength = 999999;
			textStatement.ScrollBars = ScrollBars.Vertical;
		}
		/// <summary>
		/// Keeps the statement box filling the lower-right area. At the designer size of 1192 by
		/// 502, the box becomes 972 by 157. From its location at (203, 327), that leaves a margin
		/// of about 17 pixels on the right and 18 at the bottom.
		/// </summary>
		private void WitnessStatementEditControl_Resize(Object sender, EventArgs e) {
			textStatement.Width = Width - 220;
			textStatement.Height = Height - 345;
		}
		#region Component Designer generated code
		private TextBoxCtrl textStatement;
		private Label labelStatement;
		private ListBoxStandard listEmployeeCode;
		private Label labelEmployeeCode;
		private TextBoxCtrl textFirstName;
		private TextBoxCtrl textLastName;
		private Label labelWitnessName;
		private Label labelJobTitle;
		private ListBoxStandard listJobTitle;
		private Label labelEmail;
		private TextBoxCtrl textEmail;
		private Label labelCellPhone;
		private Label labelWorkPhone;
		private PhoneNumber phoneWork;
		private PhoneNumber phoneCell;
		private Label labelAddress;
		private TextBoxCtrl textAddress;
		private TextBoxCtrl textCity;
		private TextBoxCtrl textState;
		private TextBoxCtrl textPostalCode;
		private PhoneNumber phoneHome;
		private Label labelHomePhone;
		private Core.Controls.DateTimeStandard dateStatementDate;
		private Label labelStatementDate;
		private Core.Controls.CheckBoxCtrl checkEmployeeStatement;
		private Label labelEmployeeStatement;

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base control
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer. 
		//Do not modify it using the code editor.
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WitnessStatementEditControl));
            this.textStatement = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelStatement = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.textFirstName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textLastName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelWitnessName = new System.Windows.Forms.Label();
            this.labelJobTitle = new System.Windows.Forms.Label();
            this.listJobTitle = new ElviTec.Core.Controls.ListBoxStandard();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCellPhone = new System.Windows.Forms.Label();
            this.labelWorkPhone = new System.Windows.Forms.Label();
            this.phoneWork = new ElviTec.Core.Controls.PhoneNumber();
            this.phoneCell = new ElviTec.Core.Controls.PhoneNumber();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textAddress = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textCity = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textState = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textPostalCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.phoneHome = new ElviTec.Core.Controls.PhoneNumber();
            this.labelHomePhone = new System.Windows.Forms.Label();
            this.dateStatementDate = new ElviTec.Core.Controls.DateTimeStandard();
            this.labelStatementDate = new System.Windows.Forms.Label();
            this.checkEmployeeStatement = new ElviTec.Core.Controls.CheckBoxCtrl();
            this.labelEmployeeStatement = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textStatement
            // 
            this.textStatement.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textStatement.Location = new System.Drawing.Point(203, 327);
            this.textStatement.MaxLength = 30;
            this.textStatement.Multiline = true;
            this.textStatement.Name = "textStatement";
            this.textStatement.Size = new System.Drawing.Size(819, 145);
            this.textStatement.TabIndex = 26;
            // 
            // labelStatement
            // 
            this.labelStatement.AutoSize = true;
            this.labelStatement.Location = new System.Drawing.Point(42, 329);
            this.labelStatement.Name = "labelStatement";
            this.labelStatement.Size = new System.Drawing.Size(90, 15);
            this.labelStatement.TabIndex = 25;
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
            this.listEmployeeCode.Location = new System.Drawing.Point(203, 153);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 6;
            // 
            // labelEmployeeCode
            // 
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new System.Drawing.Point(42, 157);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            this.labelEmployeeCode.TabIndex = 5;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
            // 
            // textFirstName
            // 
            this.textFirstName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textFirstName.Location = new System.Drawing.Point(203, 183);
            this.textFirstName.MaxLength = 30;
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(108, 21);
            this.textFirstName.TabIndex = 8;
            // 
            // textLastName
            // 
            this.textLastName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLastName.Location = new System.Drawing.Point(317, 183);
            this.textLastName.MaxLength = 30;
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(147, 21);
            this.textLastName.TabIndex = 9;
            // 
            // labelWitnessName
            // 
            this.labelWitnessName.AutoSize = true;
            this.labelWitnessName.Location = new System.Drawing.Point(42, 186);
            this.labelWitnessName.Name = "labelWitnessName";
            this.labelWitnessName.Size = new System.Drawing.Size(111, 15);
            this.labelWitnessName.TabIndex = 7;
            this.labelWitnessName.Text = "labelWitnessName";
            // 
            // labelJobTitle
            // 
            this.labelJobTitle.AutoSize = true;
            this.labelJobTitle.Location = new System.Drawing.Point(42, 273);
            this.labelJobTitle.Name = "labelJobTitle";
            this.labelJobTitle.Size = new System.Drawing.Size(77, 15);
            this.labelJobTitle.TabIndex = 15;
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
            this.listJobTitle.Location = new System.Drawing.Point(203, 269);
            this.listJobTitle.Margin = new System.Windows.Forms.Padding(10);
            this.listJobTitle.MaximumLength = 32767;
            this.listJobTitle.MaximumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.MinimumSize = new System.Drawing.Size(285, 22);
            this.listJobTitle.Name = "listJobTitle";
            this.listJobTitle.PrimaryKey = 0;
            this.listJobTitle.RequireKey = true;
            this.listJobTitle.Size = new System.Drawing.Size(285, 22);
            this.listJobTitle.TabIndex = 16;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(42, 302);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 15);
            this.labelEmail.TabIndex = 17;
            this.labelEmail.Text = "labelEmail";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmail.Location = new System.Drawing.Point(203, 299);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(374, 21);
            this.textEmail.TabIndex = 18;
            // 
            // labelCellPhone
            // 
            this.labelCellPhone.AutoSize = true;
            this.labelCellPhone.Location = new System.Drawing.Point(637, 156);
            this.labelCellPhone.Name = "labelCellPhone";
            this.labelCellPhone.Size = new System.Drawing.Size(91, 15);
            this.labelCellPhone.TabIndex = 21;
            this.labelCellPhone.Text = "labelCellPhone";
            // 
            // labelWorkPhone
            // 
            this.labelWorkPhone.AutoSize = true;
            this.labelWorkPhone.Location = new System.Drawing.Point(637, 127);
            this.labelWorkPhone.Name = "labelWorkPhone";
            this.labelWorkPhone.Size = new System.Drawing.Size(98, 15);
            this.labelWorkPhone.TabIndex = 19;
            this.labelWorkPhone.Text = "labelWorkPhone";
            // 
            // phoneWork
            // 
            this.phoneWork.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneWork.Location = new System.Drawing.Point(747, 124);
            this.phoneWork.MaxLength = 15;
            this.phoneWork.Name = "phoneWork";
            this.phoneWork.Size = new System.Drawing.Size(105, 21);
            this.phoneWork.TabIndex = 20;
            // 
            // phoneCell
            // 
            this.phoneCell.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneCell.Location = new System.Drawing.Point(747, 153);
            this.phoneCell.MaxLength = 15;
            this.phoneCell.Name = "phoneCell";
            this.phoneCell.Size = new System.Drawing.Size(105, 21);
            this.phoneCell.TabIndex = 22;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(42, 215);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(78, 15);
            this.labelAddress.TabIndex = 10;
            this.labelAddress.Text = "labelAddress";
            // 
            // textAddress
            // 
            this.textAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textAddress.Location = new System.Drawing.Point(203, 212);
            this.textAddress.MaxLength = 30;
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new System.Drawing.Size(368, 21);
            this.textAddress.TabIndex = 11;
            // 
            // textCity
            // 
            this.textCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textCity.Location = new System.Drawing.Point(203, 241);
            this.textCity.MaxLength = 30;
            this.textCity.Name = "textCity";
            this.textCity.Size = new System.Drawing.Size(194, 21);
            this.textCity.TabIndex = 12;
            // 
            // textState
            // 
            this.textState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textState.Location = new System.Drawing.Point(403, 241);
            this.textState.MaxLength = 30;
            this.textState.Name = "textState";
            this.textState.Size = new System.Drawing.Size(50, 21);
            this.textState.TabIndex = 13;
            // 
            // textPostalCode
            // 
            this.textPostalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textPostalCode.Location = new System.Drawing.Point(459, 241);
            this.textPostalCode.MaxLength = 30;
            this.textPostalCode.Name = "textPostalCode";
            this.textPostalCode.Size = new System.Drawing.Size(97, 21);
            this.textPostalCode.TabIndex = 14;
            // 
            // phoneHome
            // 
            this.phoneHome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneHome.Location = new System.Drawing.Point(747, 182);
            this.phoneHome.MaxLength = 15;
            this.phoneHome.Name = "phoneHome";
            this.phoneHome.Size = new System.Drawing.Size(105, 21);
            this.phoneHome.TabIndex = 24;
            // 
            // labelHomePhone
            // 
            this.labelHomePhone.AutoSize = true;
            this.labelHomePhone.Location = new System.Drawing.Point(637, 185);
            this.labelHomePhone.Name = "labelHomePhone";
            this.labelHomePhone.Size = new System.Drawing.Size(104, 15);
            this.labelHomePhone.TabIndex = 23;
            this.labelHomePhone.Text = "labelHomePhone";
            // 
            // dateStatementDate
            // 
            this.dateStatementDate.DateValue = ((object)(resources.GetObject("dateStatementDate.DateValue")));
            this.dateStatementDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateStatementDate.Location = new System.Drawing.Point(203, 95);
            this.dateStatementDate.Name = "dateStatementDate";
            this.dateStatementDate.Size = new System.Drawing.Size(150, 21);
            this.dateStatementDate.TabIndex = 2;
            // 
            // labelStatementDate
            // 
            this.labelStatementDate.AutoSize = true;
            this.labelStatementDate.Location = new System.Drawing.Point(42, 98);
            this.labelStatementDate.Name = "labelStatementDate";
            this.labelStatementDate.Size = new System.Drawing.Size(116, 15);
            this.labelStatementDate.TabIndex = 1;
            this.labelStatementDate.Text = "labelStatementDate";
            // 
            // checkEmployeeStatement
            // 
            this.checkEmployeeStatement.AutoSize = true;
            this.checkEmployeeStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.checkEmployeeStatement.Location = new System.Drawing.Point(203, 125);
            this.checkEmployeeStatement.Name = "checkEmployeeStatement";
            this.checkEmployeeStatement.Size = new System.Drawing.Size(46, 19);
            this.checkEmployeeStatement.TabIndex = 4;
            this.checkEmployeeStatement.Text = "Yes";
            // 
            // labelEmployeeStatement
            // 
            this.labelEmployeeStatement.AutoSize = true;
            this.labelEmployeeStatement.Location = new System.Drawing.Point(42, 127);
            this.labelEmployeeStatement.Name = "labelEmployeeStatement";
            this.labelEmployeeStatement.Size = new System.Drawing.Size(145, 15);
            this.labelEmployeeStatement.TabIndex = 3;
            this.labelEmployeeStatement.Text = "labelEmployeeStatement";
            // 
            // WitnessStatementEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelEmployeeStatement);
            this.Controls.Add(this.checkEmployeeStatement);
            this.Controls.Add(this.dateStatementDate);
            this.Controls.Add(this.labelStatementDate);
            this.Controls.Add(this.phoneHome);
            this.Controls.Add(this.labelHomePhone);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textAddress);
            this.Controls.Add(this.textCity);
            this.Controls.Add(this.textState);
            this.Controls.Add(this.textPostalCode);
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
            this.Controls.Add(this.labelWitnessName);
            this.Controls.Add(this.textStatement);
            this.Controls.Add(this.labelStatement);
            this.Name = "WitnessStatementEditControl";
            this.Size = new System.Drawing.Size(1192, 502);
            this.Controls.SetChildIndex(this.labelStatement, 0);
            this.Controls.SetChildIndex(this.textStatement, 0);
            this.Controls.SetChildIndex(this.labelWitnessName, 0);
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
            this.Controls.SetChildIndex(this.textPostalCode, 0);
            this.Controls.SetChildIndex(this.textState, 0);
            this.Controls.SetChildIndex(this.textCity, 0);
            this.Controls.SetChildIndex(this.textAddress, 0);
            this.Controls.SetChildIndex(this.labelAddress, 0);
            this.Controls.SetChildIndex(this.labelHomePhone, 0);
            this.Controls.SetChildIndex(this.phoneHome, 0);
            this.Controls.SetChildIndex(this.labelStatementDate, 0);
            this.Controls.SetChildIndex(this.dateStatementDate, 0);
            this.Controls.SetChildIndex(this.checkEmployeeStatement, 0);
            this.Controls.SetChildIndex(this.labelEmployeeStatement, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
    }
}
