using System;
using System.Windows.Forms;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterTables.LocationForm
{
    internal sealed partial class LocationEditControl : StandardEditControl
    {
        #region FormRoutines
        public LocationEditControl()
        {
            // this call is required by the windows controls designer
            InitializeComponent();

            // update base class with help topic string for this control
            HelpTopic = "Location Code Form";

            // hook event handlers to initialize the data and edit controls
            this.BindControlsEvent += new EventHandler(LocationEditControl_BindControlsEvent);
            this.SetFocusToFirstControl += new EventHandler(LocationEditControl_SetFocusToFirstControl);
            this.EditControlDisplayedEvent += new EventHandler(LocationEditControl_EditControlDisplayedEvent);
            this.InitializeControls += new EventHandler(LocationEditControl_InitializeControls);
        }

        /// <summary>
        /// Bindings are added here, not replaced. A second run on the same control would add a
        /// second binding to the same property, which Windows Forms rejects with an exception.
        /// </summary>
        private void LocationEditControl_BindControlsEvent(object sender, System.EventArgs e)
        {
            // to alleviate re-entrant wrinkles then don't perform the binding if the datarow is not set
            if (FormData.DataRowBind != null)
            {
                // initialize the data list controls (i.e. employee type)
                listEmployeeCode.InitializeControl(FormData.PririRixConnection, FormNumbers.EmployeeTypeListTable);

                // bind the text controls to the data source
                textLocationCode.DataBindings.Add("Text", FormData.DataRowBind, "LocationCode", true, DataSourceUpdateMode.OnValidation);
                textCompanyName.DataBindings.Add("Text", FormData.DataRowBind, "CompanyName", true, DataSourceUpdateMode.OnValidation);
                textAddress.DataBindings.Add("Text", FormData.DataRowBind, "Address", true, DataSourceUpdateMode.OnValidation);
                textCity.DataBindings.Add("Text", FormData.DataRowBind, "City", true, DataSourceUpdateMode.OnValidation);
                textState.DataBindings.Add("Text", FormData.DataRowBind, "State", true, DataSourceUpdateMode.OnValidation);
                textPostalCode.DataBindings.Add("Text", FormData.DataRowBind, "PostalCode", true, DataSourceUpdateMode.OnValidation);
                textCountry.DataBindings.Add("Text", FormData.DataRowBind, "Country", true, DataSourceUpdateMode.OnValidation);
                // The contact is bound by its key (ContactID), not by its text. This relies on the
                // list having been initialized with the employee type table just above.
                listEmployeeCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "ContactID", true, DataSourceUpdateMode.OnValidation);
                textEmail.DataBindings.Add("Text", FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
                phoneNumber.DataBindings.Add("Text", FormData.DataRowBind, "PhoneNumber", true, DataSourceUpdateMode.OnValidation);
                phoneFax.DataBindings.Add("Text", FormData.DataRowBind, "FaxNumber", true, DataSourceUpdateMode.OnValidation);
                textIndustryDescription.DataBindings.Add("Text", FormData.DataRowBind, "IndustryDescription", true, DataSourceUpdateMode.OnValidation);

                // bind the numeric controls to the unformatted numeric value
                numberSicCode.DataBindings.Add("NumberValue", FormData.DataRowBind, "SicCode", true, DataSourceUpdateMode.OnValidation);
                numberNaicsCode.DataBindings.Add("NumberValue", FormData.DataRowBind, "NaicsCode", true, DataSourceUpdateMode.OnValidation);
                numberEmployees.DataBindings.Add("NumberValue", FormData.DataRowBind, "NumberOfEmployees", true, DataSourceUpdateMode.OnValidation);
                numberTotalEmployeeHours.DataBindings.Add("NumberValue", FormData.DataRowBind, "TotalEmployeeHours", true, DataSourceUpdateMode.OnValidation);
            }
        }

        /// <summary>
        /// Every field follows the base class's EnableControls value, except the location code,
        /// which also depends on the unknown-record check.
        /// </summary>
        private void LocationEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
        {
            // save the current enabled state of the edit controls
            bool enabledState = EnableControls;

            // disable the location code control if unknown record
            if (FormData.IsUnknownCode == true)
            {
                // The unknown record keeps its location code fixed, so this field stays disabled
                // even when the form is in edit mode.
                textLocationCode.Enabled = false;
            }
            else
            {
                textLocationCode.Enabled = enabledState;
            }

            // set the rest of the controls to the saved enabled state
            textCompanyName.Enabled = enabledState;
            textAddress.Enabled = enabledState;
            textCity.Enabled = enabledState;
            textState.Enabled = enabledState;
            textPostalCode.Enabled = enabledState;
            textCountry.Enabled = enabledState;
            listEmployeeCode.Enabled = enabledState;
            textEmail.Enabled = enabledState;
            textIndustryDescription.Enabled = enabledState;
            phoneFax.Enabled = enabledState;
            phoneNumber.Enabled = enabledState;
            numberSicCode.Enabled = enabledState;
            numberNaicsCode.Enabled = enabledState;
            numberEmployees.Enabled = enabledState;
            numberTotalEmployeeHours.Enabled = enabledState;
        }

        private void LocationEditControl_InitializeControls(object sender, System.EventArgs e)
        {
            // assign text in the standard control labels (text is loaded from the resource files
            // this method is preferable when resource files are used since resource loading is prepared for multiple languages
            labelLocationCode.Text = FormLabels.LocationCode;
            labelCompanyName.Text = FormLabels.CompanyName;
            labelAddress.Text = FormLabels.Address;
            labelCountry.Text = FormLabels.Country;
            labelContact.Text = FormLabels.Contact;
            labelEmail.Text = FormLabels.Email;
            labelIndustryDescription.Text = FormLabels.IndustryDescription;
            labelPhoneNumber.Text = FormLabels.PhoneNumber;
            labelFaxNumber.Text = FormLabels.FaxNumber;
            labelSicCode.Text = FormLabels.SicCode;
            labelNaicsCode.Text = FormLabels.NaicsCode;
            labelNumberOfEmployees.Text = FormLabels.NumberOfEmployees;
            labelTotalEmployeeHours.Text = FormLabels.TotalEmployeeHours;

            // set the maximum text length of the edit controls
            textCompanyName.MaxLength = 40;
            textAddress.MaxLength = 40;
            textCity.MaxLength = 20;
            textState.MaxLength = 4;
            textPostalCode.MaxLength = 10;
            textCountry.MaxLength = 20;
            textIndustryDescription.MaxLength = 40;
            textEmail.MaxLength = 40;

            // set the type of the number edit controls
            numberSicCode.NumberType = ElviTec.Core.Controls.NumberTypes.IntegerType;
            numberNaicsCode.NumberType = ElviTec.Core.Controls.NumberTypes.IntegerType;
            numberEmployees.NumberType = ElviTec.Core.Controls.NumberTypes.IntegerType;
            numberTotalEmployeeHours.NumberType = ElviTec.Core.Controls.NumberTypes.IntegerType;
        }

        private void LocationEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
        {
            // Set the focus to the first control
            textLocationCode.Focus();
        }
        #endregion
    }
}
