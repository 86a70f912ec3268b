/*
 * Edits one posted inspection record, driven by events from the StandardEditControl base that are
 * wired in the constructor. InitializeControls builds four child list controls, each docked in its
 * own tab page. BindControls ties the main tab's fields to FormData.DataRowBind. A tab change runs
 * in two steps: Selecting asks each child to save its pending changes and can cancel the change,
 * then SelectedIndexChanged saves a record that is still being added and reloads the newly shown
 * child for FormData.PrimaryKey. Saving the inspection repeats the child save check first, and
 * each child's editing signals are forwarded to SubFormEditing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Controls;
using ElviTec.InspectionModule.PostedInspectionForm;
using Constants = ElviTec.Core.Shared.Constants;


namespace ElviTec.InspectionModule.PostedInspectionForm
{
    /// <summary>
    /// Edit screen for one posted inspection. The main tab binds to FormData.DataRowBind, and four
    /// child tabs each keep their own rows keyed by the inspection's primary key.
    /// </summary>
    internal sealed class
       PostedInspectionEditControl : StandardEditControl
    {
        /// <summary>
        /// These four are assigned only in InitializeControls, so they stay null until the base
        /// class raises that event.
        /// </summary>
        private PostedInspectionPDFControl PDFControl;
        private PostedInspectionCheckListControl CheckListControl;
        private PostedInspectionRecommendationControl RecommendationControl;
        private PostedInspectionPictureControl PictureControl;

        public
        PostedInspectionEditControl()
        {
            // InitializeComponent must come first because it creates tabPostedInspectionControl;
            // subscribing to its events before that would throw a NullReferenceException.
            InitializeComponent();
            HelpTopic = "Posted Inspection Schedule Form";
            this.BeforeSaveRecordEvent += new System.ComponentModel.CancelEventHandler(
                this.PostedInspectionEditControl_BeforeSaveRecordEvent);
            this.BindControlsEvent += new System.EventHandler(
                this.PostedInspectionEditControl_BindControlsEvent);
            this.SetFocusToFirstControl += new System.EventHandler(
                this.PostedInspectionEditControl_SetFocusToFirstControl);
            this.EditControlDisplayedEvent += new System.EventHandler(
                this.PostedInspectionEditControl_EditControlDisplayedEvent);
            this.InitializeControls += new System.EventHandler(
                this.PostedInspectionEditControl_InitializeControls);
            this.SizeChanged += new System.EventHandler(this.PostedInspectionEditControl_SizeChanged);
            // SelectedIndexChanged fires only after Selecting has let the change through.
            this.tabPostedInspectionControl.SelectedIndexChanged += new System.EventHandler(
                this.tabPostedInspectionControl_SelectedIndexChanged);
            // Selecting is raised before the new page is shown, and setting e.Cancel there keeps
            // the current page selected.
            this.tabPostedInspectionControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(
            this.tabPostedInspectionControl_Selecting);
            this.SelectFirstTabEvent += new System.EventHandler(
                this.PostedInspectionEditControl_SelectFirstTabEvent);
            
        }

        /// <summary>
        /// Runs after the tab has changed. Each child tab reloads its rows for FormData.PrimaryKey
        /// every time it is shown.
        /// </summary>
        private void
        tabPostedInspectionControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Focus moves to the tab control before a page control gets it, so the editor on the
            // old page loses focus and validates.
            tabPostedInspectionControl.Focus();
            if (tabPostedInspectionControl.SelectedTab == tabPostedInspection)
            {
                // On the main tab the employee list gets focus, even though SetFocusToFirstControl
                // focuses the completed date.
                listEmployeeCode.Focus();
            }
            else if (tabPostedInspectionControl.SelectedTab == tabCheckList)
            {
                // A record being added is saved first, so the child table is filled with the new
                // record's key.
                if (FormData.AddingRecord)
                {
                    FormData.SaveWorkToDate();
                }
                // The mode is copied on every switch because FormData.FormControlMode can change
                // after the child was initialised with it.
                CheckListControl.FormControlMode = FormData.FormControlMode;
                // The rows are reread on every visit, so anything the Selecting handler just saved
                // appears here.
                CheckListControl.FillTable(FormData.PrimaryKey);
                CheckListControl.Focus();
            }
            else if (tabPostedInspectionControl.SelectedTab == tabRecommendations)
            {
                if (FormData.AddingRecord)
                {
                    FormData.SaveWorkToDate();
                }
                // Same sequence as the checklist tab: save a new record, copy the mode, reload by
                // key, then focus.
                RecommendationControl.FormControlMode = FormData.FormControlMode;
                RecommendationControl.FillTable(FormData.PrimaryKey);
                RecommendationControl.Focus();
            }
            else if (tabPostedInspectionControl.SelectedTab == tabPictures)
            {
                if (FormData.AddingRecord)
                {
                    FormData.SaveWorkToDate();
                }
                // Same sequence as the checklist tab, for the picture rows.
                PictureControl.FormControlMode = FormData.FormControlMode;
                PictureControl.FillTable(FormData.PrimaryKey);
                PictureControl.Focus();
            }
            else if (tabPostedInspectionControl.SelectedTab == tabPDF_Files)
            {
                if (FormData.AddingRecord)
                {
                    FormData.SaveWorkToDate();
                }
                // Same sequence as the checklist tab, for the PDF rows.
                PDFControl.FormControlMode = FormData.FormControlMode;
                PDFControl.FillTable(FormData.PrimaryKey);
                PDFControl.Focus();
            }
        }

        /// <summary>
        /// Runs before the tab changes. Each child saves its pending changes in a fixed order:
        /// recommendations, pictures, PDF, checklist. The first failure cancels the switch, and the
        /// children after it are not tried.
        /// </summary>
        private void
        tabPostedInspectionControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // All four children are checked whichever page is being left or entered, including a
            // move to or from the main tab.
            bool
            success;

            // Moving focus off the active child editor first lets that editor run its WinForms
            // validation before its pending changes are checked.
            tabPostedInspectionControl.Focus();
            //
            // check for chnaged rec controls
            success = RecommendationControl.SaveCurrentInfo();
            // The nested else blocks make the first false result stop the chain, so later children
            // keep their pending changes unsaved.
            if (!success)
            {
                e.Cancel = true;
            }
            else
            {
                //
                // check for chnaged rec controls
                success = PictureControl.SaveCurrentInfo();
                if (!success)
                {
                    e.Cancel = true;
                }
                else
                {
                    //
                    // check for chnaged rec controls
                    success = PDFControl.SaveCurrentInfo();
                    if (!success)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // If all four return true, e.Cancel is never touched and keeps the value
                        // it came in with.
                        success = CheckListControl.SaveCurrentInfo();
                        if (!success)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All four children share this handler and DisableParentForm, so SubFormEditing is not
        /// told which child sent the signal.
        /// </summary>
        private void
        EnableParentForm(object sender, EventArgs e)
        {
            this.SubFormEditing(true);
        }

        private void
        DisableParentForm(object sender, EventArgs e)
        {
            this.SubFormEditing(false);
        }

        /// <summary>
        /// Saving the inspection is cancelled if any child tab cannot save its pending changes. The
        /// order here starts with the checklist, unlike the tab switch, and it also stops at the
        /// first failure.
        /// </summary>
        void
        PostedInspectionEditControl_BeforeSaveRecordEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool
            success;

            // The same four SaveCurrentInfo calls as in the tab switch, so a child can be asked to
            // save twice if a tab change comes just before a save.
            success = CheckListControl.SaveCurrentInfo();
            if (!success)
            {
                e.Cancel = true;
            }
            else
            {
                //
                // check for chnaged rec controls
                success = RecommendationControl.SaveCurrentInfo();
                if (!success)
                {
                    e.Cancel = true;
                }
                else
                {
                    //
                    // check for chnaged rec controls
                    success = PictureControl.SaveCurrentInfo();
                    if (!success)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        //
                        // check for chnaged rec controls
                        success = PDFControl.SaveCurrentInfo();
                        // As in Selecting, a full run of successes leaves e.Cancel as it was.
                        if (!success)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This does nothing when there is no bound row. DataBindings.Add throws if the same
        /// property is bound twice, so this must run only once per instance.
        /// </summary>
        private void
        PostedInspectionEditControl_BindControlsEvent(object sender, System.EventArgs e)
        {
            if (FormData.DataRowBind != null)
            {
                //
                // Initialize all single line lists
                //
                this.listLocationCode.InitializeControl(
                    FormData.PririRixConnection, Constants.FormNumbers.InspectionLocationCodeForm);
                this.listEmployeeCode.InitializeControl(
                    FormData.PririRixConnection, Constants.FormNumbers.EmployeeCodeForm);
                //
                // Bind all controls
                //
                numberPostedInspectionID.DataBindings.Add("NumberValue",
                    FormData.DataRowBind, "PostedInspectionID", true, DataSourceUpdateMode.OnValidation);
                dateScheduledDate.DataBindings.Add("DateValue",
                   FormData.DataRowBind, "ScheduledDate", true, DataSourceUpdateMode.OnValidation);
                dateTimeCompleted.DataBindings.Add("DateValue",
                    FormData.DataRowBind, "CompletedDate", true, DataSourceUpdateMode.OnValidation);
                // Both lists bind their PrimaryKey property, not their text, so the row holds the
                // EmployeeID and LocationID keys.
                listEmployeeCode.DataBindings.Add("PrimaryKey",
                    FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
                listLocationCode.DataBindings.Add("PrimaryKey",
                    FormData.DataRowBind, "LocationID", true, DataSourceUpdateMode.OnValidation);
                textLocationDescription.DataBindings.Add("Text",
                    FormData.DataRowBind, "LocationDescription", true, DataSourceUpdateMode.OnValidation);
                textNotes.DataBindings.Add("Text",
                    FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
            }
        }

        /// <summary>
        /// The inspection ID stays read-only in every mode. The other fields follow EnableControls.
        /// </summary>
        private void PostedInspectionEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
        {
            // EnableControls is read once so that all six editable fields get the same value.
            bool enableControls = this.EnableControls;
            // The ID field is disabled even when EnableControls is true.
            this.numberPostedInspectionID.Enabled = false;
            this.dateScheduledDate.Enabled = enableControls;
            this.dateTimeCompleted.Enabled = enableControls;
            this.listEmployeeCode.Enabled = enableControls;
            this.listLocationCode.Enabled = enableControls;
            this.textLocationDescription.Enabled = enableControls;
            this.textNotes.Enabled = enableControls;
        }

        /// <summary>
        /// This creates the four child controls. It must run before any tab event or save, because
        /// those handlers use the child fields without a null check. FormData must already have its
        /// connection and mode.
        /// </summary>
        private void
        PostedInspectionEditControl_InitializeControls(object sender, System.EventArgs e)
        {
            // The designer's placeholder texts are replaced with strings from the FormLabels and
            // TabLabels resources.
            this.labelPostedInspectionID.Text =
                FormLabels.InspectionID;
            this.tabPostedInspection.Text =
                TabLabels.InspectionInfo;
            this.labelCompletedDate.Text =
                FormLabels.CompletedDateTime;
            this.labelScheduledDate.Text =
                FormLabels.ScheduledDate;
            this.labelEmployeeCode.Text =
                FormLabels.EmployeeCode;
            this.labelLocationCode.Text =
                FormLabels.LocationCode;
            this.labelLocationDescription.Text =
                FormLabels.LocationDescription;
            this.labelNotes.Text =
                FormLabels.Notes;
            this.tabPDF_Files.Text =
                TabLabels.PDFFiles;
            //
            // set up control properties
            //
            this.numberPostedInspectionID.NumberType = NumberTypes.IntegerNumber;
            // These override the designer's MaxLength of 30 for both boxes.
            textLocationDescription.MaxLength = 80;
            textLocationDescription.ScrollBars = ScrollBars.Vertical;
            // With MaxLength 999999 the notes box holds far more than the 30 characters set in the
            // designer.
            textNotes.MaxLength = 999999;
            textNotes.ScrollBars = ScrollBars.Vertical;
            //
            // Initialize sub forms
            //
            this.tabPDF_Files.Text = TabLabels.PDFFiles;
            // Each child is created, added to its page, docked to fill it, and then given the
            // connection and the current FormData mode.
            PDFControl = new PostedInspectionPDFControl();
            this.tabPDF_Files.Controls.Add(PDFControl);
            PDFControl.Dock = DockStyle.Fill;
            PDFControl.InitializeControl(
                FormData.PririRixConnection, FormData.FormControlMode);
            // A child signals when it starts or stops editing, and this is passed to
            // SubFormEditing as true or false.
            PDFControl.EnableParentForm += new EventHandler(this.EnableParentForm);
            PDFControl.DisableParentForm += new EventHandler(this.DisableParentForm);
            // Check List Control
            this.tabCheckList.Text = TabLabels.CheckList;
            // The checklist control is built the same way as the PDF control.
            CheckListControl = new PostedInspectionCheckListControl();
            this.tabCheckList.Controls.Add(CheckListControl);
            CheckListControl.Dock = DockStyle.Fill;
            CheckListControl.InitializeControl(
                FormData.PririRixConnection, FormData.FormControlMode);
            CheckListControl.EnableParentForm += new EventHandler(this.EnableParentForm);
            CheckListControl.DisableParentForm += new EventHandler(this.DisableParentForm);
            //
            // control for recommendations
            //
            this.tabRecommendations.Text = TabLabels.Recommendations;
            // The recommendations control is built the same way.
            RecommendationControl = new PostedInspectionRecommendationControl();
            this.tabRecommendations.Controls.Add(RecommendationControl);
            RecommendationControl.Dock = DockStyle.Fill;
            RecommendationControl.InitializeControl(
                FormData.PririRixConnection, FormData.FormControlMode);
            RecommendationControl.EnableParentForm += new EventHandler(this.EnableParentForm);
            RecommendationControl.DisableParentForm += new EventHandler(this.DisableParentForm);
            // Picture Control
            this.tabPictures.Text = TabLabels.Pictures;
            // The picture control is built the same way; after this line all four child fields are
            // non-null.
            PictureControl = new PostedInspectionPictureControl();
            this.tabPictures.Controls.Add(PictureControl);
            PictureControl.Dock = DockStyle.Fill;
            PictureControl.InitializeControl(
                FormData.PririRixConnection, FormData.FormControlMode);
            PictureControl.EnableParentForm += new EventHandler(this.EnableParentForm);
            PictureControl.DisableParentForm += new EventHandler(this.DisableParentForm);
        }

        void
        PostedInspectionEditControl_SelectFirstTabEvent(object sender, System.EventArgs e)
        {
            // Index 0 is the main inspection tab, per the order the pages are added in the
            // designer.
            tabPostedInspectionControl.SelectedIndex = 0;
        }

        private void
        PostedInspectionEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
        {
            // The completed date sits outside the tab control, so it gets focus whatever tab is
            // selected.
            dateTimeCompleted.Focus();
        }

        /// <summary>
        /// Keeps fixed margins as the frame resizes. At the default 1130 x 630 size, the tab
        /// control becomes 1090 x 490, both text boxes 870 wide, and the notes box 210 high.
        /// </summary>
        private void PostedInspectionEditControl_SizeChanged(object sender, EventArgs e)
        {
            //
            // get size of the frame
            //
            int
            frameWidth = this.Width;
            int
            frameHeight = this.Height;
            //
            // change sizes of main frame
            //
            this.tabPostedInspectionControl.Width = frameWidth - 40;
            // The designer places the tab control at (22, 126), so at 1130 x 630 its 1090 x 490
            // size leaves an 18 pixel gap on the right and 14 at the bottom.
            this.tabPostedInspectionControl.Height = frameHeight - 140;
            //
            // change sizes of pages of the tanb
            //
            // Main Inspecvtion Tab
            this.textLocationDescription.Width = frameWidth - 260;
            // For example, a 1300 x 800 frame gives a 1260 x 660 tab control, both text boxes 1040
            // wide, and a notes box 380 high.
            this.textNotes.Width = frameWidth - 260;
            // Below a frame height of 420, this expression is zero or negative.
            this.textNotes.Height = frameHeight - 420;
        }

        /// <summary>
        /// The remaining fields are the controls the designer creates; only dateTimeCompleted, its
        /// label and the ID field sit outside the tab control.
        /// </summary>
        private NumberStandard numberPostedInspectionID;
        private ListBoxStandard listLocationCode;
        private TextBoxCtrl textLocationDescription;
        private System.Windows.Forms.Label labelPostedInspectionID;
        private System.Windows.Forms.Label labelLocationCode;
        private System.Windows.Forms.TabControl tabPostedInspectionControl;
        private System.Windows.Forms.TabPage tabPostedInspection;
        private System.Windows.Forms.TabPage tabPDF_Files;
        private System.Windows.Forms.Label labelLocationDescription;
        private ListBoxStandard listEmployeeCode;
        private System.Windows.Forms.Label labelEmployeeCode;
        private TextBoxCtrl textNotes;
        private System.Windows.Forms.Label labelNotes;
        private DateStandard dateScheduledDate;
        private System.Windows.Forms.Label labelScheduledDate;
        private System.Windows.Forms.TabPage tabCheckList;
        private System.Windows.Forms.TabPage tabRecommendations;
        private System.Windows.Forms.TabPage tabPictures;
        private DateTimeStandard dateTimeCompleted;
        private System.Windows.Forms.Label labelCompletedDate;
        /// <summary>
        /// Holds designer components and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With disposing true, designer components are released; child controls in Controls,
        /// including the four tab children, are disposed by the base Control.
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
        /// Sets the designer layout. The pages are added in the order main, checklist,
        /// recommendations, PDF, pictures, which sets their display index; the TabIndex values on
        /// the pages do not change that order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PostedInspectionEditControl));
            this.numberPostedInspectionID = new NumberStandard();
            this.listLocationCode = new ListBoxStandard();
            this.textLocationDescription = new TextBoxCtrl();
            this.labelPostedInspectionID = new System.Windows.Forms.Label();
            this.labelLocationCode = new System.Windows.Forms.Label();
            this.tabPostedInspectionControl = new System.Windows.Forms.TabControl();
            this.tabPostedInspection = new System.Windows.Forms.TabPage();
            this.textNotes = new TextBoxCtrl();
            this.labelNotes = new System.Windows.Forms.Label();
            this.dateScheduledDate = new DateStandard();
            this.labelScheduledDate = new System.Windows.Forms.Label();
            this.listEmployeeCode = new ListBoxStandard();
            this.labelEmployeeCode = new System.Windows.Forms.Label();
            this.labelLocationDescription = new System.Windows.Forms.Label();
            this.tabCheckList = new System.Windows.Forms.TabPage();
            this.tabRecommendations = new System.Windows.Forms.TabPage();
            this.tabPDF_Files = new System.Windows.Forms.TabPage();
            this.tabPictures = new System.Windows.Forms.TabPage();
            this.dateTimeCompleted = new DateTimeStandard();
            this.labelCompletedDate = new System.Windows.Forms.Label();
            this.tabPostedInspectionControl.SuspendLayout();
            this.tabPostedInspection.SuspendLayout();
            this.SuspendLayout();
            //
            // numberPostedInspectionID
            //
            this.numberPostedInspectionID.DecimalPlaces = 0;
            this.numberPostedInspectionID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3F);
            this.numberPostedInspectionID.ForeColor = System.Drawing.Color.Black;
            this.numberPostedInspectionID.Location = new System.Drawing.Point(270, 81);
            this.numberPostedInspectionID.MaximumSize = new System.Drawing.Size(80, 21);
            this.numberPostedInspectionID.MaxLength = 9;
            this.numberPostedInspectionID.MaxValue = 999999999;
            this.numberPostedInspectionID.MinimumSize = new System.Drawing.Size(80, 21);
            this.numberPostedInspectionID.MinValue = -999999999;
            this.numberPostedInspectionID.Name = "numberPostedInspectionID";
            this.numberPostedInspectionID.NumberType = NumberTypes.IntegerNumber;
            this.numberPostedInspectionID.NumberValue = 0D;
            this.numberPostedInspectionID.Precision = 0;
            this.numberPostedInspectionID.Size = new System.Drawing.Size(80, 22);
            this.numberPostedInspectionID.TabIndex = 2;
            this.numberPostedInspectionID.Text = "0";
            this.numberPostedInspectionID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            this.listLocationCode.Location = new System.Drawing.Point(176, 105);
            this.listLocationCode.Margin = new System.Windows.Forms.Padding(10);
            this.listLocationCode.MaximumLength = 32767;
            this.listLocationCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listLocationCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listLocationCode.Name = "listLocationCode";
            this.listLocationCode.PrimaryKey = 0;
            this.listLocationCode.RequireKey = true;
            this.listLocationCode.Size = new System.Drawing.Size(285, 22);
            this.listLocationCode.TabIndex = 9;
            //
            // textLocationDescription
            //
            this.textLocationDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textLocationDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textLocationDescription.Location = new System.Drawing.Point(177, 134);
            this.textLocationDescription.MaxLength = 30;
            this.textLocationDescription.Multiline = true;
            this.textLocationDescription.Name = "textLocationDescription";
            this.textLocationDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textLocationDescription.Size = new System.Drawing.Size(801, 64);
            this.textLocationDescription.TabIndex = 11;
            //
            // labelPostedInspectionID
            //
            this.labelPostedInspectionID.AutoSize = true;
            this.labelPostedInspectionID.Location = new System.Drawing.Point(162, 84);
            this.labelPostedInspectionID.Name = "labelPostedInspectionID";
            this.labelPostedInspectionID.Size = new System.Drawing.Size(102, 15);
            this.labelPostedInspectionID.TabIndex = 1;
            this.labelPostedInspectionID.Text = "labelInspectionID";
            //
            // labelLocationCode
            //
            this.labelLocationCode.AutoSize = true;
            this.labelLocationCode.Location = new System.Drawing.Point(25, 108);
            this.labelLocationCode.Name = "labelLocationCode";
            this.labelLocationCode.Size = new System.Drawing.Size(110, 15);
            this.labelLocationCode.TabIndex = 8;
            this.labelLocationCode.Text = "labelLocationCode";
            //
            // tabPostedInspectionControl
            //
            this.tabPostedInspectionControl.Controls.Add(this.tabPostedInspection);
            this.tabPostedInspectionControl.Controls.Add(this.tabCheckList);
            this.tabPostedInspectionControl.Controls.Add(this.tabRecommendations);
            this.tabPostedInspectionControl.Controls.Add(this.tabPDF_Files);
            this.tabPostedInspectionControl.Controls.Add(this.tabPictures);
            this.tabPostedInspectionControl.Location = new System.Drawing.Point(22, 126);
            this.tabPostedInspectionControl.Name = "tabPostedInspectionControl";
            this.tabPostedInspectionControl.SelectedIndex = 0;
            this.tabPostedInspectionControl.Size = new System.Drawing.Size(1081, 486);
            this.tabPostedInspectionControl.TabIndex = 5;
            //
            // tabPostedInspection
            //
            this.tabPostedInspection.Controls.Add(this.textNotes);
            this.tabPostedInspection.Controls.Add(this.labelNotes);
            this.tabPostedInspection.Controls.Add(this.dateScheduledDate);
            this.tabPostedInspection.Controls.Add(this.labelScheduledDate);
            this.tabPostedInspection.Controls.Add(this.listLocationCode);
            this.tabPostedInspection.Controls.Add(this.listEmployeeCode);
            this.tabPostedInspection.Controls.Add(this.labelEmployeeCode);
            this.tabPostedInspection.Controls.Add(this.textLocationDescription);
            this.tabPostedInspection.Controls.Add(this.labelLocationCode);
            this.tabPostedInspection.Controls.Add(this.labelLocationDescription);
            this.tabPostedInspection.Location = new System.Drawing.Point(4, 24);
            this.tabPostedInspection.Name = "tabPostedInspection";
            this.tabPostedInspection.Padding = new System.Windows.Forms.Padding(3);
            this.tabPostedInspection.Size = new System.Drawing.Size(1073, 458);
            this.tabPostedInspection.TabIndex = 0;
            this.tabPostedInspection.Text = "tabPostedInspection";
            this.tabPostedInspection.UseVisualStyleBackColor = true;
            //
            // textNotes
            //
            this.textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textNotes.Location = new System.Drawing.Point(176, 221);
            this.textNotes.MaxLength = 30;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNotes.Size = new System.Drawing.Size(802, 215);
            this.textNotes.TabIndex = 13;
            //
            // labelNotes
            //
            this.labelNotes.AutoSize = true;
            this.labelNotes.Location = new System.Drawing.Point(25, 224);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(66, 15);
            this.labelNotes.TabIndex = 12;
            this.labelNotes.Text = "labelNotes";
            //
            // dateScheduledDate
            //
            this.dateScheduledDate.DateValue = null;
            this.dateScheduledDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateScheduledDate.Location = new System.Drawing.Point(176, 48);
            this.dateScheduledDate.MaximumSize = new System.Drawing.Size(80, 21);
            this.dateScheduledDate.MinimumSize = new System.Drawing.Size(80, 21);
            this.dateScheduledDate.Name = "dateScheduledDate";
            this.dateScheduledDate.Size = new System.Drawing.Size(80, 21);
            this.dateScheduledDate.TabIndex = 1;
            //
            // labelScheduledDate
            //
            this.labelScheduledDate.AutoSize = true;
            this.labelScheduledDate.Location = new System.Drawing.Point(25, 51);
            this.labelScheduledDate.Name = "labelScheduledDate";
            this.labelScheduledDate.Size = new System.Drawing.Size(119, 15);
            this.labelScheduledDate.TabIndex = 0;
            this.labelScheduledDate.Text = "labelScheduledDate";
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
            this.listEmployeeCode.Location = new System.Drawing.Point(177, 76);
            this.listEmployeeCode.Margin = new System.Windows.Forms.Padding(10);
            this.listEmployeeCode.MaximumLength = 32767;
            this.listEmployeeCode.MaximumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.MinimumSize = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.Name = "listEmployeeCode";
            this.listEmployeeCode.PrimaryKey = 0;
            this.listEmployeeCode.RequireKey = true;
            this.listEmployeeCode.Size = new System.Drawing.Size(285, 22);
            this.listEmployeeCode.TabIndex = 7;
            //
            // labelEmployeeCode
            //
            this.labelEmployeeCode.AutoSize = true;
            this.labelEmployeeCode.Location = new System.Drawing.Point(25, 80);
            this.labelEmployeeCode.Name = "labelEmployeeCode";
            this.labelEmployeeCode.Size = new System.Drawing.Size(118, 15);
            this.labelEmployeeCode.TabIndex = 6;
            this.labelEmployeeCode.Text = "labelEmployeeCode";
            //
            // labelLocationDescription
            //
            this.labelLocationDescription.AutoSize = true;
            this.labelLocationDescription.Location = new System.Drawing.Point(25, 137);
            this.labelLocationDescription.Name = "labelLocationDescription";
            this.labelLocationDescription.Size = new System.Drawing.Size(143, 15);
            this.labelLocationDescription.TabIndex = 10;
            this.labelLocationDescription.Text = "labelLocationDescription";
            //
            // tabCheckList
            //
            this.tabCheckList.Location = new System.Drawing.Point(4, 24);
            this.tabCheckList.Name = "tabCheckList";
            this.tabCheckList.Size = new System.Drawing.Size(1073, 458);
            this.tabCheckList.TabIndex = 3;
            this.tabCheckList.Text = "tabCheckList";
            this.tabCheckList.UseVisualStyleBackColor = true;
            //
            // tabRecommendations
            //
            this.tabRecommendations.Location = new System.Drawing.Point(4, 24);
            this.tabRecommendations.Name = "tabRecommendations";
            this.tabRecommendations.Size = new System.Drawing.Size(1073, 458);
            this.tabRecommendations.TabIndex = 4;
            this.tabRecommendations.Text = "tabRecommendations";
            this.tabRecommendations.UseVisualStyleBackColor = true;
            //
            // tabPDF_Files
            //
            this.tabPDF_Files.Location = new System.Drawing.Point(4, 24);
            this.tabPDF_Files.Name = "tabPDF_Files";
            this.tabPDF_Files.Size = new System.Drawing.Size(1073, 458);
            this.tabPDF_Files.TabIndex = 2;
            this.tabPDF_Files.Text = "tabPDF_Files";
            this.tabPDF_Files.UseVisualStyleBackColor = true;
            //
            // tabPictures
            //
            this.tabPictures.Location = new System.Drawing.Point(4, 24);
            this.tabPictures.Name = "tabPictures";
            this.tabPictures.Size = new System.Drawing.Size(1073, 458);
            this.tabPictures.TabIndex = 5;
            this.tabPictures.Text = "tabPictures";
            this.tabPictures.UseVisualStyleBackColor = true;
            //
            // dateTimeCompleted
            //
            this.dateTimeCompleted.DateValue = resources.GetObject("dateTimeCompleted.DateValue");
            this.dateTimeCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.dateTimeCompleted.Location = new System.Drawing.Point(689, 81);
            this.dateTimeCompleted.Name = "dateTimeCompleted";
            this.dateTimeCompleted.Size = new System.Drawing.Size(150, 21);
            this.dateTimeCompleted.TabIndex = 4;
            //
            // labelCompletedDate
            //
            this.labelCompletedDate.AutoSize = true;
            this.labelCompletedDate.Location = new System.Drawing.Point(559, 84);
            this.labelCompletedDate.Name = "labelCompletedDate";
            this.labelCompletedDate.Size = new System.Drawing.Size(120, 15);
            this.labelCompletedDate.TabIndex = 3;
            this.labelCompletedDate.Text = "labelCompletedDate";
            //
            // PostedInspectionEditControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.labelCompletedDate);
            this.Controls.Add(this.dateTimeCompleted);
            this.Controls.Add(this.tabPostedInspectionControl);
            this.Controls.Add(this.labelPostedInspectionID);
            this.Controls.Add(this.numberPostedInspectionID);
            this.Name = "PostedInspectionEditControl";
            this.Size = new System.Drawing.Size(1130, 630);
            this.Controls.SetChildIndex(this.numberPostedInspectionID, 0);
            this.Controls.SetChildIndex(this.labelPostedInspectionID, 0);
            this.Controls.SetChildIndex(this.tabPostedInspectionControl, 0);
            this.Controls.SetChildIndex(this.dateTimeCompleted, 0);
            this.Controls.SetChildIndex(this.labelCompletedDate, 0);
            this.tabPostedInspectionControl.ResumeLayout(false);
            this.tabPostedInspection.ResumeLayout(false);
            this.tabPostedInspection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
