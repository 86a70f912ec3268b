/*
 * Edit panel for one insurance company record. The insurance code, policy number and policy dates
 * sit directly on the panel, company contact fields sit on one tab page and agent contact fields
 * on the other. The constructor builds the controls and then hooks four handlers to events of the
 * StandardEditControl base, which decides when each fires. InitializeControls sets captions and
 * length limits, BindControlsEvent ties each field to a column of FormData.DataRowBind,
 * EditControlDisplayedEvent turns editing on or off, and SetFocusToFirstControl moves the cursor
 * to the code box.
 */
using ElviTec.Core;
using ElviTec.Core.Controls;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.ResourceFiles;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTec.MasterTables.InsuranceCompanyForm
{
    internal sealed class InsuranceCompanyEditControl : Core.Standard.EditControl.StandardEditControl
    {

        private System.Windows.Forms.Label labelInsuranceCode;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.Label labelPhoneNumber;
        private System.Windows.Forms.Label labelFaxNumber;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.Label labelPolicyNumber;
        private System.Windows.Forms.Label labelAgentName;
        private System.Windows.Forms.Label labelAgentEmail;
        private System.Windows.Forms.Label labelAgentFax;
        private System.Windows.Forms.Label labelAgentPhone;
        private System.Windows.Forms.Label labelEndDate;
        private System.Windows.Forms.Label labelStartDate;

        private Core.Controls.TextBoxCtrl textInsuranceCode;
        private Core.Controls.TextBoxCtrl textCompanyName;
        private Core.Controls.PhoneNumber phoneNumber;
        private Core.Controls.PhoneNumber phoneFax;
        private Core.Controls.TextBoxCtrl textEmail;
        private Core.Controls.TextBoxCtrl textAddress;
        private Core.Controls.TextBoxCtrl textCountry;
        private Core.Controls.TextBoxCtrl textState;
        private Core.Controls.TextBoxCtrl textPostalCode;
        private Core.Controls.TextBoxCtrl textCity;
        private Core.Controls.TextBoxCtrl textPolicyNumber;
        private Core.Controls.DateStandard dateStartDate;
        private Core.Controls.DateStandard dateEndDate;
        private Core.Controls.TextBoxCtrl textAgentName;
        private Core.Controls.TextBoxCtrl textAgentEmail;
        private Core.Controls.PhoneNumber phoneAgentFax;
        private Core.Controls.PhoneNumber phoneAgentPhone;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabInsuranceCompany;
        private System.Windows.Forms.TabPage tabAgent;

        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public InsuranceCompanyEditControl()
        {
            this.InitializeComponent();
            this.HelpTopic = "Insurance Company Form";

            // The handlers are subscribed after InitializeComponent, so every field they touch
            // already exists whenever the base raises these events.
            base.BindControlsEvent += InsuranceCompanyEditControl_BindControlsEvent;
            base.SetFocusToFirstControl += InsuranceCompanyEditControl_SetFocusToFirstControl;
            base.EditControlDisplayedEvent += InsuranceCompanyEditControl_EditControlDisplayedEvent;
            base.InitializeControls += InsuranceCompanyEditControl_InitializeControls;

        }

        private void InsuranceCompanyEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // With no row, nothing is bound and the controls keep their designer values, such as
            // null dates.
            if ((FormData.DataRowBind != null))
            {
                // formattingEnabled is true, and OnValidation writes the value back to the row
                // when the control validates, usually when focus leaves it, not on each keystroke.
                // WinForms throws an ArgumentException for a second binding to the same control
                // property, so running this handler again without clearing DataBindings would
                // throw.
                this.textInsuranceCode.DataBindings.Add("Text", FormData.DataRowBind, "InsuranceCode", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textPolicyNumber.DataBindings.Add("Text", FormData.DataRowBind, "PolicyNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                // The date controls bind their nullable DateValue property rather than Text.
                this.dateStartDate.DataBindings.Add("DateValue", FormData.DataRowBind, "PolicyStartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.dateEndDate.DataBindings.Add("DateValue", FormData.DataRowBind, "PolicyEndDate", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textCompanyName.DataBindings.Add("Text", FormData.DataRowBind, "CompanyName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textAddress.DataBindings.Add("Text", FormData.DataRowBind, "Address", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textCity.DataBindings.Add("Text", FormData.DataRowBind, "City", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textState.DataBindings.Add("Text", FormData.DataRowBind, "State", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textPostalCode.DataBindings.Add("Text", FormData.DataRowBind, "PostalCode", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textCountry.DataBindings.Add("Text", FormData.DataRowBind, "Country", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textEmail.DataBindings.Add("Text", FormData.DataRowBind, "Email", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.phoneNumber.DataBindings.Add("Text", FormData.DataRowBind, "PhoneNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.phoneFax.DataBindings.Add("Text", FormData.DataRowBind, "FaxNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textAgentName.DataBindings.Add("Text", FormData.DataRowBind, "AgentName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.textAgentEmail.DataBindings.Add("Text", FormData.DataRowBind, "AgentEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.phoneAgentPhone.DataBindings.Add("Text", FormData.DataRowBind, "AgentPhoneNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
                this.phoneAgentFax.DataBindings.Add("Text", FormData.DataRowBind, "AgentFaxNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            }
        }

        private void InsuranceCompanyEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            // EnableControls is read once, so every field below gets the same value.
            bool enableControls = this.EnableControls;
            // An unknown code keeps the code box locked even in edit mode. For example, with
            // EnableControls true and IsUnknownCode true, the code box is disabled and all other
            // fields are enabled. Labels and the tab control are never toggled here.
            if (FormData.IsUnknownCode == true)
            {
                textInsuranceCode.Enabled = false;
            }
            else 
            {
                textInsuranceCode.Enabled = enableControls;
            }
            
            textCompanyName.Enabled = enableControls;
            textAddress.Enabled = enableControls;
            textCity.Enabled = enableControls;
            textState.Enabled = enableControls;
            textPostalCode.Enabled = enableControls;
            textCountry.Enabled = enableControls;
            textEmail.Enabled = enableControls;
            phoneFax.Enabled = enableControls;
            phoneNumber.Enabled = enableControls;
            textPolicyNumber.Enabled = enableControls;
            dateStartDate.Enabled = enableControls;
            dateEndDate.Enabled = enableControls;
            textAgentName.Enabled = enableControls;
            textAgentEmail.Enabled = enableControls;
            phoneAgentPhone.Enabled = enableControls;
            phoneAgentFax.Enabled = enableControls;
        }

        private void InsuranceCompanyEditControl_InitializeControls(object sender, EventArgs e)
        {
            // These captions replace the designer placeholder texts such as "labelInsuranceCode".
            this.tabInsuranceCompany.Text = TabLabels.InsuranceCompany;
            this.tabAgent.Text = TabLabels.AgentInfo;


            this.labelInsuranceCode.Text = FormLabels.InsuranceCode;
            this.labelPolicyNumber.Text = FormLabels.PolicyNumber;
            this.labelStartDate.Text = FormLabels.StartDate;
            this.labelEndDate.Text = FormLabels.EndDate;
            this.labelCompanyName.Text = FormLabels.CompanyName;
            this.labelAddress.Text = FormLabels.Address;
            this.labelCountry.Text = FormLabels.Country;
            this.labelEmail.Text = FormLabels.Email;
            this.labelPhoneNumber.Text = FormLabels.PhoneNumber;
            this.labelFaxNumber.Text = FormLabels.FaxNumber;
            this.labelAgentName.Text = FormLabels.AgentName;
            // The agent labels reuse the company Email, PhoneNumber and FaxNumber captions.
            this.labelAgentEmail.Text = FormLabels.Email;
            this.labelAgentPhone.Text = FormLabels.PhoneNumber;
            this.labelAgentFax.Text = FormLabels.FaxNumber;

            // These limits override the designer values, because the handler can only be
            // subscribed after InitializeComponent has run. For example, company name goes from 30
            // to 40 and state from 30 to 4. The code box keeps 30 and the phone controls keep 15
            // from the designer.
            this.textPolicyNumber.MaxLength = 40;
            this.textCompanyName.MaxLength = 40;
            this.textAddress.MaxLength = 40;
            this.textCity.MaxLength = 20;
            this.textState.MaxLength = 4;
            this.textPostalCode.MaxLength = 10;
            this.textCountry.MaxLength = 20;
            this.textPolicyNumber.MaxLength = 40;
            this.textEmail.MaxLength = 40;
            this.textAgentName.MaxLength = 40;
            this.textAgentEmail.MaxLength = 40;
            
        }

        private void InsuranceCompanyEditControl_SetFocusToFirstControl(object sender, EventArgs e)
        {
            // If the display handler has disabled the code box, Focus returns false and focus
            // stays where it was.
            this.textInsuranceCode.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer, and then no managed components are
            // touched; the base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the code, policy number and date fields on the panel itself, and the tab control
        /// at (30,200) with the company and agent pages. Every text and phone box uses
        /// CharacterCasing.Upper, so typed letters, including email addresses, are stored in upper
        /// case. Layout is suspended while controls are added and resumed at the end, so positions
        /// are computed once. Each SetChildIndex call moves its control to index 0, so the last
        /// one, the code box, ends up frontmost. Panel tab order is code 2, policy 4, start date 6,
        /// end date 8 and tabs 9.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInsuranceCode = new System.Windows.Forms.Label();
            this.textInsuranceCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textCompanyName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.phoneNumber = new ElviTec.Core.Controls.PhoneNumber();
            this.phoneFax = new ElviTec.Core.Controls.PhoneNumber();
            this.labelFaxNumber = new System.Windows.Forms.Label();
            this.textEmail = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textAddress = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textCountry = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textState = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textPostalCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textCity = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCountry = new System.Windows.Forms.Label();
            this.textPolicyNumber = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelPolicyNumber = new System.Windows.Forms.Label();
            this.dateStartDate = new ElviTec.Core.Controls.DateStandard();
            this.dateEndDate = new ElviTec.Core.Controls.DateStandard();
            this.textAgentName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelAgentName = new System.Windows.Forms.Label();
            this.textAgentEmail = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelAgentEmail = new System.Windows.Forms.Label();
            this.phoneAgentFax = new ElviTec.Core.Controls.PhoneNumber();
            this.labelAgentFax = new System.Windows.Forms.Label();
            this.phoneAgentPhone = new ElviTec.Core.Controls.PhoneNumber();
            this.labelAgentPhone = new System.Windows.Forms.Label();
            this.labelEndDate = new System.Windows.Forms.Label();
            this.labelStartDate = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabInsuranceCompany = new System.Windows.Forms.TabPage();
            this.tabAgent = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabInsuranceCompany.SuspendLayout();
            this.tabAgent.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInsuranceCode
            // 
            this.labelInsuranceCode.AutoSize = true;
            this.labelInsuranceCode.Location = new System.Drawing.Point(76, 88);
            this.labelInsuranceCode.Name = "labelInsuranceCode";
            this.labelInsuranceCode.Size = new System.Drawing.Size(117, 15);
            this.labelInsuranceCode.TabIndex = 1;
            this.labelInsuranceCode.Text = "labelInsuranceCode";
            // 
            // textInsuranceCode
            // 
            this.textInsuranceCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textInsuranceCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textInsuranceCode.Location = new System.Drawing.Point(201, 85);
            this.textInsuranceCode.MaxLength = 30;
            this.textInsuranceCode.Name = "textInsuranceCode";
            this.textInsuranceCode.Size = new System.Drawing.Size(273, 21);
            this.textInsuranceCode.TabIndex = 2;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(46, 71);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(78, 15);
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "labelAddress";
            // 
            // textCompanyName
            // 
            this.textCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCompanyName.Location = new System.Drawing.Point(171, 38);
            this.textCompanyName.MaxLength = 30;
            this.textCompanyName.Name = "textCompanyName";
            this.textCompanyName.Size = new System.Drawing.Size(367, 21);
            this.textCompanyName.TabIndex = 1;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.Location = new System.Drawing.Point(46, 41);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(120, 15);
            this.labelCompanyName.TabIndex = 0;
            this.labelCompanyName.Text = "labelCompanyName";
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Location = new System.Drawing.Point(46, 187);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(115, 15);
            this.labelPhoneNumber.TabIndex = 11;
            this.labelPhoneNumber.Text = "labelPhoneNumber";
            // 
            // phoneNumber
            // 
            this.phoneNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phoneNumber.Location = new System.Drawing.Point(171, 184);
            this.phoneNumber.MaxLength = 15;
            this.phoneNumber.Name = "phoneNumber";
            this.phoneNumber.Size = new System.Drawing.Size(105, 21);
            this.phoneNumber.TabIndex = 12;
            // 
            // phoneFax
            // 
            this.phoneFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phoneFax.Location = new System.Drawing.Point(171, 213);
            this.phoneFax.MaxLength = 15;
            this.phoneFax.Name = "phoneFax";
            this.phoneFax.Size = new System.Drawing.Size(105, 21);
            this.phoneFax.TabIndex = 14;
            // 
            // labelFaxNumber
            // 
            this.labelFaxNumber.AutoSize = true;
            this.labelFaxNumber.Location = new System.Drawing.Point(46, 216);
            this.labelFaxNumber.Name = "labelFaxNumber";
            this.labelFaxNumber.Size = new System.Drawing.Size(99, 15);
            this.labelFaxNumber.TabIndex = 13;
            this.labelFaxNumber.Text = "labelFaxNumber";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEmail.Location = new System.Drawing.Point(171, 155);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(367, 21);
            this.textEmail.TabIndex = 10;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(46, 158);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 15);
            this.labelEmail.TabIndex = 9;
            this.labelEmail.Text = "labelEmail";
            // 
            // textAddress
            // 
            this.textAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAddress.Location = new System.Drawing.Point(171, 68);
            this.textAddress.MaxLength = 30;
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new System.Drawing.Size(367, 21);
            this.textAddress.TabIndex = 3;
            // 
            // textCountry
            // 
            this.textCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCountry.Location = new System.Drawing.Point(171, 126);
            this.textCountry.MaxLength = 30;
            this.textCountry.Name = "textCountry";
            this.textCountry.Size = new System.Drawing.Size(189, 21);
            this.textCountry.TabIndex = 8;
            // 
            // textState
            // 
            this.textState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textState.Location = new System.Drawing.Point(366, 97);
            this.textState.MaxLength = 30;
            this.textState.Name = "textState";
            this.textState.Size = new System.Drawing.Size(58, 21);
            this.textState.TabIndex = 5;
            // 
            // textPostalCode
            // 
            this.textPostalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPostalCode.Location = new System.Drawing.Point(430, 97);
            this.textPostalCode.MaxLength = 30;
            this.textPostalCode.Name = "textPostalCode";
            this.textPostalCode.Size = new System.Drawing.Size(108, 21);
            this.textPostalCode.TabIndex = 6;
            // 
            // textCity
            // 
            this.textCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCity.Location = new System.Drawing.Point(171, 97);
            this.textCity.MaxLength = 30;
            this.textCity.Name = "textCity";
            this.textCity.Size = new System.Drawing.Size(189, 21);
            this.textCity.TabIndex = 4;
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.Location = new System.Drawing.Point(46, 129);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(75, 15);
            this.labelCountry.TabIndex = 7;
            this.labelCountry.Text = "labelCountry";
            // 
            // textPolicyNumber
            // 
            this.textPolicyNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPolicyNumber.Location = new System.Drawing.Point(201, 114);
            this.textPolicyNumber.MaxLength = 30;
            this.textPolicyNumber.Name = "textPolicyNumber";
            this.textPolicyNumber.Size = new System.Drawing.Size(367, 21);
            this.textPolicyNumber.TabIndex = 4;
            // 
            // labelPolicyNumber
            // 
            this.labelPolicyNumber.AutoSize = true;
            this.labelPolicyNumber.Location = new System.Drawing.Point(76, 117);
            this.labelPolicyNumber.Name = "labelPolicyNumber";
            this.labelPolicyNumber.Size = new System.Drawing.Size(111, 15);
            this.labelPolicyNumber.TabIndex = 3;
            this.labelPolicyNumber.Text = "labelPolicyNumber";
            // 
            // dateStartDate
            // 
            this.dateStartDate.DateValue = null;
            this.dateStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateStartDate.Location = new System.Drawing.Point(201, 143);
            this.dateStartDate.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateStartDate.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateStartDate.Name = "dateStartDate";
            this.dateStartDate.Size = new System.Drawing.Size(80, 21);
            this.dateStartDate.TabIndex = 6;
            // 
            // dateEndDate
            // 
            this.dateEndDate.DateValue = null;
            this.dateEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateEndDate.Location = new System.Drawing.Point(476, 143);
            this.dateEndDate.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateEndDate.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateEndDate.Name = "dateEndDate";
            this.dateEndDate.Size = new System.Drawing.Size(80, 21);
            this.dateEndDate.TabIndex = 8;
            // 
            // textAgentName
            // 
            this.textAgentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAgentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAgentName.Location = new System.Drawing.Point(167, 39);
            this.textAgentName.MaxLength = 30;
            this.textAgentName.Name = "textAgentName";
            this.textAgentName.Size = new System.Drawing.Size(367, 21);
            this.textAgentName.TabIndex = 1;
            // 
            // labelAgentName
            // 
            this.labelAgentName.AutoSize = true;
            this.labelAgentName.Location = new System.Drawing.Point(42, 42);
            this.labelAgentName.Name = "labelAgentName";
            this.labelAgentName.Size = new System.Drawing.Size(99, 15);
            this.labelAgentName.TabIndex = 0;
            this.labelAgentName.Text = "labelAgentName";
            // 
            // textAgentEmail
            // 
            this.textAgentEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAgentEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textAgentEmail.Location = new System.Drawing.Point(167, 69);
            this.textAgentEmail.MaxLength = 30;
            this.textAgentEmail.Name = "textAgentEmail";
            this.textAgentEmail.Size = new System.Drawing.Size(367, 21);
            this.textAgentEmail.TabIndex = 3;
            // 
            // labelAgentEmail
            // 
            this.labelAgentEmail.AutoSize = true;
            this.labelAgentEmail.Location = new System.Drawing.Point(42, 72);
            this.labelAgentEmail.Name = "labelAgentEmail";
            this.labelAgentEmail.Size = new System.Drawing.Size(97, 15);
            this.labelAgentEmail.TabIndex = 2;
            this.labelAgentEmail.Text = "labelAgentEmail";
            // 
            // phoneAgentFax
            // 
            this.phoneAgentFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneAgentFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phoneAgentFax.Location = new System.Drawing.Point(167, 127);
            this.phoneAgentFax.MaxLength = 15;
            this.phoneAgentFax.Name = "phoneAgentFax";
            this.phoneAgentFax.Size = new System.Drawing.Size(105, 21);
            this.phoneAgentFax.TabIndex = 7;
            // 
            // labelAgentFax
            // 
            this.labelAgentFax.AutoSize = true;
            this.labelAgentFax.Location = new System.Drawing.Point(42, 130);
            this.labelAgentFax.Name = "labelAgentFax";
            this.labelAgentFax.Size = new System.Drawing.Size(85, 15);
            this.labelAgentFax.TabIndex = 6;
            this.labelAgentFax.Text = "labelAgentFax";
            // 
            // phoneAgentPhone
            // 
            this.phoneAgentPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneAgentPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.phoneAgentPhone.Location = new System.Drawing.Point(167, 98);
            this.phoneAgentPhone.MaxLength = 15;
            this.phoneAgentPhone.Name = "phoneAgentPhone";
            this.phoneAgentPhone.Size = new System.Drawing.Size(105, 21);
            this.phoneAgentPhone.TabIndex = 5;
            // 
            // labelAgentPhone
            // 
            this.labelAgentPhone.AutoSize = true;
            this.labelAgentPhone.Location = new System.Drawing.Point(42, 101);
            this.labelAgentPhone.Name = "labelAgentPhone";
            this.labelAgentPhone.Size = new System.Drawing.Size(101, 15);
            this.labelAgentPhone.TabIndex = 4;
            this.labelAgentPhone.Text = "labelAgentPhone";
            // 
            // labelEndDate
            // 
            this.labelEndDate.AutoSize = true;
            this.labelEndDate.Location = new System.Drawing.Point(351, 146);
            this.labelEndDate.Name = "labelEndDate";
            this.labelEndDate.Size = new System.Drawing.Size(82, 15);
            this.labelEndDate.TabIndex = 7;
            this.labelEndDate.Text = "labelEndDate";
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(76, 146);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(85, 15);
            this.labelStartDate.TabIndex = 5;
            this.labelStartDate.Text = "labelStartDate";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabInsuranceCompany);
            this.tabControl1.Controls.Add(this.tabAgent);
            this.tabControl1.Location = new System.Drawing.Point(30, 200);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(712, 358);
            this.tabControl1.TabIndex = 9;
            // 
            // tabInsuranceCompany
            // 
            this.tabInsuranceCompany.Controls.Add(this.textCompanyName);
            this.tabInsuranceCompany.Controls.Add(this.labelAddress);
            this.tabInsuranceCompany.Controls.Add(this.labelCompanyName);
            this.tabInsuranceCompany.Controls.Add(this.labelEmail);
            this.tabInsuranceCompany.Controls.Add(this.textEmail);
            this.tabInsuranceCompany.Controls.Add(this.textAddress);
            this.tabInsuranceCompany.Controls.Add(this.textCountry);
            this.tabInsuranceCompany.Controls.Add(this.textState);
            this.tabInsuranceCompany.Controls.Add(this.textPostalCode);
            this.tabInsuranceCompany.Controls.Add(this.textCity);
            this.tabInsuranceCompany.Controls.Add(this.labelCountry);
            this.tabInsuranceCompany.Controls.Add(this.phoneNumber);
            this.tabInsuranceCompany.Controls.Add(this.labelPhoneNumber);
            this.tabInsuranceCompany.Controls.Add(this.labelFaxNumber);
            this.tabInsuranceCompany.Controls.Add(this.phoneFax);
            this.tabInsuranceCompany.Location = new System.Drawing.Point(4, 24);
            this.tabInsuranceCompany.Name = "tabInsuranceCompany";
            this.tabInsuranceCompany.Padding = new System.Windows.Forms.Padding(3);
            this.tabInsuranceCompany.Size = new System.Drawing.Size(704, 330);
            this.tabInsuranceCompany.TabIndex = 0;
            this.tabInsuranceCompany.Text = "tabInsuranceCompany";
            this.tabInsuranceCompany.UseVisualStyleBackColor = true;
            // 
            // tabAgent
            // 
            this.tabAgent.Controls.Add(this.textAgentName);
            this.tabAgent.Controls.Add(this.labelAgentName);
            this.tabAgent.Controls.Add(this.labelAgentEmail);
            this.tabAgent.Controls.Add(this.phoneAgentFax);
            this.tabAgent.Controls.Add(this.textAgentEmail);
            this.tabAgent.Controls.Add(this.labelAgentFax);
            this.tabAgent.Controls.Add(this.labelAgentPhone);
            this.tabAgent.Controls.Add(this.phoneAgentPhone);
            this.tabAgent.Location = new System.Drawing.Point(4, 24);
            this.tabAgent.Name = "tabAgent";
            this.tabAgent.Padding = new System.Windows.Forms.Padding(3);
            this.tabAgent.Size = new System.Drawing.Size(650, 280);
            this.tabAgent.TabIndex = 1;
            this.tabAgent.Text = "tabAgent";
            this.tabAgent.UseVisualStyleBackColor = true;
            // 
            // InsuranceCompanyEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.textInsuranceCode);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelEndDate);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.dateEndDate);
            this.Controls.Add(this.dateStartDate);
            this.Controls.Add(this.textPolicyNumber);
            this.Controls.Add(this.labelPolicyNumber);
            this.Controls.Add(this.labelInsuranceCode);
            this.Name = "InsuranceCompanyEditControl";
            this.Size = new System.Drawing.Size(768, 561);
            this.Controls.SetChildIndex(this.labelInsuranceCode, 0);
            this.Controls.SetChildIndex(this.labelPolicyNumber, 0);
            this.Controls.SetChildIndex(this.textPolicyNumber, 0);
            this.Controls.SetChildIndex(this.dateStartDate, 0);
            this.Controls.SetChildIndex(this.dateEndDate, 0);
            this.Controls.SetChildIndex(this.labelStartDate, 0);
            this.Controls.SetChildIndex(this.labelEndDate, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.textInsuranceCode, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabInsuranceCompany.ResumeLayout(false);
            this.tabInsuranceCompany.PerformLayout();
            this.tabAgent.ResumeLayout(false);
            this.tabAgent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
