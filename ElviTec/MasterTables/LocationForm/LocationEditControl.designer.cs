using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Controls;

namespace ElviTec.MasterTables.LocationForm
{
    internal sealed partial class LocationEditControl : StandardEditControl
    {
        #region InitializeComponent
        private Label labelLocationCode;
        private TextBoxCtrl textLocationCode;
        private Label labelAddress;
        private TextBoxCtrl textCompanyName;
        private Label labelCompanyName;
        private Label labelContact;
        private Label labelPhoneNumber;
        private PhoneNumber phoneNumber;
        private PhoneNumber phoneFax;
        private Label labelFaxNumber;
        private TextBoxCtrl textEmail;
        private Label labelEmail;
        private TextBoxCtrl textAddress;
        private TextBoxCtrl textCountry;
        private TextBoxCtrl textState;
        private TextBoxCtrl textPostalCode;
        private TextBoxCtrl textCity;
        private Label labelCountry;
        private ListBoxStandard listEmployeeCode;
        private TextBoxCtrl textIndustryDescription;
        private Label labelIndustryDescription;
        private Label labelSicCode;
        private ElviTec.Core.Controls.NumberStandard numberSicCode;
        private ElviTec.Core.Controls.NumberStandard numberNaicsCode;
        private Label labelNaicsCode;
        private ElviTec.Core.Controls.NumberStandard numberEmployees;
        private Label labelNumberOfEmployees;
        private ElviTec.Core.Controls.NumberStandard numberTotalEmployeeHours;
        private Label labelTotalEmployeeHours;
        private System.ComponentModel.IContainer components = null;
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
            this.labelLocationCode = new System.Windows.Forms.Label();
            this.textLocationCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textCompanyName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.labelContact = new System.Windows.Forms.Label();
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
            this.listEmployeeCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.textIndustryDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelIndustryDescription = new System.Windows.Forms.Label();
            this.labelSicCode = new System.Windows.Forms.Label();
            this.numberSicCode = new ElviTec.Core.Controls.NumberStandard();
            this.numberNaicsCode = new ElviTec.Core.Controls.NumberStandard();
            this.labelNaicsCode = new System.Windows.Forms.Label();
            this.numberEmployees = new ElviTec.Core.Controls.NumberStandard();
            this.labelNumberOfEmployees = new System.Windows.Forms.Label();
            this.numberTotalEmployeeHours = new ElviTec.Core.Controls.NumberStandard();
            this.labelTotalEmployeeHours = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLocationCode
            // 
            this.labelLocationCode.AutoSize = true;
            this.labelLocationCode.Location = new System.Drawing.Point(47, 122);
            this.labelLocationCode.Name = "labelLocationCode";
            this.labelLocationCode.Size = new System.Drawing.Size(110, 15);
            this.labelLocationCode.TabIndex = 1;
            this.labelLocationCode.Text = "labelLocationCode";
            // 
            // textLocationCode
            // 
            this.textLocationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationCode.Location = new System.Drawing.Point(172, 119);
            this.textLocationCode.MaxLength = 30;
            this.textLocationCode.Name = "textLocationCode";
            this.textLocationCode.Size = new System.Drawing.Size(273, 21);
            this.textLocationCode.TabIndex = 2;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(47, 180);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(78, 15);
            this.labelAddress.TabIndex = 5;
            this.labelAddress.Text = "labelAddress";
            // 
            // textCompanyName
            // 
            this.textCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textCompanyName.Location = new System.Drawing.Point(172, 148);
            this.textCompanyName.MaxLength = 30;
            this.textCompanyName.Name = "textCompanyName";
            this.textCompanyName.Size = new System.Drawing.Size(367, 21);
            this.textCompanyName.TabIndex = 4;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.Location = new System.Drawing.Point(47, 151);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(120, 15);
            this.labelCompanyName.TabIndex = 3;
            this.labelCompanyName.Text = "labelCompanyName";
            // 
            // labelContact
            // 
            this.labelContact.AutoSize = true;
            this.labelContact.Location = new System.Drawing.Point(47, 267);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(75, 15);
            this.labelContact.TabIndex = 12;
            this.labelContact.Text = "labelContact";
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.Location = new System.Drawing.Point(591, 122);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(115, 15);
            this.labelPhoneNumber.TabIndex = 18;
            this.labelPhoneNumber.Text = "labelPhoneNumber";
            // 
            // phoneNumber
            // 
            this.phoneNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneNumber.Location = new System.Drawing.Point(743, 119);
            this.phoneNumber.MaxLength = 15;
            this.phoneNumber.Name = "phoneNumber";
            this.phoneNumber.Size = new System.Drawing.Size(105, 21);
            this.phoneNumber.TabIndex = 19;
            // 
            // phoneFax
            // 
            this.phoneFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneFax.Location = new System.Drawing.Point(743, 148);
            this.phoneFax.MaxLength = 15;
            this.phoneFax.Name = "phoneFax";
            this.phoneFax.Size = new System.Drawing.Size(105, 21);
            this.phoneFax.TabIndex = 21;
            // 
            // labelFaxNumber
            // 
            this.labelFaxNumber.AutoSize = true;
            this.labelFaxNumber.Location = new System.Drawing.Point(591, 151);
            this.labelFaxNumber.Name = "labelFaxNumber";
            this.labelFaxNumber.Size = new System.Drawing.Size(99, 15);
            this.labelFaxNumber.TabIndex = 20;
            this.labelFaxNumber.Text = "labelFaxNumber";
            // 
            // textEmail
            // 
            this.textEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textEmail.Location = new System.Drawing.Point(172, 293);
            this.textEmail.MaxLength = 30;
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(367, 21);
            this.textEmail.TabIndex = 15;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(47, 296);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(66, 15);
            this.labelEmail.TabIndex = 14;
            this.labelEmail.Text = "labelEmail";
            // 
            // textAddress
            // 
            this.textAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textAddress.Location = new System.Drawing.Point(172, 177);
            this.textAddress.MaxLength = 30;
            this.textAddress.Name = "textAddress";
            this.textAddress.Size = new System.Drawing.Size(367, 21);
            this.textAddress.TabIndex = 6;
            // 
            // textCountry
            // 
            this.textCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textCountry.Location = new System.Drawing.Point(172, 235);
            this.textCountry.MaxLength = 30;
            this.textCountry.Name = "textCountry";
            this.textCountry.Size = new System.Drawing.Size(189, 21);
            this.textCountry.TabIndex = 11;
            // 
            // textState
            // 
            this.textState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textState.Location = new System.Drawing.Point(367, 206);
            this.textState.MaxLength = 30;
            this.textState.Name = "textState";
            this.textState.Size = new System.Drawing.Size(58, 21);
            this.textState.TabIndex = 8;
            // 
            // textPostalCode
            // 
            this.textPostalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textPostalCode.Location = new System.Drawing.Point(431, 206);
            this.textPostalCode.MaxLength = 30;
            this.textPostalCode.Name = "textPostalCode";
            this.textPostalCode.Size = new System.Drawing.Size(108, 21);
            this.textPostalCode.TabIndex = 9;
            // 
            // textCity
            // 
            this.textCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textCity.Location = new System.Drawing.Point(172, 206);
            this.textCity.MaxLength = 30;
            this.textCity.Name = "textCity";
            this.textCity.Size = new System.Drawing.Size(189, 21);
            this.textCity.TabIndex = 7;
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.Location = new System.Drawing.Point(47, 238);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Size = new System.Drawing.Size(75, 15);
            this.labelCountry.TabIndex = 10;
            this.labelCountry.Text = "labelCountry";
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
            this.listEmployeeCode.Location = new System.Drawing.Point(172, 263);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 13;
            // 
            // textIndustryDescription
            // 
            this.textIndustryDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textIndustryDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textIndustryDescription.Location = new System.Drawing.Point(172, 320);
            this.textIndustryDescription.MaxLength = 30;
            this.textIndustryDescription.Name = "textIndustryDescription";
            this.textIndustryDescription.Size = new System.Drawing.Size(367, 21);
            this.textIndustryDescription.TabIndex = 17;
            // 
            // labelIndustryDescription
            // 
            this.labelIndustryDescription.AutoSize = true;
            this.labelIndustryDescription.Location = new System.Drawing.Point(47, 323);
            this.labelIndustryDescription.Name = "labelIndustryDescription";
            this.labelIndustryDescription.Size = new System.Drawing.Size(138, 15);
            this.labelIndustryDescription.TabIndex = 16;
            this.labelIndustryDescription.Text = "labelIndustryDescription";
            // 
            // labelSicCode
            // 
            this.labelSicCode.AutoSize = true;
            this.labelSicCode.Location = new System.Drawing.Point(591, 180);
            this.labelSicCode.Name = "labelSicCode";
            this.labelSicCode.Size = new System.Drawing.Size(80, 15);
            this.labelSicCode.TabIndex = 22;
            this.labelSicCode.Text = "labelSicCode";
            // 
            // numberSicCode
            // 
            this.numberSicCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberSicCode.ForeColor = System.Drawing.Color.Black;
            this.numberSicCode.Location = new System.Drawing.Point(743, 177);
            this.numberSicCode.MaximumSize = new System.Drawing.Size(95, 21);
            this.numberSicCode.MaxValue = 99999999;
            this.numberSicCode.MinimumSize = new System.Drawing.Size(95, 21);
            this.numberSicCode.MinValue = 0;
            this.numberSicCode.Name = "numberSicCode";
            this.numberSicCode.NumberValue = 0;
            this.numberSicCode.Size = new System.Drawing.Size(95, 21);
            this.numberSicCode.TabIndex = 23;
            this.numberSicCode.Text = "0.00";
            this.numberSicCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // numberNaicsCode
            // 
            this.numberNaicsCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberNaicsCode.ForeColor = System.Drawing.Color.Black;
            this.numberNaicsCode.Location = new System.Drawing.Point(743, 206);
            this.numberNaicsCode.MaximumSize = new System.Drawing.Size(95, 21);
            this.numberNaicsCode.MaxValue = 99999999;
            this.numberNaicsCode.MinimumSize = new System.Drawing.Size(95, 21);
            this.numberNaicsCode.MinValue = 0;
            this.numberNaicsCode.Name = "numberNaicsCode";
            this.numberNaicsCode.NumberValue = 0;
            this.numberNaicsCode.Size = new System.Drawing.Size(95, 21);
            this.numberNaicsCode.TabIndex = 25;
            this.numberNaicsCode.Text = "0.00";
            this.numberNaicsCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNaicsCode
            // 
            this.labelNaicsCode.AutoSize = true;
            this.labelNaicsCode.Location = new System.Drawing.Point(591, 209);
            this.labelNaicsCode.Name = "labelNaicsCode";
            this.labelNaicsCode.Size = new System.Drawing.Size(94, 15);
            this.labelNaicsCode.TabIndex = 24;
            this.labelNaicsCode.Text = "labelNaicsCode";
            // 
            // numberEmployees
            // 
            this.numberEmployees.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberEmployees.ForeColor = System.Drawing.Color.Black;
            this.numberEmployees.Location = new System.Drawing.Point(743, 235);
            this.numberEmployees.MaximumSize = new System.Drawing.Size(95, 21);
            this.numberEmployees.MaxValue = 99999999;
            this.numberEmployees.MinimumSize = new System.Drawing.Size(95, 21);
            this.numberEmployees.MinValue = 0;
            this.numberEmployees.Name = "numberEmployees";
            this.numberEmployees.NumberValue = 0;
            this.numberEmployees.Size = new System.Drawing.Size(95, 21);
            this.numberEmployees.TabIndex = 27;
            this.numberEmployees.Text = "0.00";
            this.numberEmployees.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelNumberOfEmployees
            // 
            this.labelNumberOfEmployees.AutoSize = true;
            this.labelNumberOfEmployees.Location = new System.Drawing.Point(591, 238);
            this.labelNumberOfEmployees.Name = "labelNumberOfEmployees";
            this.labelNumberOfEmployees.Size = new System.Drawing.Size(152, 15);
            this.labelNumberOfEmployees.TabIndex = 26;
            this.labelNumberOfEmployees.Text = "labelNumberOfEmployees";
            // 
            // numberTotalEmployeeHours
            // 
            this.numberTotalEmployeeHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberTotalEmployeeHours.ForeColor = System.Drawing.Color.Black;
            this.numberTotalEmployeeHours.Location = new System.Drawing.Point(743, 264);
            this.numberTotalEmployeeHours.MaximumSize = new System.Drawing.Size(95, 21);
            this.numberTotalEmployeeHours.MaxValue = 99999999;
            this.numberTotalEmployeeHours.MinimumSize = new System.Drawing.Size(95, 21);
            this.numberTotalEmployeeHours.MinValue = 0;
            this.numberTotalEmployeeHours.Name = "numberTotalEmployeeHours";
            this.numberTotalEmployeeHours.NumberValue = 0;
            this.numberTotalEmployeeHours.Size = new System.Drawing.Size(95, 21);
            this.numberTotalEmployeeHours.TabIndex = 29;
            this.numberTotalEmployeeHours.Text = "0.00";
            this.numberTotalEmployeeHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTotalEmployeeHours
            // 
            this.labelTotalEmployeeHours.AutoSize = true;
            this.labelTotalEmployeeHours.Location = new System.Drawing.Point(591, 267);
            this.labelTotalEmployeeHours.Name = "labelTotalEmployeeHours";
            this.labelTotalEmployeeHours.Size = new System.Drawing.Size(149, 15);
            this.labelTotalEmployeeHours.TabIndex = 28;
            this.labelTotalEmployeeHours.Text = "labelTotalEmployeeHours";
            // 
            // LocationEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.numberTotalEmployeeHours);
            this.Controls.Add(this.labelTotalEmployeeHours);
            this.Controls.Add(this.numberEmployees);
            this.Controls.Add(this.labelNumberOfEmployees);
            this.Controls.Add(this.numberNaicsCode);
            this.Controls.Add(this.labelNaicsCode);
            this.Controls.Add(this.numberSicCode);
            this.Controls.Add(this.labelSicCode);
            this.Controls.Add(this.textIndustryDescription);
            this.Controls.Add(this.labelIndustryDescription);
            this.Controls.Add(this.listEmployeeCode);
            this.Controls.Add(this.labelCountry);
            this.Controls.Add(this.textCity);
            this.Controls.Add(this.textPostalCode);
            this.Controls.Add(this.textState);
            this.Controls.Add(this.textCountry);
            this.Controls.Add(this.textAddress);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.phoneFax);
            this.Controls.Add(this.labelFaxNumber);
            this.Controls.Add(this.phoneNumber);
            this.Controls.Add(this.labelPhoneNumber);
            this.Controls.Add(this.labelContact);
            this.Controls.Add(this.textCompanyName);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textLocationCode);
            this.Controls.Add(this.labelLocationCode);
            this.Name = "LocationEditControl";
            this.Size = new System.Drawing.Size(924, 399);
            this.Controls.SetChildIndex(this.labelLocationCode, 0);
            this.Controls.SetChildIndex(this.textLocationCode, 0);
            this.Controls.SetChildIndex(this.labelAddress, 0);
            this.Controls.SetChildIndex(this.labelCompanyName, 0);
            this.Controls.SetChildIndex(this.textCompanyName, 0);
            this.Controls.SetChildIndex(this.labelContact, 0);
            this.Controls.SetChildIndex(this.labelPhoneNumber, 0);
            this.Controls.SetChildIndex(this.phoneNumber, 0);
            this.Controls.SetChildIndex(this.labelFaxNumber, 0);
            this.Controls.SetChildIndex(this.phoneFax, 0);
            this.Controls.SetChildIndex(this.labelEmail, 0);
            this.Controls.SetChildIndex(this.textEmail, 0);
            this.Controls.SetChildIndex(this.textAddress, 0);
            this.Controls.SetChildIndex(this.textCountry, 0);
            this.Controls.SetChildIndex(this.textState, 0);
            this.Controls.SetChildIndex(this.textPostalCode, 0);
            this.Controls.SetChildIndex(this.textCity, 0);
            this.Controls.SetChildIndex(this.labelCountry, 0);
            this.Controls.SetChildIndex(this.listEmployeeCode, 0);
            this.Controls.SetChildIndex(this.labelIndustryDescription, 0);
            this.Controls.SetChildIndex(this.textIndustryDescription, 0);
            this.Controls.SetChildIndex(this.labelSicCode, 0);
            this.Controls.SetChildIndex(this.numberSicCode, 0);
            this.Controls.SetChildIndex(this.labelNaicsCode, 0);
            this.Controls.SetChildIndex(this.numberNaicsCode, 0);
            this.Controls.SetChildIndex(this.labelNumberOfEmployees, 0);
            this.Controls.SetChildIndex(this.numberEmployees, 0);
            this.Controls.SetChildIndex(this.labelTotalEmployeeHours, 0);
            this.Controls.SetChildIndex(this.numberTotalEmployeeHours, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
}
}
