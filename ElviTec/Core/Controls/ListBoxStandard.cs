/*
 * Hosts a code-lookup entry box: an upper-case text box plus a small toolbar with a browse button
 * and an optional shortcut button, all driven by a ListBoxDataProvider that InitializeControl
 * picks by form number. The provider holds the current key and code, and the text box mirrors its
 * PrimaryCodeField. KeyDown intercepts keystrokes and turns them into type-ahead searches or row
 * moves on the provider. When focus leaves, Validating checks the typed code against the provider
 * and may offer to insert a new record, and Validated raises SelectedCodeChanged when the key
 * differs from the one recorded on entry. InitializeControl must run before typing, browsing,
 * filtering or the move methods, because they use the provider without a null check.
 */
namespace ElviTec.Core.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using ElviTec.Core.Shared;
    using ElviTec.Core.ResourceFiles;
    using ElviTec.Core.DataProvider;
    using ElviTec.DataProviders.IncidentTables.IncidentMasterTable;
    using ElviTec.DataProviders.InspectionTables.InspectionScheduleTable;
    using ElviTec.DataProviders.InspectionTables.ActiveInspectionTable;
    using ElviTec.DataProviders.InspectionTables.PostedInspectionTable;
    using ElviTec.DataProviders.TrainingTables.TrainingScheduleTable;
    using ElviTec.DataProviders.TrainingTables.TrainingHistoryTable;
    using ElviTec.DataProviders.MasterTables.EmployeeMasterTable;
    using ElviTec.DataProviders.MasterTables.IllnessTypeCodeTable;
    using ElviTec.DataProviders.MasterTables.InjuryClassCodeTable;
    using ElviTec.DataProviders.MasterTables.LocationCodeTable;
    using ElviTec.DataProviders.MasterTables.TrainingClassCodeTable;
    using ElviTec.DataProviders.MasterTables.InsuranceCompanyTable;
    using ElviTec.DataProviders.MasterTables.BasicTable;
    using ElviTec.DataProviders.Utilities.SecurityGroup;
    using ElviTec.DataProviders.Utilities.SecurityUser;
    using Constants = ElviTec.Core.Shared.Constants;
        

    [Designer(typeof(ListBoxStandardDesigner))]
    [DefaultBindingProperty("PrimaryKey")]
    public partial class ListBoxStandard : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Subtracted from the control width to size the text box in ListBoxStandard_Resize; for a
        /// width of 335 the text box gets 273 pixels.
        /// </summary>
        private const int _textBoxWidth = 62;
        /// <summary>
        /// Distance from the right edge where the toolbar starts on resize; for a width of 335 it
        /// sits at x = 278, five pixels past the text box's right edge at 273.
        /// </summary>
        private const int _toolBarLeft = 57;

        //declare events
        public event EventHandler SelectedCodeChanged;

        //declare the data provider
        public ListBoxDataProvider listDataProviderStandard;

        //declare public members
        public ConnectionObject PririRixConnection;
        /// <summary>
        /// Set by InitializeControl. It selects the provider type and is passed to the provider,
        /// the browse form and the permission query. The shortcut button also sends it as a window
        /// message number.
        /// </summary>
        public Constants.FormNumbers FormNumber;
        public Boolean SavingRecord = false;

        //declare private members.
        private string originalText = "";
        /// <summary>
        /// Key captured when the control gains focus and after each announced change.
        /// PrimaryKeyChanged compares the provider's key with it, so SelectedCodeChanged fires only
        /// when the key actually moves.
        /// </summary>
        private int enterPrimaryKey;
        /// <summary>
        /// Copied from the provider in InitializeControl. When true and no unknown code applies, an
        /// empty entry on validation is accepted as key 0 instead of being looked up.
        /// </summary>
        private Boolean allowNullValue = false;
        /// <summary>
        /// Tracks whether the shortcut button should be shown; EnabledChanged reads it to decide
        /// whether to bring the button back when the control is re-enabled.
        /// </summary>
        private Boolean hasShortCutKey = true;
        private Boolean isNumericField = false;
        private Boolean canAddRecord = true;
        /// <summary>
        /// Written only by GetReadOnlyStatus. When true it keeps the shortcut button hidden and
        /// stops Validating from offering to add a record.
        /// </summary>
        private Boolean readOnly = false;
        /// <summary>
        /// Held here, and pushed to the provider only when the DefaultFilter setter runs while a
        /// provider exists.
        /// </summary>
        private string defaultFilter = Filters.NoFilter;

        /// <summary>
        /// Width applied by SetControlWidth and imposed again on every resize.
        /// </summary>
        Constants.ListBoxWidth setControlWidth = Constants.ListBoxWidth._335;

        //Designer code
        private IContainer components = null;

        //constructors-----------------------------------------------------------
        public ListBoxStandard()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Tooltips come from the shared resource strings, not from the designer settings.
            buttonBrowse.ToolTipText = ButtonLabels.listBoxBrowseTip;
            buttonShortCut.ToolTipText = ButtonLabels.listBoxShortCutTip;
            // Upper-case casing matches Validating, which upper-cases the code before comparing it
            // with the provider's code.
            textListBox.CharacterCasing = CharacterCasing.Upper;
            textListBox.Top = 0;
            // The toolbar is pinned at the top at 58 by 26; with AutoSize off, its size does not
            // follow its items.
            toolListBox.AutoSize = false;
            toolListBox.Top = 0;
            toolListBox.Height = 26;
            toolListBox.Width = 58;

            // A transparent toolbar and buttons let the control's own transparent background show
            // through behind the buttons.
            toolListBox.BackColor = Color.Transparent;
            buttonBrowse.BackColor = Color.Transparent;
            buttonShortCut.BackColor = Color.Transparent;

            // Each button gets the same inner padding as the toolbar itself.
            buttonBrowse.Padding = new Padding(2, 1, 2, 1);
            buttonShortCut.Padding = new Padding(2, 1, 2, 1);

            //set the autovalidate setting
            this.CausesValidation = true;
            // CausesValidation lets this control raise its own Validating and Validated when focus
            // leaves it. AutoValidate.Disable stops implicit validation among its inner text box
            // and toolbar.
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;

            //set the events
            this.textListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textListBox_KeyDown);
            // These handlers form the lookup cycle: Enter records the starting key, KeyDown turns
            // keys into searches, Validating checks the code when focus leaves, and Validated
            // announces a changed key.
            this.textListBox.Enter += new EventHandler(this.textListBox_Enter);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.ListBoxStandard_Validating);
            this.Validated += new EventHandler(this.ListBoxStandard_Validated);
            this.Resize += new EventHandler(this.ListBoxStandard_Resize);
            this.Enter += new EventHandler(this.ListBoxStandard_Enter);
            this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
            this.buttonShortCut.Click += new EventHandler(this.buttonShortCut_Click);
            this.EnabledChanged += new EventHandler(this.ListBoxStandard_EnabledChanged);
            // The designer leaves the menu's ParentControl null, so it is pointed at the inner
            // text box here.
            this.standardContextMenu1.ParentControl = textListBox;
            this.textListBox.ContextMenuStrip = this.standardContextMenu1;

        }

        //public properties-------------------------------------------------------
        public Boolean AllowNullValue
        {
            // InitializeControl overwrites this with the provider's value, and setting
            // IsNumericField to true forces it false.
            get { return allowNullValue; }
            set { allowNullValue = value; }
        }

        public Boolean HasShortCutKey
        {
            get { return hasShortCutKey; }

            set
            {
                // Read-only status takes precedence: once GetReadOnlyStatus has flagged the
                // control, any request to show the shortcut button becomes false.
                if (readOnly)
                    value = false;

                hasShortCutKey = value;
                if (!value)
                {
                    // The separator is hidden with the shortcut button so the browse button is not
                    // left beside a lone divider.
                    buttonShortCut.Enabled = false;
                    buttonShortCut.Visible = false;
                    buttonSeperator.Visible = false;
                }
                else
                {
                    // Showing the button also restores the separator between it and the browse
                    // button.
                    buttonShortCut.Enabled = true;
                    buttonShortCut.Visible = true;
                    buttonSeperator.Visible = true;
                }
            }
        }

        /// <summary>
        /// The value lives on the provider. Without a provider the getter reports true and the
        /// setter does nothing, so set it only after InitializeControl.
        /// </summary>
        public Boolean HasUnknownCode
        {
            get
            {
                if (listDataProviderStandard != null)
                    return listDataProviderStandard.HasUnknownCode;
                else
                    return true;
            }
            set
            {
                if (listDataProviderStandard != null)
                    listDataProviderStandard.HasUnknownCode = value;
            }
        }

        /// <summary>
        /// Same pattern as HasUnknownCode: the value is stored on the provider and reads as true
        /// when there is none. Validating reads the provider's copy to decide whether key 0 may
        /// pass without a lookup.
        /// </summary>
        public Boolean RequireKey
        {
            get
            {
                if (listDataProviderStandard != null)
                    return listDataProviderStandard.RequireKey;
                else
                    return true;
            }
            set
            {
                if (listDataProviderStandard != null)
                    listDataProviderStandard.RequireKey = value;
            }
        }

        /// <summary>
        /// Numeric mode right-aligns the text and turns off the unknown-code fallback, the shortcut
        /// flag and empty entries. KeyDown then routes keys to the digit-only handler.
        /// </summary>
        public Boolean IsNumericField
        {
            get { return isNumericField; }

            set
            {
                isNumericField = value;
                if (value == false)
                {
                    textListBox.TextAlign = HorizontalAlignment.Left;
                }
                else
                {
                    textListBox.TextAlign = HorizontalAlignment.Right;
                    // Assigned through the property, so this reaches the provider when one exists.
                    HasUnknownCode = false;
                    hasShortCutKey = false;
                    allowNullValue = false;
                }
            }
        }

        /// <summary>
        /// The local flag and the provider's copy are separate. Validating reads the provider's
        /// copy, and GetReadOnlyStatus clears only the local one. Validating also checks ReadOnly,
        /// so a read-only control never offers to add a record.
        /// </summary>
        public Boolean CanAddRecord
        {
            get { return canAddRecord; }

            set
            {
                // The provider copy is updated only if the provider already exists; a value set
                // earlier is not pushed by InitializeControl.
                canAddRecord = value;
                if (listDataProviderStandard != null)
                    listDataProviderStandard.CanAddRecord = value;
            }
        }

        /// <summary>
        /// InitializeControl decides read-only status from the permission lookup, so the property
        /// has no setter.
        /// </summary>
        public Boolean ReadOnly
        {
            get { return readOnly; }
        }

        /// <summary>
        /// Without a provider only the field changes, and InitializeControl does not push it later.
        /// Set it after initialization if the provider must receive it.
        /// </summary>
        public String DefaultFilter
        {
            get { return defaultFilter; }

            set
            {
                defaultFilter = value;
                if (listDataProviderStandard != null)
                    listDataProviderStandard.DefaultFilter = value;
            }
        }

        /// <summary>
        /// Marked bindable two-way and named by DefaultBindingProperty on the class, so simple data
        /// binding on this control targets this key.
        /// </summary>
        [Bindable(true, BindingDirection.TwoWay)]
        [System.ComponentModel.NotifyParentProperty(true)]
        public Int32 PrimaryKey
        {
            get
            {
                // Reports 0 when no provider exists.
                if (listDataProviderStandard != null)
                    return listDataProviderStandard.PrimaryKey;
                else
                    return 0;
            }

            // A nonzero key moves the provider to that row and shows its code. For example, with
            // the provider at key 3, setting 7 runs MoveID(7) and fills the box; the next test
            // then sees non-empty text and stops. Setting 7 while the provider already holds 7 but
            // the box is empty skips the first test and the second one moves and fills. Setting 0
            // rewinds the binding source to position 0 and clears the key and code, writing "0" in
            // numeric mode.
            set
            {
                if (listDataProviderStandard != null)
                {
                    if ((value != 0) & (value != listDataProviderStandard.PrimaryKey))
                    {
                        listDataProviderStandard.MoveID(value);
                        textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                    }
                    //see if no text string is set when the primary key is set
                    if ((value != 0) && (textListBox.Text == ""))
                    {
                        // Covers the case where the key already matches but the box was never
                        // filled, for example after binding pushes the same key into an empty
                        // control.
                        listDataProviderStandard.MoveID(value);
                        textListBox.Text = listDataProviderStandard.PrimaryCodeField;  
                    }
                        
                    else
                    {
                        if (value == 0)
                        {
                            //initialize the listbox to the beginning of the list and set the primary key to 0
                            enterPrimaryKey = 0;
                            // Because enterPrimaryKey was zeroed just above, the next
                            // PrimaryKeyChanged treats 0 as the starting key and stays silent.
                            listDataProviderStandard.BindSource.Position = 0;
                            listDataProviderStandard.PrimaryKey = 0;
                            // An empty code for text lookups and "0" for numeric ones keep the box
                            // and provider in the same blank state for each mode.
                            if (isNumericField == false)
                            {
                                listDataProviderStandard.PrimaryCodeField = "";
                                textListBox.Text = "";
                            }
                            else
                            {
                                listDataProviderStandard.PrimaryCodeField = "0";
                                textListBox.Text = "0";
                            }
                        }
                    }
                }
                else
                    textListBox.Text = "";
            }
        }

        /// <summary>
        /// Read-only override that returns the provider's code rather than the text box contents.
        /// If that code is empty it first asks the provider for its current row. With no provider
        /// it returns an empty string, or "1" in numeric mode.
        /// </summary>
        public override string Text
        {
            get
            {
                if (listDataProviderStandard != null)
                {
                    if (listDataProviderStandard.PrimaryCodeField == "")
                    {
                        listDataProviderStandard.GetCurrentRow();
                    }
                    return listDataProviderStandard.PrimaryCodeField;
                }
                else
                {
                    if (isNumericField == false)
                        return "";
                    else
                        return "1";
                }

            }
        }

        /// <summary>
        /// Minimum, maximum and current size are all set to the enum's integer value by 22, which
        /// fixes the control's width and height. The Resize handler then lays out the children from
        /// that width.
        /// </summary>
        [Description("Set the width of the listbox control.")]
        [DefaultValue(Constants.ListBoxWidth._335)]
        [Browsable(true), ToolboxItem(true)]
        [Category("Appearance")]
        public Constants.ListBoxWidth SetControlWidth
        {
            get { return setControlWidth; }
            set
            {
                this.MinimumSize = new Size((Int32)value, 22);
                this.MaximumSize = new Size((Int32)value, 22);
                this.Size = new Size((Int32)value, 22);
                setControlWidth = value;
            }
        }

        /// <summary>
        /// Maps to the text box's MaxLength. The typed-key handlers stop at the provider's
        /// MaximumLength instead, and Validating truncates the text to this value.
        /// </summary>
        public Int32 MaximumLength
        {
            get { return textListBox.MaxLength; }
            set { textListBox.MaxLength = value; }
        }

        //private methods--------------------------------------------------------
        private void GetReadOnlyStatus(Constants.FormNumbers _formNumber)
        {
            // Starts as read-only, so any path that does not explicitly grant access leaves the
            // control locked.
            Boolean readOnly = true;

            // A group ID of 0 skips the database and grants full access.
            if (PririRixConnection.GroupID != 0)
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = PririRixConnection.sqlConnection;
                    // The command joins the connection's current transaction, so it runs alongside
                    // the caller's other work on the same connection.
                    sqlCommand.Transaction = PririRixConnection.SqlTransaction;
                    sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    sqlCommand.CommandText = "[dbo].[ListBoxGetReadOnlyStatus]";

                    sqlCommand.Parameters.Add("@GroupID", System.Data.SqlDbType.Int);
                    sqlCommand.Parameters.Add("@PermissionNumber", System.Data.SqlDbType.Int);

                    sqlCommand.Parameters["@GroupID"].Value = PririRixConnection.GroupID;
                    // The form number enum is passed as the permission number to the stored
                    // procedure.
                    sqlCommand.Parameters["@PermissionNumber"].Value = _formNumber;

                    // ExecuteScalar returns the first column of the first row, or null when the
                    // procedure returns no rows.
                    Object ret = sqlCommand.ExecuteScalar();

                    if (ret != null)
                    {
                        // TryParse writes false into readOnly when the value's text is not one
                        // Boolean.TryParse accepts, such as "True" or "False".
                        Boolean.TryParse(ret.ToString(), out readOnly);
                    }
                    else
                    {
                        // No row for this group and permission means the control stays read-only.
                        readOnly = true;
                    }
                    sqlCommand = null;
                }

                catch (Exception err)
                {
                    // Any failure is reported in a dialog and leaves the control read-only.
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.GenericError("414", "Listbox Standard - GetReadOnlyStatus", err);
                    errorMessageForm.ShowDialog();
                    readOnly = true;
                }
            }
            else
            {
                readOnly = false;
            }

            // A read-only control also loses add-record rights through the local canAddRecord
            // flag; the provider's own CanAddRecord is left as it was.
            this.readOnly = readOnly;
            if (readOnly)
                this.canAddRecord = false;

        }

        //public methods---------------------------------------------------------
        public void InitializeControl(ConnectionObject _PririRixConnection, Constants.FormNumbers _formNumber)
        {
            // Must run before any member that uses the provider. The form number and connection
            // are stored first because the provider setup below, the browse dialog and the
            // shortcut button all read them.
            FormNumber = _formNumber;
            PririRixConnection = _PririRixConnection;

            // Maps the form number to a provider type. Any form number not listed gets a
            // BasicListBoxDataProvider, so the provider is never null after this switch.
            switch (_formNumber)
            {
                //lookup forms with a keyed combo box
                case Constants.FormNumbers.IncidentMasterForm: listDataProviderStandard = new IncidentMasterListBoxDataProvider(); break;

                case Constants.FormNumbers.InspectionScheduleForm: listDataProviderStandard = new InspectionScheduleListBoxDataProvider(); break;
                case Constants.FormNumbers.ActiveInspectionForm: listDataProviderStandard = new ActiveInspectionListBoxDataProvider(); break;
                case Constants.FormNumbers.PostedInspectionForm: 
                    listDataProviderStandard = new PostedInspectionListBoxDataProvider(); break;

                case Constants.FormNumbers.TrainingScheduleForm: listDataProviderStandard = new TrainingScheduleListBoxDataProvider(); break;
                case Constants.FormNumbers.TrainingHistoryForm: listDataProviderStandard = new TrainingHistoryListBoxDataProvider(); break;

                //master field list boxs
                case Constants.FormNumbers.ClassCodeMasterForm: listDataProviderStandard = new ClassListBoxDataProvider(); break;
                case Constants.FormNumbers.EmployeeMasterForm: listDataProviderStandard = new EmployeeListBoxDataProvider(); break;
                case Constants.FormNumbers.IllnessCodeMasterForm: listDataProviderStandard = new IllnessTypeListBoxDataProvider(); break;
                case Constants.FormNumbers.InjuryCodeMasterForm: listDataProviderStandard = new InjuryClassListBoxDataProvider(); break;
                case Constants.FormNumbers.LocationCodeMasterForm: listDataProviderStandard = new LocationListBoxDataProvider(); break;
                case Constants.FormNumbers.InsuranceCompanyMasterForm: listDataProviderStandard = new InsuranceCompanyListBoxDataProvider(); break;

                // utility forms
                case Constants.FormNumbers.SecurityGroupMasterForm: listDataProviderStandard = new SecurityGroupListBoxDataProvider(); break;
                case Constants.FormNumbers.SecurityUserMasterForm: listDataProviderStandard = new SecurityUserListBoxDataProvider(); break;

                //combo boxes that do not have a provider, or are numeric and that do not need a data provider
                default: listDataProviderStandard = new BasicListBoxDataProvider(); break;
            }

            // The provider loads its lookup data now, before its width, null, unknown-code,
            // numeric and length settings are copied onto the control.
            listDataProviderStandard.InitializeLookupDataProvider(PririRixConnection, FormNumber);

            //override the settings from within the data provider
            SetControlWidth = listDataProviderStandard.StandardWidth;
            // The field is set directly here, so the AllowNullValue property logic is bypassed.
            allowNullValue = listDataProviderStandard.AllowNullValue;
            // Assigning through the property writes the provider's own value back to it. Order
            // matters: IsNumericField on the next line forces HasUnknownCode false on the provider
            // when the field is numeric.
            this.HasUnknownCode = listDataProviderStandard.HasUnknownCode;
            IsNumericField = listDataProviderStandard.IsNumericField;
            // Sets the text box's MaxLength from the provider's length, the same limit the key
            // handlers check.
            MaximumLength = listDataProviderStandard.MaximumLength;

            //get readonly status
            GetReadOnlyStatus(_formNumber);

            // Read-only status is fetched last so it can override the shortcut setting. Once
            // readOnly is set, the HasShortCutKey setter would force false anyway.
            if (this.readOnly)
                this.HasShortCutKey = false;

        }

        /// <summary>
        /// Jumps the provider to its first row, shows that code, and raises SelectedCodeChanged if
        /// the key differs from the recorded one. Errors are shown in a dialog rather than thrown
        /// to the caller.
        /// </summary>
        public void MoveFirstRecord()
        {
            try
            {
                listDataProviderStandard.MoveFirst();
                textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                PrimaryKeyChanged();
            }
            catch (Exception err)
            {
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.GenericError("Line #:  459", "ElviTec.Core.Controls.ListBoxStandard - MoveFirstRecord", err);
                errorMessageForm.ShowDialog();
            }
        }

        /// <summary>
        /// Same as MoveFirstRecord, but for the provider's last row.
        /// </summary>
        public void MoveLastRecord()
        {
            try
            {
                listDataProviderStandard.MoveLast();
                textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                PrimaryKeyChanged();

            }
            catch (Exception err)
            {
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.GenericError("Line #:  486", "ElviTec.Core.Controls.ListBoxStandard - MoveLastRecord", err);
                errorMessageForm.ShowDialog();
            }
        }

        /// <summary>
        /// Raises SelectedCodeChanged only when the provider's key differs from enterPrimaryKey,
        /// then records the new key, so repeated calls with the same key raise nothing more. For
        /// example, entering with key 4 and typing until the key is 9 fires the event and stores 9;
        /// Validated then sees 9 equal to 9 and stays quiet.
        /// </summary>
        private void PrimaryKeyChanged()
        {
            if (listDataProviderStandard.PrimaryKey != enterPrimaryKey)
            {
                if (SelectedCodeChanged != null)
                    SelectedCodeChanged(this, new EventArgs());

                // Updated even when no handler is attached, so the next comparison starts from the
                // new key.
                enterPrimaryKey = listDataProviderStandard.PrimaryKey;
            }
        }

        /// <summary>
        /// Type-ahead for text codes. The intended string is the text left of the caret plus the
        /// new character. If the provider's current code already starts with that string, the code
        /// is kept; otherwise MoveTyping searches for it. The rest of the code past the typed
        /// prefix is left selected so the next key replaces it. For example, text "AB" with the
        /// caret at 2 and key 'C' gives "ABC"; if the provider's code is "ABCDE", the box shows
        /// "ABCDE" with "DE" selected.
        /// </summary>
        private void ProcessKeyPress(char _newChar)
        {
            Boolean moveTypingFailed = false;
            // The caret position decides both the intended prefix and where the caret and
            // selection go afterwards.
            int originalPosition = textListBox.SelectionStart;
            string newStringIntended = "";

            // Typing stops once the caret reaches the provider's maximum length. The caller has
            // already suppressed the key, so nothing is inserted.
            if (originalPosition == listDataProviderStandard.MaximumLength) return;   //don't pass the maximum number of characters.

            // Everything right of the caret, including any selected completion, is left out of the
            // intended string.
            if (originalPosition == 0)
                newStringIntended = _newChar + "";
            else
                newStringIntended = textListBox.Text.Substring(0, originalPosition) + _newChar;

            string newStringCorrectCasing = "";

            //see if the changed text is a match with the intended string
            if (listDataProviderStandard.PrimaryCodeField != null)
            {
                newStringCorrectCasing = listDataProviderStandard.PrimaryCodeField;
                // The prefix test needs the current code to be at least as long as the intended
                // text, or Substring would throw.
                if (newStringCorrectCasing.Length >= newStringIntended.Length)        //correctString.Length >= IntendedText.Length
                {
                    // The comparison is exact and case-sensitive.
                    if (newStringIntended == newStringCorrectCasing.Substring(0, newStringIntended.Length))        //compare IntendedText with correctString
                    {
                        // No search is needed, so the provider's row and key stay as they are;
                        // only the caret and selection move on.
                        textListBox.Text = newStringCorrectCasing;                      //correctString
                        textListBox.SelectionStart = newStringIntended.Length;          //IntendedText.Length
                        textListBox.SelectionLength = textListBox.Text.Length - textListBox.SelectionStart;
                        PrimaryKeyChanged();
                    }
                    else
                        moveTypingFailed = true;
                }
                else
                    moveTypingFailed = true;
            }
            else
                moveTypingFailed = true;

            // There is no usable current code, so the intended text goes to the provider and
            // MoveTyping looks for a matching row.
            if (moveTypingFailed)
            {
                //the text was prior to the end of the line, so move the text.
                listDataProviderStandard.PrimaryCodeField = newStringIntended;      //IntendedText

                //looks up the remaining string if intended text is not found in database
                if (listDataProviderStandard.MoveTyping())
                {
                    // The box shows the code the provider found, in the provider's spelling.
                    textListBox.Text = listDataProviderStandard.PrimaryCodeField; //correctString
                    // The caret goes just after the new character, and the selection length is the
                    // text length minus the original caret position.
                    textListBox.SelectionStart = originalPosition + 1;
                    if (textListBox.Text.Length - originalPosition > 0)
                        textListBox.SelectionLength = textListBox.Text.Length - originalPosition;
                    PrimaryKeyChanged();
                }
                else
                {
                    // Without a match the box keeps exactly what was typed. The status check after
                    // the key switch in textListBox_ProcessCharacterKeyPress then sets the error
                    // icon from the provider's key.
                    textListBox.Text = newStringIntended;        //IntendedText
                    textListBox.SelectionStart = originalPosition + 1;
                    PrimaryKeyChanged();
                }
            }
        }

        /// <summary>
        /// Digit version of ProcessKeyPress. The int digit is appended as text (7 + "" gives "7"),
        /// and matching works the same way. A prefix hit does not call PrimaryKeyChanged. A failed
        /// search leaves the box unchanged, sets the missing-code error and beeps.
        /// </summary>
        private void ProcessNumericKeyPress(int _newChar)
        {
            Boolean moveTypingFailed = false;
            int originalPosition = textListBox.SelectionStart;
            string newStringIntended = "";

            // Same length stop as in text mode, measured against the provider's maximum.
            if (originalPosition == listDataProviderStandard.MaximumLength) return;   //don't pass the maximum number of characters.

            if (originalPosition == 0)
                newStringIntended = _newChar + "";
            else
                newStringIntended = textListBox.Text.Substring(0, originalPosition) + _newChar;

            string newStringCorrectCasing = "";

            //see if the changed text is a match with the intended string
            if (listDataProviderStandard.PrimaryCodeField != null)
            {
                newStringCorrectCasing = listDataProviderStandard.PrimaryCodeField;
                if (newStringCorrectCasing.Length >= newStringIntended.Length)        //correctString.Length >= IntendedText.Length
                {
                    if (newStringIntended == newStringCorrectCasing.Substring(0, newStringIntended.Length))        //compare IntendedText with correctString
                    {
                        // A prefix hit only redraws the box and selection; the key change is
                        // picked up later by Validated.
                        textListBox.Text = newStringCorrectCasing;                      //correctString
                        textListBox.SelectionStart = newStringIntended.Length;          //IntendedText.Length
                        textListBox.SelectionLength = textListBox.Text.Length - textListBox.SelectionStart;
                    }
                    else
                        moveTypingFailed = true;
                }
                else
                    moveTypingFailed = true;
            }
            else
                moveTypingFailed = true;

            if (moveTypingFailed)
            {
                //the text was prior to the end of the line, so move the text.
                listDataProviderStandard.PrimaryCodeField = newStringIntended;      //IntendedText

                //looks up the remaining string if intended text is not found in database
                if (listDataProviderStandard.MoveTyping())
                {
                    // A successful search replaces the box with the found code and clears any
                    // earlier missing-code error.
                    textListBox.Text = listDataProviderStandard.PrimaryCodeField; //correctString
                    textListBox.SelectionStart = originalPosition + 1;
                    if (textListBox.Text.Length - originalPosition > 0)
                        textListBox.SelectionLength = textListBox.Text.Length - originalPosition;
                    PrimaryKeyChanged();
                    errorProvider1.Clear();
                }
                else     //unknown field add error message
                {
                    // The rejected digit is not written to the box, so the box still shows its
                    // previous text.
                    errorProvider1.SetError(this, ErrorMessages.CodeDoesNotExist);
                    System.Console.Beep();
                }
            }
        }

        /// <summary>
        /// Changes the provider's filter and re-runs its initialization with the stored connection
        /// and form number, so the new filter takes effect. InitializeControl must have run first.
        /// </summary>
        public void SetCurrentFilter(string _filter)
        {
            listDataProviderStandard.CurrentFilter = _filter;
            listDataProviderStandard.InitializeLookupDataProvider(PririRixConnection, FormNumber);
        }

        private void ListBoxStandard_EnabledChanged(object sender, EventArgs e)
        {
            // The text box stays white whether the control is enabled or not.
            textListBox.BackColor = Color.White;

            // Toolbar buttons show only while the control is enabled. The shortcut button and its
            // separator come back only if hasShortCutKey is set.
            if (this.Enabled)
            {
                if (hasShortCutKey)
                {
                    buttonShortCut.Visible = true;
                    buttonShortCut.Enabled = true;
                    buttonSeperator.Visible = true;
                }
                else
                {
                    buttonShortCut.Visible = false;
                    buttonShortCut.Enabled = false;
                    buttonSeperator.Visible = false;
                }
                buttonBrowse.Visible = true;
                buttonBrowse.Enabled = true;
            }
            else
            {
                buttonBrowse.Enabled = false;
                buttonBrowse.Visible = false;
                buttonShortCut.Enabled = false;
                buttonShortCut.Visible = false;
                buttonSeperator.Visible = false;
            }
        }

        /// <summary>
        /// Records the key held on entry. An empty box counts as key 0 even if the provider holds a
        /// row, so any selection made afterwards counts as a change. Selecting all the text lets
        /// the first keystroke replace the whole code.
        /// </summary>
        private void ListBoxStandard_Enter(object sender, EventArgs e)
        {
            //set the enter primary key value
            if (textListBox.Text == "")
            {
                enterPrimaryKey = 0;
            }
            else
            {
                enterPrimaryKey = listDataProviderStandard.PrimaryKey;
            }

            //highlight all of the text in the field 
            textListBox.SelectAll();
        }

        /// <summary>
        /// Forces the width back to the chosen enum width on every resize, then fits the text box
        /// and toolbar from it.
        /// </summary>
        private void ListBoxStandard_Resize(object sender, EventArgs e)
        {
            //this is based on a "table like" spec. (i.e. 275/335)
            this.Width = (Int32)setControlWidth;
            // For example, at width 335 the text box becomes 335 − 62 = 273 and the toolbar starts
            // at 335 − 57 = 278.
            textListBox.Width = this.Width - _textBoxWidth;
            toolListBox.Left = this.Width - _toolBarLeft;
        }

        /// <summary>
        /// Runs when focus leaves the control. Checks run in order: a hidden control only clears
        /// the error; an existing key whose code is still shown passes; key 0 passes without a
        /// lookup when the provider does not require a key; an empty entry falls back to the
        /// unknown code or to a null value; otherwise the code is looked up and, if unknown, the
        /// user may be asked to add it.
        /// </summary>
        private void ListBoxStandard_Validating(object sender, CancelEventArgs e)
        {
            //lookup control based on data provider
            //Used to control text typed, shortcutkey, browse button, and validation (on frame leave)
            if (listDataProviderStandard == null)
                return;

            //enforce the maximum field length by truncating the string
            if (textListBox.Text.Length > this.MaximumLength)
                textListBox.Text = textListBox.Text.Remove(this.MaximumLength);

            // Trimming and upper-casing mean " ab " is compared as "AB".
            string currentCode = textListBox.Text;
            currentCode = currentCode.Trim();
            currentCode = currentCode.ToUpper();

            // A hidden control is never flagged, whatever it holds.
            if (!this.Visible)
            {
                this.errorProvider1.Clear();
            }
            else if (listDataProviderStandard.PrimaryKey > 0 && listDataProviderStandard.PrimaryCodeField == currentCode)
            {
                // The key is set and the box still shows its code, so there is nothing to look up.
                this.errorProvider1.Clear();
            }
            else if (this.PrimaryKey == 0 && !listDataProviderStandard.RequireKey)
            {
                //sets the code string without validating.
                listDataProviderStandard.PrimaryCodeField = currentCode;
            }
            else
            {

                //nothing is typed
                if (currentCode == "" && HasUnknownCode)
                {
                    // An empty entry with unknown-code support loads the provider's unknown code.
                    // If that gives a key, it is shown and accepted; otherwise control falls
                    // through to the normal lookup with an empty code.
                    listDataProviderStandard.GetUnknownCode();
                    if (listDataProviderStandard.PrimaryKey != 0) //error checking if the unknown code does not exist in the dataset
                    {
                        textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                        this.errorProvider1.Clear();
                        return;
                    }
                }
                else if (currentCode == "" && allowNullValue == true)
                {
                    // An empty entry is allowed here, so the control clears itself through the
                    // PrimaryKey setter, which rewinds the provider and zeroes its key.
                    textListBox.Text = "";
                    PrimaryKey = 0;
                    this.errorProvider1.Clear();
                    return;
                }

                // The wait cursor covers the lookups below; the finally block restores it on every
                // path, including the early returns.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                try
                {
                    // First lookup with the typed code. A hit shows the provider's spelling of the
                    // code and passes.
                    listDataProviderStandard.PrimaryCodeField = currentCode;

                    //search for actives, if no matching actives, search for inactives
                    if (listDataProviderStandard.ValidateCode())
                    {
                        textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                        this.errorProvider1.Clear();
                        return;
                    }
                    // The code is set back to the typed text before the second ValidateCode call,
                    // so that call starts from what was typed whatever the first call left behind.
                    listDataProviderStandard.PrimaryCodeField = currentCode;

                    if (listDataProviderStandard.ValidateCode())
                    {
                        textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                        // A hit is judged on the provider's active flag. If there is no such
                        // field, or the row is active, the code passes. An inactive row is kept
                        // but flagged with a beep. In each case focus may leave.
                        if (!listDataProviderStandard.HasActiveField)
                        {
                            e.Cancel = false;
                            this.errorProvider1.Clear();
                            return;
                        }
                        else if (listDataProviderStandard.IsActive)
                        {
                            e.Cancel = false;
                            this.errorProvider1.Clear();
                            return;
                        }
                        else
                        {
                            this.errorProvider1.SetError(this, ErrorMessages.CodeNotActive);
                            System.Console.Beep();
                            e.Cancel = false;
                            return;
                        }

                    }
                    else if (listDataProviderStandard.CanAddRecord && this.ReadOnly == false && currentCode != "")
                    {
                        // An unknown code can be added only when the provider allows it, the
                        // control is not read-only and the code is not empty. The user is asked,
                        // with No as the default button.
                        System.Console.Beep();
                        if (MessageBox.Show(ErrorMessages.AddCodeQuestion, MessageText.PririRixLite, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            listDataProviderStandard.PrimaryCodeField = currentCode;
                            // ListBoxInsertRecord works from the typed code. On success focus may
                            // leave; on failure the box is emptied and focus stays in the control.
                            if (listDataProviderStandard.ListBoxInsertRecord())
                            {
                                this.errorProvider1.Clear();
                                e.Cancel = false;
                            }
                            else
                            {
                                this.errorProvider1.Clear();
                                textListBox.Text = "";
                                e.Cancel = true;
                                this.Focus();
                            }
                        }
                        else
                        {
                            // Declining the add empties the box and cancels, so focus stays until
                            // the user enters something else.
                            this.errorProvider1.Clear();
                            textListBox.Text = "";
                            e.Cancel = true;
                            this.Focus();
                        }
                    }
                    else
                    {
                        // No match and no way to add: the box is cleared and flagged, but focus
                        // may still leave.
                        this.errorProvider1.SetError(this, ErrorMessages.CodeDoesNotExist);
                        textListBox.Text = "";
                        e.Cancel = false;
                        return;
                    }

                }
                catch (SqlException err)
                {

                    // Database errors show the SQL error dialog and cancel, which keeps focus in
                    // the control.
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.SQLException(err);
                    errorMessageForm.ShowDialog();
                    e.Cancel = true;
                }
                catch (Exception err)
                {

                    // Any other error is shown in the generic dialog and also cancels.
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.GenericError("Line #:  745", "ElviTec.Core.Controls.ListBoxStandard - Validating", err);
                    errorMessageForm.ShowDialog();
                    e.Cancel = true;
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Runs only after a Validating that was not cancelled. It compares the final key with the
        /// one recorded on entry and raises SelectedCodeChanged if the key moved.
        /// </summary>
        private void ListBoxStandard_Validated(object sender, EventArgs e)
        {
            //if the value has changed from entering to exiting the control, process the change notification.
            this.PrimaryKeyChanged();
        }

        /// <summary>
        /// Opens the browse dialog on the same provider object this control uses, filled from the
        /// trimmed text. After the dialog closes, the control reads the code back from that
        /// provider, so whatever row the dialog leaves current becomes the selection.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                ListBrowseForm browseForm;

                try
                {
                    browseForm = new ListBrowseForm();
                    browseForm.InitializeForm(this.FormNumber, this.PririRixConnection);
                    // Sharing the provider object is what carries the dialog's choice back to this
                    // control; no result is read from the form itself.
                    browseForm.ListDataProvider = this.listDataProviderStandard;
                    string current = this.textListBox.Text;
                    //format to match database
                    current = current.Trim();
                    browseForm.FillDataGrid(current);

                    // ShowDialog blocks until the user closes the browse form.
                    browseForm.ShowDialog();

                    this.textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                    // The change notification runs immediately instead of waiting for Validated.
                    this.PrimaryKeyChanged();
                    // Focus and full selection return to the text box so the user can type over
                    // the chosen code.
                    this.textListBox.Focus();
                    this.textListBox.SelectAll();

                    browseForm.Dispose();
                    browseForm = null;
                    // Any missing-code or inactive mark from earlier typing is cleared after a
                    // browse selection.
                    errorProvider1.Clear();
                }
                catch (SqlException err)
                {
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.SQLException(err);
                    errorMessageForm.ShowDialog();
                }
                catch (Exception err)
                {

                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.GenericError("Line #:  960", "ElviTec.Core.Controls.ListBoxStandard - toolListBox_ItemClicked", err);
                    errorMessageForm.ShowDialog();
                }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a window message whose number is the form number and passes it to the ParentForm
        /// of this control's own ParentForm through PreProcessMessage. If either ParentForm is
        /// null, the resulting exception is caught and shown in the generic error dialog.
        /// </summary>
        private void buttonShortCut_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Message m;

                try
                {
                    m = new Message();
                    // The message targets this control's handle, with both parameters zero.
                    m = Message.Create(this.Handle, (int)this.FormNumber, new IntPtr(0), new IntPtr(0));
                    this.ParentForm.ParentForm.PreProcessMessage(ref m);
                }
                catch (SqlException err)
                {
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.SQLException(err);
                    errorMessageForm.ShowDialog();
                }
                catch (Exception err)
                {
                    ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                    errorMessageForm.GenericError("Line #:  1023", "ElviTec.Core.Controls.ListBoxStandard - toolListBox_ItemClicked", err);
                    errorMessageForm.ShowDialog();
                }
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the text on entry and selects all of it, so typing replaces the current code.
        /// </summary>
        private void textListBox_Enter(object sender, EventArgs e)
        {
            originalText = this.textListBox.Text;
            this.textListBox.SelectAll();
        }

        /// <summary>
        /// Delete, Backspace and the bare Ctrl key return here, so the text box edits normally for
        /// them and no lookup or status check runs. Every other key goes to the handler for the
        /// current mode.
        /// </summary>
        private void textListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                return;

            if (e.KeyCode == Keys.ControlKey)
                return;

            if (!isNumericField)
                textListBox_ProcessCharacterKeyPress(sender, e);
            else
                textListBox_ProcessNumericKeyPress(sender, e);
        }

        /// <summary>
        /// Handles one key in text mode. Navigation keys move the provider, printable keys become
        /// type-ahead through ProcessKeyPress, and the listed control keys are left to the text
        /// box. After the switch, the error icon is refreshed from the provider's state for every
        /// key.
        /// </summary>
        private void textListBox_ProcessCharacterKeyPress(object sender, KeyEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                int ip;
                bool controlPressed = false;

                // Only an exact Ctrl or exact Alt modifier counts. A combination such as
                // Ctrl+Shift leaves controlPressed false, and the key is handled as if it had no
                // modifier.
                if (e.Modifiers == Keys.Control)
                {
                    controlPressed = true;
                }

                if (e.Modifiers == Keys.Alt)
                {
                    controlPressed = true;
                }

                // With Ctrl or Alt the switch is skipped, so shortcuts such as Ctrl+C reach the
                // text box and its context menu untouched; the status check below still runs.
                if (!controlPressed)
                {
                    switch (e.KeyValue)
                    {
                        case 8:     //Back space key
                            ip = textListBox.SelectionStart;
                            if (ip > 0)
                            {
                                ip--;
                                textListBox.Text = textListBox.Text.Remove(ip, 1);
                                listDataProviderStandard.PrimaryCodeField = textListBox.Text;
                                listDataProviderStandard.MoveTyping();

                                textListBox.SelectionStart = ip;
                            }

                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;
                        case 46:   //delete key
                            ip = textListBox.SelectionStart;
                            if (ip < textListBox.Text.Length)
                            {
                                textListBox.Text = textListBox.Text.Remove(ip, 1);
                                listDataProviderStandard.PrimaryCodeField = textListBox.Text;
                                if (listDataProviderStandard.MoveTyping())
                                {
                                    textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                                }

                                textListBox.SelectionStart = ip;
                            }
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;
                        // Enter only selects the text. Handled is set, but the key press is not
                        // suppressed.
                        case 13:    //Enter
                            textListBox.SelectAll();
                            e.Handled = true;
                            break;
                        // Page Up and Page Down jump to the provider's first and last rows and
                        // announce any key change at once.
                        case 33:     //Page Up
                            listDataProviderStandard.MoveFirst();
                            textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                            textListBox.SelectAll();
                            this.PrimaryKeyChanged();
                            e.Handled = true;
                            break;

                        case 34:    //Page Down
                            listDataProviderStandard.MoveLast();
                            textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                            textListBox.SelectAll();
                            this.PrimaryKeyChanged();
                            e.Handled = true;
                            break;

                        // Up and Down first align the provider's code with what is typed, then
                        // step to the previous or next row from there.
                        case 38:       //UpArrow
                            listDataProviderStandard.PrimaryCodeField = textListBox.Text;
                            listDataProviderStandard.MovePrevious();
                            textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                            textListBox.SelectAll();
                            this.PrimaryKeyChanged();
                            e.Handled = true;
                            break;

                        case 40:      //Down Arrow
                            listDataProviderStandard.PrimaryCodeField = textListBox.Text;
                            listDataProviderStandard.MoveNext();
                            textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                            this.PrimaryKeyChanged();
                            textListBox.SelectAll();
                            e.Handled = true;
                            break;

                        // Digit keys: with Shift as the only modifier, the shifted symbol from
                        // this fixed table is typed; otherwise the digit is. The mapping is fixed
                        // in code and is not taken from the keyboard layout.
                        case 48:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress(')');
                            else
                                ProcessKeyPress('0');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 49:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('!');
                            else
                                ProcessKeyPress('1');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 50:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('@');
                            else
                                ProcessKeyPress('2');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 51:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('#');
                            else
                                ProcessKeyPress('3');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 52:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('$');
                            else
                                ProcessKeyPress('4');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 53:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('%');
                            else
                                ProcessKeyPress('5');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 54:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('^');
                            else
                                ProcessKeyPress('6');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 55:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('&');
                            else
                                ProcessKeyPress('7');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 56:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('*');
                            else
                                ProcessKeyPress('8');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 57:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('(');
                            else
                                ProcessKeyPress('9');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        // Space and letter keys pass their key code straight through as the
                        // character, so 65 becomes 'A'. Letters are therefore upper-case whatever
                        // the Shift state.
                        case 32:    //Spacebar                            
                        case 65:    //A
                        case 66:    //B
                        case 67:    //C
                        case 68:    //D
                        case 69:    //E
                        case 70:    //F
                        case 71:    //G
                        case 72:    //H
                        case 73:    //I
                        case 74:    //J
                        case 75:    //K
                        case 76:    //L
                        case 77:    //M
                        case 78:    //N
                        case 79:    //O
                        case 80:    //P
                        case 81:    //Q
                        case 82:    //R
                        case 83:    //S
                        case 84:    //T
                        case 85:    //U
                        case 86:    //V
                        case 87:    //W
                        case 88:    //X
                        case 89:    //Y
                        case 90:    //Z
                            ProcessKeyPress((Char)e.KeyCode);
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        // Punctuation keys are mapped to characters by the same kind of fixed
                        // unshifted and shifted pairs.
                        case 186:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress(':');
                            else
                                ProcessKeyPress(';');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 187:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('+');
                            else
                                ProcessKeyPress('=');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 188:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('<');
                            else
                                ProcessKeyPress(',');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 189:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('_');
                            else
                                ProcessKeyPress('-');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 190:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('>');
                            else
                                ProcessKeyPress('.');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 191:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('?');
                            else
                                ProcessKeyPress('/');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 192:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('~');
                            else
                                ProcessKeyPress('`');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 219:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('{');
                            else
                                ProcessKeyPress('[');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 220:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('|');
                            else
                                ProcessKeyPress('\\');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 221:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('}');
                            else
                                ProcessKeyPress(']');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        case 222:
                            if (e.Modifiers == Keys.Shift)
                                ProcessKeyPress('"');
                            else
                                ProcessKeyPress('\'');
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;

                        // The keys listed from here on do nothing in the switch. Handled stays
                        // false, so the text box and form handle them as usual. Key values not
                        // listed anywhere behave the same way.
                        case 9:        //Tab, allow standard tab processing
                            break;
                        case 10:
                            break;
                        case 11:
                            break;
                        case 12:
                            break;
                        case 14:
                            break;
                        case 15:
                            break;
                        case 16:
                            break;
                        case 17:
                            break;
                        case 18:
                            break;
                        case 19:
                            break;
                        case 20:
                            break;
                        case 21:
                            break;
                        case 22:
                            break;
                        case 23:
                            break;
                        case 24:
                            break;
                        case 25:
                            break;
                        case 26:
                            break;
                        case 27:
                            break;
                        case 28:
                            break;
                        case 29:
                            break;
                        case 30:
                            break;
                        case 31:
                            break;
                        case 35:
                            break;
                        case 36:
                            break;
                        case 37:
                            break;
                        case 39:
                            break;
                        case 41:
                            break;
                        case 42:
                            break;
                        case 43:
                            break;
                        case 44:
                            break;
                        case 45:
                            break;
                        case 47:
                            break;
                        case 58:
                            break;
                        case 59:
                            break;
                        case 60:
                            break;
                        case 61:
                            break;
                        case 62:
                            break;
                        case 63:
                            break;
                        case 64:
                            break;
                    }
                }


                // After every key the error icon is recomputed from the provider. Empty text
                // clears it. No key, where the provider has a key column, marks the code missing.
                // An inactive row marks it inactive. Anything else clears it.
                if (textListBox.Text == "")
                {
                    this.errorProvider1.Clear();
                }
                else if (listDataProviderStandard.PrimaryKey == 0 && listDataProviderStandard.HasPrimaryKey)
                {
                    // The beep sounds only when adding is not possible and no error is shown yet,
                    // so repeated keystrokes on a missing code beep once.
                    if (listDataProviderStandard.CanAddRecord == false && errorProvider1.GetError(this) == "")
                    {
                        System.Console.Beep();
                    }
                    this.errorProvider1.SetError(this, ErrorMessages.CodeDoesNotExist);
                }
                else if (listDataProviderStandard.HasActiveField == true & listDataProviderStandard.IsActive == false)
                {
                    // The beep inside this test sounds only when the code is first flagged, and
                    // the one after SetError sounds every time. The first flag therefore beeps
                    // twice and later keys beep once.
                    if (errorProvider1.GetError(this) == "")
                    {
                        System.Console.Beep();
                    }
                    this.errorProvider1.SetError(this, ErrorMessages.CodeNotActive);
                    System.Console.Beep();
                }
                else
                {
                    this.errorProvider1.Clear();
                }
            }
            catch (SqlException err)
            {
                // Errors during a key are shown in a dialog and not rethrown, so the key event
                // still completes and the cursor is reset.
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.SQLException(err);
                errorMessageForm.ShowDialog();
            }
            catch (Exception err)
            {
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.GenericError("Line #:  1084", "ElviTec.Core.Controls.ListBoxStandard - textListBox_KeyUp", err);
                errorMessageForm.ShowDialog();
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Numeric mode: top-row and keypad digits are suppressed and passed to
        /// ProcessNumericKeyPress as numbers, and navigation keys work as in text mode. Any other
        /// key is suppressed with a beep, so only digits can be typed. No error-icon refresh runs
        /// afterwards.
        /// </summary>
        private void textListBox_ProcessNumericKeyPress(object sender, KeyEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {

                switch (e.KeyCode)
                {
                    // Both digit rows give the same value; for example, NumPad7 and D7 both give
                    // 7.
                    case Keys.NumPad0:
                    case Keys.D0:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(0);
                        break;
                    case Keys.NumPad1:
                    case Keys.D1:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(1);
                        break;
                    case Keys.NumPad2:
                    case Keys.D2:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(2);
                        break;
                    case Keys.NumPad3:
                    case Keys.D3:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(3);
                        break;
                    case Keys.NumPad4:
                    case Keys.D4:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(4);
                        break;
                    case Keys.NumPad5:
                    case Keys.D5:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(5);
                        break;
                    case Keys.NumPad6:
                    case Keys.D6:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(6);
                        break;
                    case Keys.NumPad7:
                    case Keys.D7:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(7);
                        break;
                    case Keys.NumPad8:
                    case Keys.D8:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(8);
                        break;
                    case Keys.NumPad9:
                    case Keys.D9:
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                        this.ProcessNumericKeyPress(9);
                        break;
                    default:
                        switch (e.KeyValue)
                        {
                            // Keys in this group are left to the text box with Handled false.
                            case 8:     //Back space key
                            case 16:    //Shift key
                            case 37:    //left arrow
                            case 39:    //right arrow
                            case 46:    //Delete key
                                e.Handled = false;
                                break;
                            // Enter only reselects the text, as in text mode.
                            case 13:    //Enter
                                textListBox.SelectAll();
                                e.Handled = true;
                                break;
                            // Navigation matches text mode: jump to the first or last row, or step
                            // from the typed code, then announce any key change.
                            case 33:     //Page Up
                                listDataProviderStandard.MoveFirst();
                                textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                                textListBox.SelectAll();
                                this.PrimaryKeyChanged();
                                e.Handled = true;
                                break;

                            case 34:    //Page Down
                                listDataProviderStandard.MoveLast();
                                textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                                this.PrimaryKeyChanged();
                                textListBox.SelectAll();
                                e.Handled = true;
                                break;

                            case 38:       //UpArrow
                                listDataProviderStandard.PrimaryCodeField = textListBox.Text;
                                listDataProviderStandard.MovePrevious();
                                textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                                this.PrimaryKeyChanged();
                                textListBox.SelectAll();
                                e.Handled = true;
                                break;

                            case 40:      //Down Arrow
                                listDataProviderStandard.PrimaryCodeField = textListBox.Text;
                                listDataProviderStandard.MoveNext();
                                textListBox.Text = listDataProviderStandard.PrimaryCodeField;
                                textListBox.SelectAll();
                                this.PrimaryKeyChanged();
                                e.Handled = true;
                                break;
                            // Everything else, letters and punctuation included, is swallowed with
                            // a beep.
                            default:
                                e.SuppressKeyPress = true;
                                e.Handled = true;
                                System.Console.Beep();
                                break;
                        }
                        break;
                }
            }
            catch (SqlException err)
            {
                // Errors are reported the same way as in text mode and not rethrown.
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.SQLException(err);
                errorMessageForm.ShowDialog();
            }
            catch (Exception err)
            {
                ErrorMessageForm errorMessageForm = new ErrorMessageForm();
                errorMessageForm.GenericError("Line #:  1606", "ElviTec.Core.Controls.ListBoxStandard - textListBox_KeyUp", err);
                errorMessageForm.ShowDialog();
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
