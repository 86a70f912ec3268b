/*
 * Shows and edits one incident master row: header fields above a tab control, location and
 * completion fields on the first tab, the description on the second, and six child controls on the
 * remaining tabs. InitializeComponent lays out the controls and subscribes the handlers to the
 * base class events. InitializeControls then sets the label texts and creates the six children,
 * and BindControlsEvent ties the boxes to FormData.DataRowBind. Picking a location copies that
 * location's details into the incident's columns through locationTableCommands. Before a tab
 * changes or the record is saved, each child is asked in turn to save its pending rows, and any
 * refusal cancels the step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Controls;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Shared.SQLCommands.MasterTables;
using ElviTec.IncidentTables.IncidentMasterForm.InjuredEmployees;
using ElviTec.IncidentTables.IncidentMasterForm.IncidentPDF;
using ElviTec.IncidentTables.IncidentMasterForm.IncidentPicture;
using ElviTec.IncidentTables.IncidentMasterForm.InvestigationTeam;
using ElviTec.IncidentTables.IncidentMasterForm.WitnessStatement;
using ElviTec.IncidentTables.IncidentMasterForm.IncidentRecommendation;

namespace ElviTec.IncidentTables.IncidentMasterForm
{
    /// <summary>
    /// Edit control for one incident master row. The header fields sit above the tabs, and six
    /// child controls on the tabs each save their own pending rows before the tab changes or the
    /// record is saved.
    /// </summary>
    sealed class IncidentMasterEditControl : StandardEditControl
    {
        #region Control Variables
        /// <summary>
        /// Only the ID, the incident date, the status and their labels are placed directly on this
        /// control, beside tabIncident. Every other field sits on a tab page, some of them inside
        /// the location tab's two group boxes.
        /// </summary>
        private TextBoxCtrl             textIncidentDescription;
        private Label                   labelIncidentDescription;
        private DateTimeStandard        dateIncidentDateTime;
        private NumberStandard          numberIncidentID;
        private ListBoxStandard         listLocationCode;
        private TextBoxCtrl             textLocationDescription;
        private Label                   labelIncidentID;
        private Label                   labelIncidentDateTime;
        private Label                   labelLocationCode;
        private TextBoxCtrl             textIncidentStatus;
        private Label                   labelStatus;
        private TabControl              tabIncident;
        private TabPage                 tabIncidentLocation;
        private TabPage                 tabIncidentDescription;
        private TabPage                 tabPDF_Files;
        private Label                   labelLocationFax;
        private PhoneNumber             phoneLocationFax;
        private TextBoxCtrl             textLocationPostalCode;
        private TextBoxCtrl             textLocationState;
        private TextBoxCtrl             textLocationCity;
        private Label                   labelLocationPhone;
        private TextBoxCtrl             textCompanyName;
        private PhoneNumber             phoneLocationPhone;
        private TextBoxCtrl             textLocationAddress;
        private Label                   labelCompanyName;
        private Label                   labelCompanyAddress;
        private Label                   labelLocationDescription;
        private TextBoxCtrl             textLocationContact;
        private TextBoxCtrl             textLocationEmail;
        private Label                   labelLocationContact;
        private Label                   labelLocationEmail;
        private TabPage                 tabInjuredEmployees;
        private GroupBox                groupCompletionInfo;
        private DateTimeStandard        dateCompleted;
        private Label                   labelPhone;
        private TextBoxCtrl             textCompletedBy;
        private PhoneNumber             phoneCompletedBy;
        private TextBoxCtrl             textTitle;
        private Label                   labelDateCompleted;
        private Label                   labelCompletedBy;
        private Label                   labelTitle;
        private GroupBox                groupLocationInfo;
        private TabPage                 tabPictures;
        private TabPage                 tabInvestigationTeam;
        private TabPage                 tabWitnessStatements;
        private TabPage                 tabRecommendations;

        /// <summary>
        /// Each of these is docked into its own tab page and shares the EnableParentForm and
        /// DisableParentForm handlers with the other five.
        /// </summary>
        private InjuredEmployeesControl             injuredEmployeesControl;
        private IncidentPDFControl                  incidentPDFControl;
        private IncidentPictureControl              incidentPictureControl;
        private InvestigationTeamControl            investigationTeamControl;
        private WitnessStatementControl             witnessStatementControl;
        private IncidentRecommendationControl       incidentRecommendationControl;

        /// <summary>
        /// Holds the fields of the last location read by GetLocationTable.
        /// listLocationCode_SelectedCodeChanged calls it and reads those properties straight away,
        /// so each read reflects the key just chosen.
        /// </summary>
        private LocationTableCommands               locationTableCommands;
        #endregion Control Variables
        #region Disposal
        /// <summary>
        /// InitializeComponent does not assign this container, so Dispose checks it for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container; child controls are disposed by the base
            // class through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
			}
            // The base call comes after the container is released and runs whether disposing is
            // true or false.
            base.Dispose(disposing);
		}
		#endregion Disposal
		#region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentMasterEditControl));
            this.textIncidentDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelIncidentDescription = new System.Windows.Forms.Label();
            this.dateIncidentDateTime = new ElviTec.Core.Controls.DateTimeStandard();
            this.numberIncidentID = new ElviTec.Core.Controls.NumberStandard();
            this.listLocationCode = new ElviTec.Core.Controls.ListBoxStandard();
            this.textLocationDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelIncidentID = new System.Windows.Forms.Label();
            this.labelIncidentDateTime = new System.Windows.Forms.Label();
            this.labelLocationCode = new System.Windows.Forms.Label();
            this.textIncidentStatus = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelStatus = new System.Windows.Forms.Label();
            this.tabIncident = new System.Windows.Forms.TabControl();
            this.tabIncidentLocation = new System.Windows.Forms.TabPage();
            this.groupCompletionInfo = new System.Windows.Forms.GroupBox();
            this.dateCompleted = new ElviTec.Core.Controls.DateTimeStandard();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textCompletedBy = new ElviTec.Core.Controls.TextBoxCtrl();
            this.phoneCompletedBy = new ElviTec.Core.Controls.PhoneNumber();
            this.textTitle = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelDateCompleted = new System.Windows.Forms.Label();
            this.labelCompletedBy = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.groupLocationInfo = new System.Windows.Forms.GroupBox();
            this.textLocationContact = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCompanyAddress = new System.Windows.Forms.Label();
            this.textLocationEmail = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.labelLocationContact = new System.Windows.Forms.Label();
            this.textLocationAddress = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelLocationEmail = new System.Windows.Forms.Label();
            this.phoneLocationPhone = new ElviTec.Core.Controls.PhoneNumber();
            this.labelLocationFax = new System.Windows.Forms.Label();
            this.textCompanyName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.phoneLocationFax = new ElviTec.Core.Controls.PhoneNumber();
            this.labelLocationPhone = new System.Windows.Forms.Label();
            this.textLocationPostalCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textLocationCity = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textLocationState = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelLocationDescription = new System.Windows.Forms.Label();
            this.tabIncidentDescription = new System.Windows.Forms.TabPage();
            this.tabInjuredEmployees = new System.Windows.Forms.TabPage();
            this.tabInvestigationTeam = new System.Windows.Forms.TabPage();
            this.tabWitnessStatements = new System.Windows.Forms.TabPage();
            this.tabRecommendations = new System.Windows.Forms.TabPage();
            this.tabPDF_Files = new System.Windows.Forms.TabPage();
            this.tabPictures = new System.Windows.Forms.TabPage();
            this.tabIncident.SuspendLayout();
            this.tabIncidentLocation.SuspendLayout();
            this.groupCompletionInfo.SuspendLayout();
            this.groupLocationInfo.SuspendLayout();
            this.tabIncidentDescription.SuspendLayout();
            this.SuspendLayout();
            // 
            // textIncidentDescription
            // 
            this.textIncidentDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textIncidentDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textIncidentDescription.Location = new System.Drawing.Point(194, 46);
            this.textIncidentDescription.MaxLength = 30;
            this.textIncidentDescription.Multiline = true;
            this.textIncidentDescription.Name = "textIncidentDescription";
            this.textIncidentDescription.Size = new System.Drawing.Size(826, 404);
            this.textIncidentDescription.TabIndex = 10;
            // 
            // labelIncidentDescription
            // 
            this.labelIncidentDescription.AutoSize = true;
            this.labelIncidentDescription.Location = new System.Drawing.Point(43, 49);
            this.labelIncidentDescription.Name = "labelIncidentDescription";
            this.labelIncidentDescription.Size = new System.Drawing.Size(139, 15);
            this.labelIncidentDescription.TabIndex = 9;
            this.labelIncidentDescription.Text = "labelIncidentDescription";
            // 
            // dateIncidentDateTime
            // 
            this.dateIncidentDateTime.DateValue = ((object)(resources.GetObject("dateIncidentDateTime.DateValue")));
            this.dateIncidentDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateIncidentDateTime.Location = new System.Drawing.Point(573, 76);
            this.dateIncidentDateTime.Name = "dateIncidentDateTime";
            this.dateIncidentDateTime.Size = new System.Drawing.Size(150, 21);
            this.dateIncidentDateTime.TabIndex = 4;
            // 
            // numberIncidentID
            // 
            this.numberIncidentID.DecimalPlaces = 0;
            this.numberIncidentID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberIncidentID.ForeColor = System.Drawing.Color.Black;
            this.numberIncidentID.Location = new System.Drawing.Point(216, 76);
            this.numberIncidentID.MaximumSize = new System.Drawing.Size(80, 21);
            this.numberIncidentID.MaxLength = 9;
            this.numberIncidentID.MaxValue = 999999999;
            this.numberIncidentID.MinimumSize = new System.Drawing.Size(80, 21);
            this.numberIncidentID.MinValue = -999999999;
            this.numberIncidentID.Name = "numberIncidentID";
            this.numberIncidentID.NumberType = ElviTec.Core.Controls.NumberTypes.IntegerNumber;
            this.numberIncidentID.NumberValue = 0;
            this.numberIncidentID.Precision = 0;
            this.numberIncidentID.Size = new System.Drawing.Size(80, 21);
            this.numberIncidentID.TabIndex = 2;
            this.numberIncidentID.Text = "0";
            this.numberIncidentID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listLocationCode
            // 
            this.listLocationCode.AllowNullValue = false;
            this.listLocationCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.listLocationCode.BackColor = System.Drawing.Color.Transparent;
            this.listLocationCode.CanAddRecord = true;
            this.listLocationCode.DefaultFilter = "NO FILTER";
            this.listLocationCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listLocationCode.HasShortCutKey = true;
            this.listLocationCode.HasUnknownCode = true;
            this.listLocationCode.IsNumericField = false;
            this.listLocationCode.Location = new System.Drawing.Point(171, 34);
            this.listLocationCode.Margin = new System.Windows.Forms.Padding(10);
            this.listLocationCode.MaximumLength = 32767;
            this.listLocationCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listLocationCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listLocationCode.Name = "listLocationCode";
            this.listLocationCode.PrimaryKey = 0;
            this.listLocationCode.RequireKey = true;
            this.listLocationCode.Size = new System.Drawing.Size(285, 22);
            this.listLocationCode.TabIndex = 1;
            this.listLocationCode.SelectedCodeChanged += new System.EventHandler(this.listLocationCode_SelectedCodeChanged);
            // 
			// textLocationDescription
			// 
			this.textLocationDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textLocationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.textLocationDescription.Location = new System.Drawing.Point(185, 325);
			this.textLocationDescription.MaxLength = 30;
			this.textLocationDescription.Multiline = true;
			this.textLocationDescription.Name = "textLocationDescription";
			this.textLocationDescription.Size = new System.Drawing.Size(858, 141);
			this.textLocationDescription.TabIndex = 3;
			// 
			// labelIncidentID
			// 
			this.labelIncidentID.AutoSize = true;
			this.labelIncidentID.Location = new System.Drawing.Point(121, 79);
			this.labelIncidentID.Name = "labelIncidentID";
			this.labelIncidentID.Size = new System.Drawing.Size(89, 15);
			this.labelIncidentID.TabIndex = 1;
			this.labelIncidentID.Text = "labelIncidentID";
			// 
			// labelIncidentDateTime
			// 
			this.labelIncidentDateTime.AutoSize = true;
			this.labelIncidentDateTime.Location = new System.Drawing.Point(436, 79);
            this.labelIncidentDateTime.Name = "labelIncidentDateTime";
			this.labelIncidentDateTime.Size = new System.Drawing.Size(131, 15);
            this.labelIncidentDateTime.TabIndex = 3;
            this.labelIncidentDateTime.Text = "labelIncidentDateTime";
            // 
            // labelLocationCode
            // 
            this.labelLocationCode.AutoSize = true;
            this.labelLocationCode.Location = new System.Drawing.Point(20, 38);
            this.labelLocationCode.Name = "labelLocationCode";
            this.labelLocationCode.Size = new System.Drawing.Size(110, 15);
            this.labelLocationCode.TabIndex = 0;
            this.labelLocationCode.Text = "labelLocationCode";
            // 
            // textIncidentStatus
            // 
            this.textIncidentStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textIncidentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textIncidentStatus.Location = new System.Drawing.Point(913, 76);
			this.textIncidentStatus.MaxLength = 30;
			this.textIncidentStatus.Name = "textIncidentStatus";
			this.textIncidentStatus.Size = new System.Drawing.Size(68, 21);
			this.textIncidentStatus.TabIndex = 6;
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(839, 79);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(68, 15);
			this.labelStatus.TabIndex = 5;
			this.labelStatus.Text = "labelStatus";
			// 
			// tabIncident
			// 
			this.tabIncident.Controls.Add(this.tabIncidentLocation);
			this.tabIncident.Controls.Add(this.tabIncidentDescription);
			this.tabIncident.Controls.Add(this.tabInjuredEmployees);
			this.tabIncident.Controls.Add(this.tabInvestigationTeam);
            this.tabIncident.Controls.Add(this.tabWitnessStatements);
			this.tabIncident.Controls.Add(this.tabRecommendations);
			this.tabIncident.Controls.Add(this.tabPDF_Files);
			this.tabIncident.Controls.Add(this.tabPictures);
			this.tabIncident.Location = new System.Drawing.Point(20, 115);
            this.tabIncident.Name = "tabIncident";
			this.tabIncident.SelectedIndex = 0;
			this.tabIncident.Size = new System.Drawing.Size(1084, 511);
			this.tabIncident.TabIndex = 7;
            this.tabIncident.SelectedIndexChanged += new System.EventHandler(this.tabIncident_SelectedIndexChanged);
            this.tabIncident.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabIncident_Selecting);
            // 
            // tabIncidentLocation
            // 
            this.tabIncidentLocation.Controls.Add(this.groupCompletionInfo);
            this.tabIncidentLocation.Controls.Add(this.groupLocationInfo);
            this.tabIncidentLocation.Controls.Add(this.labelLocationDescription);
            this.tabIncidentLocation.Controls.Add(this.textLocationDescription);
            this.tabIncidentLocation.Location = new System.Drawing.Point(4, 24);
            this.tabIncidentLocation.Name = "tabIncidentLocation";
            this.tabIncidentLocation.Padding = new System.Windows.Forms.Padding(3);
            this.tabIncidentLocation.Size = new System.Drawing.Size(1076, 483);
            this.tabIncidentLocation.TabIndex = 0;
            this.tabIncidentLocation.Text = "tabIncidentLocation";
            this.tabIncidentLocation.UseVisualStyleBackColor = true;
            // 
            // groupCompletionInfo
            // 
            this.groupCompletionInfo.Controls.Add(this.dateCompleted);
            this.groupCompletionInfo.Controls.Add(this.labelPhone);
            this.groupCompletionInfo.Controls.Add(this.textCompletedBy);
            this.groupCompletionInfo.Controls.Add(this.phoneCompletedBy);
            this.groupCompletionInfo.Controls.Add(this.textTitle);
            this.groupCompletionInfo.Controls.Add(this.labelDateCompleted);
            this.groupCompletionInfo.Controls.Add(this.labelCompletedBy);
            this.groupCompletionInfo.Controls.Add(this.labelTitle);
            this.groupCompletionInfo.Location = new System.Drawing.Point(16, 194);
            this.groupCompletionInfo.Name = "groupCompletionInfo";
            this.groupCompletionInfo.Size = new System.Drawing.Size(1027, 108);
            this.groupCompletionInfo.TabIndex = 1;
            this.groupCompletionInfo.TabStop = false;
            this.groupCompletionInfo.Text = "groupCompletionInfo";
            // 
            // dateCompleted
            // 
            this.dateCompleted.DateValue = ((object)(resources.GetObject("dateCompleted.DateValue")));
            this.dateCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateCompleted.Location = new System.Drawing.Point(171, 37);
            this.dateCompleted.Name = "dateCompleted";
            this.dateCompleted.Size = new System.Drawing.Size(150, 21);
            this.dateCompleted.TabIndex = 1;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(571, 69);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(70, 15);
            this.labelPhone.TabIndex = 6;
            this.labelPhone.Text = "labelPhone";
            // 
            // textCompletedBy
            // 
            this.textCompletedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCompletedBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textCompletedBy.Location = new System.Drawing.Point(171, 66);
            this.textCompletedBy.MaxLength = 30;
            this.textCompletedBy.Name = "textCompletedBy";
            this.textCompletedBy.Size = new System.Drawing.Size(353, 21);
            this.textCompletedBy.TabIndex = 3;
            // 
            // phoneCompletedBy
            // 
            this.phoneCompletedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneCompletedBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneCompletedBy.Location = new System.Drawing.Point(650, 66);
            this.phoneCompletedBy.MaxLength = 14;
            this.phoneCompletedBy.Name = "phoneCompletedBy";
            this.phoneCompletedBy.Size = new System.Drawing.Size(105, 21);
            this.phoneCompletedBy.TabIndex = 7;
			// 
			// textTitle
			// 
			this.textTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.textTitle.Location = new System.Drawing.Point(650, 37);
			this.textTitle.MaxLength = 30;
			this.textTitle.Name = "textTitle";
			this.textTitle.Size = new System.Drawing.Size(353, 21);
			this.textTitle.TabIndex = 5;
			// 
			// labelDateCompleted
			// 
			this.labelDateCompleted.AutoSize = true;
			this.labelDateCompleted.Location = new System.Drawing.Point(20, 40);
			this.labelDateCompleted.Name = "labelDateCompleted";
			this.labelDateCompleted.Size = new System.Drawing.Size(120, 15);
			this.labelDateCompleted.TabIndex = 0;
			this.labelDateCompleted.Text = "labelDateCompleted";
			// 
			// labelCompletedBy
			// 
			this.labelCompletedBy.AutoSize = true;
			this.labelCompletedBy.Location = new System.Drawing.Point(20, 69);
            this.labelCompletedBy.Name = "labelCompletedBy";
			this.labelCompletedBy.Size = new System.Drawing.Size(107, 15);
            this.labelCompletedBy.TabIndex = 2;
            this.labelCompletedBy.Text = "labelCompletedBy";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(571, 40);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(57, 15);
            this.labelTitle.TabIndex = 4;
            this.labelTitle.Text = "labelTitle";
            // 
            // groupLocationInfo
            // 
            this.groupLocationInfo.Controls.Add(this.listLocationCode);
            this.groupLocationInfo.Controls.Add(this.labelLocationCode);
            this.groupLocationInfo.Controls.Add(this.textLocationContact);
            this.groupLocationInfo.Controls.Add(this.labelCompanyAddress);
            this.groupLocationInfo.Controls.Add(this.textLocationEmail);
            this.groupLocationInfo.Controls.Add(this.labelCompanyName);
            this.groupLocationInfo.Controls.Add(this.labelLocationContact);
            this.groupLocationInfo.Controls.Add(this.textLocationAddress);
            this.groupLocationInfo.Controls.Add(this.labelLocationEmail);
            this.groupLocationInfo.Controls.Add(this.phoneLocationPhone);
            this.groupLocationInfo.Controls.Add(this.labelLocationFax);
            this.groupLocationInfo.Controls.Add(this.textCompanyName);
            this.groupLocationInfo.Controls.Add(this.phoneLocationFax);
            this.groupLocationInfo.Controls.Add(this.labelLocationPhone);
            this.groupLocationInfo.Controls.Add(this.textLocationPostalCode);
            this.groupLocationInfo.Controls.Add(this.textLocationCity);
            this.groupLocationInfo.Controls.Add(this.textLocationState);
            this.groupLocationInfo.Location = new System.Drawing.Point(16, 19);
            this.groupLocationInfo.Name = "groupLocationInfo";
            this.groupLocationInfo.Size = new System.Drawing.Size(1027, 167);
            this.groupLocationInfo.TabIndex = 0;
            this.groupLocationInfo.TabStop = false;
            this.groupLocationInfo.Text = "groupLocationInfo";
            // 
            // textLocationContact
            // 
            this.textLocationContact.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationContact.Location = new System.Drawing.Point(650, 93);
            this.textLocationContact.MaxLength = 30;
            this.textLocationContact.Name = "textLocationContact";
            this.textLocationContact.Size = new System.Drawing.Size(353, 21);
            this.textLocationContact.TabIndex = 14;
            // 
            // labelCompanyAddress
            // 
            this.labelCompanyAddress.AutoSize = true;
            this.labelCompanyAddress.Location = new System.Drawing.Point(20, 96);
            this.labelCompanyAddress.Name = "labelCompanyAddress";
            this.labelCompanyAddress.Size = new System.Drawing.Size(78, 15);
            this.labelCompanyAddress.TabIndex = 4;
            this.labelCompanyAddress.Text = "labelAddress";
            // 
            // textLocationEmail
            // 
            this.textLocationEmail.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationEmail.Location = new System.Drawing.Point(650, 122);
            this.textLocationEmail.MaxLength = 30;
            this.textLocationEmail.Name = "textLocationEmail";
            this.textLocationEmail.Size = new System.Drawing.Size(353, 21);
            this.textLocationEmail.TabIndex = 16;
            // 
            // labelCompanyName
            // 
            this.labelCompanyName.AutoSize = true;
            this.labelCompanyName.Location = new System.Drawing.Point(20, 67);
            this.labelCompanyName.Name = "labelCompanyName";
            this.labelCompanyName.Size = new System.Drawing.Size(120, 15);
            this.labelCompanyName.TabIndex = 2;
            this.labelCompanyName.Text = "labelCompanyName";
            // 
            // labelLocationContact
            // 
            this.labelLocationContact.AutoSize = true;
            this.labelLocationContact.Location = new System.Drawing.Point(569, 96);
            this.labelLocationContact.Name = "labelLocationContact";
            this.labelLocationContact.Size = new System.Drawing.Size(75, 15);
            this.labelLocationContact.TabIndex = 13;
            this.labelLocationContact.Text = "labelContact";
            // 
            // textLocationAddress
            // 
            this.textLocationAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationAddress.Location = new System.Drawing.Point(171, 93);
            this.textLocationAddress.MaxLength = 30;
            this.textLocationAddress.Name = "textLocationAddress";
            this.textLocationAddress.Size = new System.Drawing.Size(353, 21);
            this.textLocationAddress.TabIndex = 5;
            // 
            // labelLocationEmail
            // 
            this.labelLocationEmail.AutoSize = true;
            this.labelLocationEmail.Location = new System.Drawing.Point(569, 125);
            this.labelLocationEmail.Name = "labelLocationEmail";
            this.labelLocationEmail.Size = new System.Drawing.Size(66, 15);
            this.labelLocationEmail.TabIndex = 15;
            this.labelLocationEmail.Text = "labelEmail";
            // 
            // phoneLocationPhone
            // 
            this.phoneLocationPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneLocationPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneLocationPhone.Location = new System.Drawing.Point(650, 35);
            this.phoneLocationPhone.MaxLength = 14;
            this.phoneLocationPhone.Name = "phoneLocationPhone";
            this.phoneLocationPhone.Size = new System.Drawing.Size(105, 21);
            this.phoneLocationPhone.TabIndex = 10;
            // 
            // labelLocationFax
            // 
            this.labelLocationFax.AutoSize = true;
            this.labelLocationFax.Location = new System.Drawing.Point(569, 67);
            this.labelLocationFax.Name = "labelLocationFax";
            this.labelLocationFax.Size = new System.Drawing.Size(54, 15);
            this.labelLocationFax.TabIndex = 11;
            this.labelLocationFax.Text = "labelFax";
            // 
            // textCompanyName
            // 
            this.textCompanyName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textCompanyName.Location = new System.Drawing.Point(171, 64);
            this.textCompanyName.MaxLength = 30;
            this.textCompanyName.Name = "textCompanyName";
            this.textCompanyName.Size = new System.Drawing.Size(353, 21);
            this.textCompanyName.TabIndex = 3;
            // 
            // phoneLocationFax
            // 
            this.phoneLocationFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.phoneLocationFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.phoneLocationFax.Location = new System.Drawing.Point(650, 64);
            this.phoneLocationFax.MaxLength = 14;
            this.phoneLocationFax.Name = "phoneLocationFax";
            this.phoneLocationFax.Size = new System.Drawing.Size(105, 21);
            this.phoneLocationFax.TabIndex = 12;
            // 
            // labelLocationPhone
            // 
            this.labelLocationPhone.AutoSize = true;
            this.labelLocationPhone.Location = new System.Drawing.Point(569, 38);
            this.labelLocationPhone.Name = "labelLocationPhone";
            this.labelLocationPhone.Size = new System.Drawing.Size(70, 15);
            this.labelLocationPhone.TabIndex = 9;
            this.labelLocationPhone.Text = "labelPhone";
            // 
            // textLocationPostalCode
            // 
            this.textLocationPostalCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationPostalCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationPostalCode.Location = new System.Drawing.Point(396, 121);
            this.textLocationPostalCode.MaxLength = 30;
            this.textLocationPostalCode.Name = "textLocationPostalCode";
            this.textLocationPostalCode.Size = new System.Drawing.Size(128, 21);
            this.textLocationPostalCode.TabIndex = 8;
            // 
            // textLocationCity
            // 
            this.textLocationCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationCity.Location = new System.Drawing.Point(171, 121);
            this.textLocationCity.MaxLength = 30;
            this.textLocationCity.Name = "textLocationCity";
            this.textLocationCity.Size = new System.Drawing.Size(168, 21);
            this.textLocationCity.TabIndex = 6;
            // 
            // textLocationState
            // 
            this.textLocationState.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationState.Location = new System.Drawing.Point(345, 122);
            this.textLocationState.MaxLength = 30;
            this.textLocationState.Name = "textLocationState";
            this.textLocationState.Size = new System.Drawing.Size(45, 21);
            this.textLocationState.TabIndex = 7;
            // 
            // labelLocationDescription
            // 
            this.labelLocationDescription.AutoSize = true;
            this.labelLocationDescription.Location = new System.Drawing.Point(34, 328);
            this.labelLocationDescription.Name = "labelLocationDescription";
            this.labelLocationDescription.Size = new System.Drawing.Size(143, 15);
            this.labelLocationDescription.TabIndex = 2;
            this.labelLocationDescription.Text = "labelLocationDescription";
            // 
            // tabIncidentDescription
            // 
            this.tabIncidentDescription.Controls.Add(this.textIncidentDescription);
            this.tabIncidentDescription.Controls.Add(this.labelIncidentDescription);
            this.tabIncidentDescription.Location = new System.Drawing.Point(4, 24);
            this.tabIncidentDescription.Name = "tabIncidentDescription";
            this.tabIncidentDescription.Padding = new System.Windows.Forms.Padding(3);
            this.tabIncidentDescription.Size = new System.Drawing.Size(1076, 483);
            this.tabIncidentDescription.TabIndex = 1;
            this.tabIncidentDescription.Text = "tabIncidentDescription";
            this.tabIncidentDescription.UseVisualStyleBackColor = true;
            // 
            // tabInjuredEmployees
            // 
            this.tabInjuredEmployees.Location = new System.Drawing.Point(4, 24);
            this.tabInjuredEmployees.Name = "tabInjuredEmployees";
            this.tabInjuredEmployees.Size = new System.Drawing.Size(1076, 483);
            this.tabInjuredEmployees.TabIndex = 3;
            this.tabInjuredEmployees.Text = "tabInjuredEmployees";
            this.tabInjuredEmployees.UseVisualStyleBackColor = true;
            // 
            // tabInvestigationTeam
            // 
            this.tabInvestigationTeam.Location = new System.Drawing.Point(4, 24);
            this.tabInvestigationTeam.Name = "tabInvestigationTeam";
            this.tabInvestigationTeam.Size = new System.Drawing.Size(1196, 483);
            this.tabInvestigationTeam.TabIndex = 5;
            this.tabInvestigationTeam.Text = "tabInvestigationTeam";
            this.tabInvestigationTeam.UseVisualStyleBackColor = true;
            // 
            // tabWitnessStatements
            // 
            this.tabWitnessStatements.Location = new System.Drawing.Point(4, 24);
            this.tabWitnessStatements.Name = "tabWitnessStatements";
            this.tabWitnessStatements.Size = new System.Drawing.Size(1196, 483);
            this.tabWitnessStatements.TabIndex = 6;
            this.tabWitnessStatements.Text = "tabWitnessStatements";
            this.tabWitnessStatements.UseVisualStyleBackColor = true;
            // 
            // tabRecommendations
            // 
            this.tabRecommendations.Location = new System.Drawing.Point(4, 24);
            this.tabRecommendations.Name = "tabRecommendations";
            this.tabRecommendations.Size = new System.Drawing.Size(1196, 483);
            this.tabRecommendations.TabIndex = 7;
            this.tabRecommendations.Text = "tabRecommendations";
            this.tabRecommendations.UseVisualStyleBackColor = true;
            // 
            // tabPDF_Files
            // 
            this.tabPDF_Files.Location = new System.Drawing.Point(4, 24);
            this.tabPDF_Files.Name = "tabPDF_Files";
            this.tabPDF_Files.Size = new System.Drawing.Size(1196, 483);
            this.tabPDF_Files.TabIndex = 2;
            this.tabPDF_Files.Text = "tabPDF_Files";
            this.tabPDF_Files.UseVisualStyleBackColor = true;
            // 
            // tabPictures
            // 
            this.tabPictures.Location = new System.Drawing.Point(4, 24);
            this.tabPictures.Name = "tabPictures";
            this.tabPictures.Size = new System.Drawing.Size(1196, 483);
            this.tabPictures.TabIndex = 4;
            this.tabPictures.Text = "tabPictures";
            this.tabPictures.UseVisualStyleBackColor = true;
            // 
            // IncidentMasterEditControl
            //
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.tabIncident);
            this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.textIncidentStatus);
			this.Controls.Add(this.labelIncidentDateTime);
            this.Controls.Add(this.labelIncidentID);
            this.Controls.Add(this.numberIncidentID);
            this.Controls.Add(this.dateIncidentDateTime);
            this.Name = "IncidentMasterEditControl";
            this.Size = new System.Drawing.Size(1131, 650);
			this.Controls.SetChildIndex(this.dateIncidentDateTime, 0);
			this.Controls.SetChildIndex(this.numberIncidentID, 0);
			this.Controls.SetChildIndex(this.labelIncidentID, 0);
			this.Controls.SetChildIndex(this.labelIncidentDateTime, 0);
			this.Controls.SetChildIndex(this.textIncidentStatus, 0);
			this.Controls.SetChildIndex(this.labelStatus, 0);
            this.Controls.SetChildIndex(this.tabIncident, 0);
            this.SizeChanged += new System.EventHandler(this.IncidentMasterEditControl_SizeChanged);
			this.BeforeSaveRecordEvent += new System.ComponentModel.CancelEventHandler(IncidentMasterEditControl_BeforeSaveRecordEvent);
            this.BindControlsEvent += new System.EventHandler(IncidentMasterEditControl_BindControlsEvent);
            this.SetFocusToFirstControl += new System.EventHandler(IncidentMasterEditControl_SetFocusToFirstControl);
            this.EditControlDisplayedEvent += new System.EventHandler(IncidentMasterEditControl_EditControlDisplayedEvent);
            this.InitializeControls += new System.EventHandler(IncidentMasterEditControl_InitializeControls);
            this.SelectFirstTabEvent += new System.EventHandler(IncidentMasterEditControl_SelectFirstTabEvent);

            this.tabIncident.ResumeLayout(false);
            this.tabIncidentLocation.ResumeLayout(false);
            this.tabIncidentLocation.PerformLayout();
            this.groupCompletionInfo.ResumeLayout(false);
            this.groupCompletionInfo.PerformLayout();
            this.groupLocationInfo.ResumeLayout(false);
            this.groupLocationInfo.PerformLayout();
            this.tabIncidentDescription.ResumeLayout(false);
            this.tabIncidentDescription.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
        #region Constructor
        /// <summary>
        /// Layout and event wiring happen here. The child tab controls, label texts and data
        /// bindings are left to the InitializeControls and BindControlsEvent handlers.
        /// </summary>
        public IncidentMasterEditControl()
        {
            // InitializeComponent must run first because it creates every designer control and
            // subscribes the handlers below. The SizeChanged subscription is added after the
            // designer size of 1131 x 650 is set, so that first size does not run the resize
            // handler.
            InitializeComponent();

            this.HelpTopic = "Incident Master Form";
        }
        #endregion Constructor
        #region Control Event Routines
		// Indirect Events
		private void listLocationCode_SelectedCodeChanged(object sender, EventArgs e)
		{
			// Copies the chosen location's master data into the incident's own columns and
			// overwrites anything typed there. Nothing is copied when the list is disabled, as in
			// a read-only display, or when no location is selected (key 0). That keeps the stored
			// values as they are. It relies on locationTableCommands having been created in
			// BindControlsEvent.
			if (listLocationCode.Enabled && (listLocationCode.PrimaryKey != 0))
			{
				// GetLocationTable fills the command object's properties for the chosen key. The
				// Text assignments below change only the boxes. Because the bindings use
				// OnValidation, the row's columns receive these values when the boxes validate,
				// for example through ValidateChildren in tabIncident_Selecting.
				locationTableCommands.GetLocationTable(listLocationCode.PrimaryKey);
				this.textCompanyName.Text = this.locationTableCommands.CompanyName;
				this.textLocationAddress.Text = this.locationTableCommands.Address;
				this.textLocationCity.Text = this.locationTableCommands.City;
				this.textLocationState.Text = this.locationTableCommands.State;
				this.textLocationPostalCode.Text = this.locationTableCommands.PostalCode;
				this.phoneLocationPhone.Text = this.locationTableCommands.PhoneNumber;
				this.phoneLocationFax.Text = this.locationTableCommands.FaxNumber;
                // The contact field receives the location's EmployeeCode.
                this.textLocationContact.Text = this.locationTableCommands.EmployeeCode;
                this.textLocationEmail.Text = this.locationTableCommands.Email;
            }
		}

        // Select Tab: TabIncident Control
		private void tabIncident_SelectedIndexChanged(object sender, EventArgs e)
		{
            // No branch below matches the incident description tab, so on that tab focus stays on
            // the tab strip set here.
            tabIncident.Focus();
            // Entering a tab moves focus to its main control. The location tab starts at the
            // location list.
            if (this.tabIncident.SelectedTab == tabIncidentLocation)
            {
                this.listLocationCode.Focus();
            }
            else if (this.tabIncident.SelectedTab == tabInjuredEmployees)
            {
                // Each child grid is filled by FormData.PrimaryKey. While a new record is being
                // added, the work to date is saved before that key is read. The same step repeats
                // for every child tab below.
                if (FormData.AddingRecord == true) FormData.SaveWorkToDate();
				// The child takes the form's current mode each time its tab is shown, so a mode
				// change on the master reaches the tab the next time it is selected.
				this.injuredEmployeesControl.FormControlMode = FormData.FormControlMode;
				// FillTable runs on every entry to the tab, so the child shows the rows for
				// whatever key FormData holds at the moment the tab is chosen.
				this.injuredEmployeesControl.FillTable(FormData.PrimaryKey);
                this.injuredEmployeesControl.Focus();
            }
            else if (this.tabIncident.SelectedTab == tabPDF_Files)
            {
                if (FormData.AddingRecord == true) FormData.SaveWorkToDate();
				// The mode is assigned before FillTable, so the fill already runs under the form's
				// current mode.
				this.incidentPDFControl.FormControlMode = FormData.FormControlMode;
				this.incidentPDFControl.FillTable(FormData.PrimaryKey);
                this.incidentPDFControl.Focus();
            }
            else if (this.tabIncident.SelectedTab == tabPictures)
            {
                if (FormData.AddingRecord == true) FormData.SaveWorkToDate();
				this.incidentPictureControl.FormControlMode = FormData.FormControlMode;
				this.incidentPictureControl.FillTable(FormData.PrimaryKey);
                this.incidentPictureControl.Focus();
            }
            else if (this.tabIncident.SelectedTab == tabInvestigationTeam)
            {
                if (FormData.AddingRecord == true) FormData.SaveWorkToDate();
				this.investigationTeamControl.FormControlMode = FormData.FormControlMode;
				this.investigationTeamControl.FillTable(FormData.PrimaryKey);
                this.investigationTeamControl.Focus();
            }
            else if (this.tabIncident.SelectedTab == tabWitnessStatements)
            {
                if (FormData.AddingRecord == true) FormData.SaveWorkToDate();
				this.witnessStatementControl.FormControlMode = FormData.FormControlMode;
				this.witnessStatementControl.FillTable(FormData.PrimaryKey);
                this.witnessStatementControl.Focus();
            }
            else if (this.tabIncident.SelectedTab == tabRecommendations)
            {
                // Recommendations is the last branch, and it is also the last child asked to save
                // in the Selecting and BeforeSave chains.
                if (FormData.AddingRecord == true) FormData.SaveWorkToDate();
				this.incidentRecommendationControl.FormControlMode = FormData.FormControlMode;
				this.incidentRecommendationControl.FillTable(FormData.PrimaryKey);
                this.incidentRecommendationControl.Focus();
            }
		}

        // Tab Selecting Control
        private void tabIncident_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting fires before the page changes, so setting e.Cancel keeps the current tab
            // in view. Focusing the tab strip first takes focus off the active box. The checks
            // stop at the first failure: any field that fails validation, then each child's
            // SaveCurrentInfo from injured employees through recommendations. Children after a
            // failing one are not asked to save.
            tabIncident.Focus();
			// The boxes write their bindings on validation, before the switch may save the row.
			if (!this.ValidateChildren())
				e.Cancel = true;
			else if (!this.injuredEmployeesControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.incidentPDFControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.incidentPictureControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.investigationTeamControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.witnessStatementControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.incidentRecommendationControl.SaveCurrentInfo())
				e.Cancel = true;
        }

		// Sub Forms
		private void EnableParentForm(object sender, System.EventArgs e)
		{
			SubFormEditing(true);
		}

		/// <summary>
		/// All six children share EnableParentForm and DisableParentForm, so whichever child raised
		/// its event last decides the value passed to SubFormEditing.
		/// </summary>
		private void DisableParentForm(object sender, System.EventArgs e)
		{
			SubFormEditing(false);
		}
        #endregion Control Event Routines
        #region Event Routines
        /// <summary>
        /// The LocationCode column is written only after all six children have saved. It takes the
        /// list's displayed text and sits beside the LocationID that the PrimaryKey binding keeps.
        /// </summary>
        private void IncidentMasterEditControl_BeforeSaveRecordEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
			// Uses the same save chain as tab selection, so the master record is never saved while
			// a child control still holds edits it could not save.
			if (!this.injuredEmployeesControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.incidentPDFControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.incidentPictureControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.investigationTeamControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.witnessStatementControl.SaveCurrentInfo())
				e.Cancel = true;
			else if (!this.incidentRecommendationControl.SaveCurrentInfo())
				e.Cancel = true;
            else
                FormData.CurrentRow["LocationCode"] = this.listLocationCode.Text;
        }

        /// <summary>
        /// Each Add passes formattingEnabled as true, so values go through the Binding's format and
        /// parse steps between column and property. The command object and the list are set up
        /// before the list's PrimaryKey binding is added, so both are ready if that binding sets
        /// the key.
        /// </summary>
        private void IncidentMasterEditControl_BindControlsEvent(object sender, System.EventArgs e)
        {
            // Without a bound row, nothing is bound and locationTableCommands stays unset. Every
            // binding uses OnValidation, so the row changes only when focus leaves a control.
            // Adding a second binding to the same property throws, so this must run only once per
            // control instance.
            if (FormData.DataRowBind != null)
            {
				locationTableCommands = new LocationTableCommands();
				// GetLocationTable later reads through this connection, the same one the form and
				// the location list use.
				locationTableCommands.PririRixConnection = FormData.PririRixConnection;
                listLocationCode.InitializeControl(FormData.PririRixConnection, FormNumbers.LocationList);
                // IncidentMasterEditControl_BindControlsEvent binds the ID to the row for display
                // only; IncidentMasterEditControl_EditControlDisplayedEvent always disables it.
                numberIncidentID.DataBindings.Add("NumberValue", FormData.DataRowBind, "IncidentMasterID", true, DataSourceUpdateMode.OnValidation);
                dateIncidentDateTime.DataBindings.Add("DateValue", FormData.DataRowBind, "IncidentDateTime", true, DataSourceUpdateMode.OnValidation);
                // The row keeps the location's key in LocationID through the list's PrimaryKey.
                // BeforeSaveRecordEvent adds the list's displayed text as LocationCode.
                listLocationCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "LocationID", true, DataSourceUpdateMode.OnValidation);
                textLocationDescription.DataBindings.Add("Text", FormData.DataRowBind, "LocationDescription", true, DataSourceUpdateMode.OnValidation);
                textCompanyName.DataBindings.Add("Text", FormData.DataRowBind, "LocationCompanyName", true, DataSourceUpdateMode.OnValidation);
                textLocationAddress.DataBindings.Add("Text", FormData.DataRowBind, "LocationAddress", true, DataSourceUpdateMode.OnValidation);
                textLocationCity.DataBindings.Add("Text", FormData.DataRowBind, "LocationCity", true, DataSourceUpdateMode.OnValidation);
                textLocationState.DataBindings.Add("Text", FormData.DataRowBind, "LocationState", true, DataSourceUpdateMode.OnValidation);
                textLocationPostalCode.DataBindings.Add("Text", FormData.DataRowBind, "LocationPostalCode", true, DataSourceUpdateMode.OnValidation);
                textLocationContact.DataBindings.Add("Text", FormData.DataRowBind, "LocationContact", true, DataSourceUpdateMode.OnValidation);
                textLocationEmail.DataBindings.Add("Text", FormData.DataRowBind, "LocationEmail", true, DataSourceUpdateMode.OnValidation);
                phoneLocationPhone.DataBindings.Add("Text", FormData.DataRowBind, "LocationPhoneNumber", true, DataSourceUpdateMode.OnValidation);
                phoneLocationFax.DataBindings.Add("Text", FormData.DataRowBind, "LocationFaxNumber", true, DataSourceUpdateMode.OnValidation);
                textIncidentDescription.DataBindings.Add("Text", FormData.DataRowBind, "IncidentDescription", true, DataSourceUpdateMode.OnValidation);
                // IncidentStatus and the four completion columns below are bound in both
                // directions, but their boxes are always disabled, so on this control they only
                // display what the row holds.
                textIncidentStatus.DataBindings.Add("Text", FormData.DataRowBind, "IncidentStatus", true, DataSourceUpdateMode.OnValidation);
                dateCompleted.DataBindings.Add("DateValue", FormData.DataRowBind, "CompletedDate", true, DataSourceUpdateMode.OnValidation);
				textCompletedBy.DataBindings.Add("Text", FormData.DataRowBind, "CompletedBy", true, DataSourceUpdateMode.OnValidation);
                textTitle.DataBindings.Add("Text", FormData.DataRowBind, "CompletedByTitle", true, DataSourceUpdateMode.OnValidation);
                phoneCompletedBy.DataBindings.Add("Text", FormData.DataRowBind, "CompletedByPhone", true, DataSourceUpdateMode.OnValidation);
            }
        }

        /// <summary>
        /// One value is read from EnableControls, so every editable field switches together
        /// whenever EditControlDisplayedEvent is raised.
        /// </summary>
        private void IncidentMasterEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
        {
            // The ID, the status and the whole completion group are always read-only. Every other
            // field follows EnableControls. Disabling the location list also stops the
            // location-fill handler from running.
            bool enable = EnableControls;
            
            numberIncidentID.Enabled = false;
            dateIncidentDateTime.Enabled = enable;
            textIncidentStatus.Enabled = false;
            
            listLocationCode.Enabled = enable;
            textLocationDescription.Enabled = enable;
            textCompanyName.Enabled = enable;
            textLocationAddress.Enabled = enable;
            textLocationCity.Enabled = enable;
            textLocationState.Enabled = enable;
            textLocationPostalCode.Enabled = enable;
            textLocationContact.Enabled = enable;
            textLocationEmail.Enabled = enable;
            phoneLocationFax.Enabled = enable;
            phoneLocationPhone.Enabled = enable;

            textIncidentDescription.Enabled = enable;

            dateCompleted.Enabled = false;
			textCompletedBy.Enabled = false;
			textTitle.Enabled = false;
			phoneCompletedBy.Enabled = false;
        }

        /// <summary>
        /// Each run creates a new set of six children and adds it to the tab pages, so this handler
        /// should run once per instance.
        /// </summary>
        private void IncidentMasterEditControl_InitializeControls(object sender, System.EventArgs e)
        {
			// Each label swaps its placeholder text, which the designer set to the control's own
			// name, for a resource string from ElviTec.Core.ResourceFiles.
			labelIncidentID.Text = ElviTec.Core.ResourceFiles.FormLabels.IncidentID;
			labelIncidentDateTime.Text = ElviTec.Core.ResourceFiles.FormLabels.IncidentDateTime;
			labelStatus.Text = ElviTec.Core.ResourceFiles.FormLabels.Status;

			groupLocationInfo.Text = ElviTec.Core.ResourceFiles.GroupLabels.LocationInfo;
			tabIncidentLocation.Text = ElviTec.Core.ResourceFiles.TabLabels.IncidentLocation;
            labelLocationCode.Text = ElviTec.Core.ResourceFiles.FormLabels.LocationCode;
            labelCompanyName.Text = ElviTec.Core.ResourceFiles.FormLabels.CompanyName;
			labelCompanyAddress.Text = ElviTec.Core.ResourceFiles.FormLabels.Address;
			labelLocationContact.Text = ElviTec.Core.ResourceFiles.FormLabels.Contact;
			labelLocationEmail.Text = ElviTec.Core.ResourceFiles.FormLabels.Email;
            labelLocationPhone.Text = ElviTec.Core.ResourceFiles.FormLabels.Phone;
			labelLocationFax.Text = ElviTec.Core.ResourceFiles.FormLabels.Fax;

            groupCompletionInfo.Text = ElviTec.Core.ResourceFiles.GroupLabels.CompletionInfo;
            labelDateCompleted.Text = ElviTec.Core.ResourceFiles.FormLabels.DateCompleted;
			labelCompletedBy.Text = ElviTec.Core.ResourceFiles.FormLabels.CompletedBy;
            labelTitle.Text = ElviTec.Core.ResourceFiles.FormLabels.Title;
            labelPhone.Text = ElviTec.Core.ResourceFiles.FormLabels.Phone;

            labelLocationDescription.Text = ElviTec.Core.ResourceFiles.FormLabels.LocationDescription;

            tabIncidentDescription.Text = ElviTec.Core.ResourceFiles.TabLabels.IncidentDescription;
            labelIncidentDescription.Text = ElviTec.Core.ResourceFiles.FormLabels.IncidentDescription;
            
            tabPDF_Files.Text = ElviTec.Core.ResourceFiles.TabLabels.IncidentLocation;

			numberIncidentID.NumberType = NumberTypes.IntegerNumber;
            // The designer's MaxLength of 30 is replaced here, so both multiline description
            // fields accept long text and get a vertical scroll bar.
            textLocationDescription.MaxLength = 999999;
            // Vertical scroll bars appear only because both boxes are Multiline in the designer.
            textLocationDescription.ScrollBars = ScrollBars.Vertical;
			textIncidentDescription.MaxLength = 999999;
			textIncidentDescription.ScrollBars = ScrollBars.Vertical;

			// Injured Employees
			tabInjuredEmployees.Text = ElviTec.Core.ResourceFiles.TabLabels.InjuredEmployees;
			// The child controls exist only after this method runs. Until then the Selecting,
			// BeforeSave and tab-change handlers have nothing to call. Each child receives the
			// connection and mode the form has at this moment.
			injuredEmployeesControl = new InjuredEmployeesControl();
			tabInjuredEmployees.Controls.Add(injuredEmployeesControl);
			// Dock Fill sizes the child to its tab page, so it follows the page when
			// IncidentMasterEditControl_SizeChanged resizes tabIncident.
			injuredEmployeesControl.Dock = DockStyle.Fill;
			injuredEmployeesControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
			// Each child reports its editing state through these two events. Enable maps to
			// SubFormEditing(true) and Disable maps to SubFormEditing(false).
			injuredEmployeesControl.EnableParentForm += new EventHandler(EnableParentForm);
			injuredEmployeesControl.DisableParentForm += new EventHandler(DisableParentForm);

            // PDF Files
            tabPDF_Files.Text = ElviTec.Core.ResourceFiles.TabLabels.PDFFiles;
            incidentPDFControl = new IncidentPDFControl();
            tabPDF_Files.Controls.Add(incidentPDFControl);
            incidentPDFControl.Dock = DockStyle.Fill;
            incidentPDFControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
            incidentPDFControl.EnableParentForm += new EventHandler(EnableParentForm);
            incidentPDFControl.DisableParentForm += new EventHandler(DisableParentForm);
            
            // Pictures
            tabPictures.Text = ElviTec.Core.ResourceFiles.TabLabels.Pictures;
			incidentPictureControl = new IncidentPictureControl();
			tabPictures.Controls.Add(incidentPictureControl);
			incidentPictureControl.Dock = DockStyle.Fill;
			incidentPictureControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
			incidentPictureControl.EnableParentForm += new EventHandler(EnableParentForm);
			incidentPictureControl.DisableParentForm += new EventHandler(DisableParentForm);

			// Investigation Team
			tabInvestigationTeam.Text = ElviTec.Core.ResourceFiles.TabLabels.InvestigationTeam;
			investigationTeamControl = new InvestigationTeamControl();
			tabInvestigationTeam.Controls.Add(investigationTeamControl);
			investigationTeamControl.Dock = DockStyle.Fill;
			investigationTeamControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
			investigationTeamControl.EnableParentForm += new EventHandler(EnableParentForm);
			investigationTeamControl.DisableParentForm += new EventHandler(DisableParentForm);

			// Witness Statements
			tabWitnessStatements.Text = ElviTec.Core.ResourceFiles.TabLabels.WitnessStatements;
			witnessStatementControl = new WitnessStatementControl();
			tabWitnessStatements.Controls.Add(witnessStatementControl);
			witnessStatementControl.Dock = DockStyle.Fill;
			witnessStatementControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
			witnessStatementControl.EnableParentForm += new EventHandler(EnableParentForm);
			witnessStatementControl.DisableParentForm += new EventHandler(DisableParentForm);

			// Recommendations
			tabRecommendations.Text = ElviTec.Core.ResourceFiles.TabLabels.Recommendations;
			// Recommendations is the last child created, matching its last place in both save
			// chains.
			incidentRecommendationControl = new IncidentRecommendationControl();
			tabRecommendations.Controls.Add(incidentRecommendationControl);
			incidentRecommendationControl.Dock = DockStyle.Fill;
			incidentRecommendationControl.InitializeControl(FormData.PririRixConnection, FormData.FormControlMode);
			incidentRecommendationControl.EnableParentForm += new EventHandler(EnableParentForm);
			incidentRecommendationControl.DisableParentForm += new EventHandler(DisableParentForm);
        }

        /// <summary>
        /// Moving to index 0 from another tab runs tabIncident_SelectedIndexChanged, which focuses
        /// listLocationCode. When index 0 is already selected, the value does not change and that
        /// handler does not run.
        /// </summary>
        private void IncidentMasterEditControl_SelectFirstTabEvent(object sender, System.EventArgs e)
        {
            // Index 0 is the location tab, the first one added to tabIncident.
            tabIncident.SelectedIndex = 0;
        }

        private void IncidentMasterEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
        {
            // The location list is the first control on the location tab, which is selected at
            // index 0.
            listLocationCode.Focus();
        }

		/// <summary>
		/// Keeps the tabs and both description boxes stretched to the control's size. At the
		/// designer size of 1131 x 650, the tabs become 1091 x 520, the location description 881 x
		/// 135 and the incident description 851 x 410.
		/// </summary>
		private void IncidentMasterEditControl_SizeChanged(object sender, System.EventArgs e)
		{
			// The designer sizes stand until the first resize, with the tabs at 1084 x 511. The
			// first SizeChanged, even at 1131 x 650, applies the formulas below and gives 1091 x
			// 520.
			int width = this.Width;
			int height = this.Height;
			// tabIncident sits at x 20, y 115. Subtracting 40 leaves a 20 px margin on each side
			// (20 + 1091 + 20 = 1131), and subtracting 130 leaves 15 px below it (115 + 520 + 15 =
			// 650).
			tabIncident.Width = width - 40;
			tabIncident.Height = height - 130;
			textLocationDescription.Width = width - 250;
			// The location description starts at y 325 inside the tab, so it gets a much larger
			// height offset than the incident description.
			textLocationDescription.Height = height - 515;
			textIncidentDescription.Width = width - 280;
			textIncidentDescription.Height = height - 240;
		}
		#endregion Event Routines
	}
}
