/*
 * Builds a fixed row of nine buttons once, keeps a record count and a set of flags in fields, and
 * recomputes each button's Enabled and Visible pair from them in SetToolBarProperties, which the
 * BrowseControlMode setter also calls. Most flag setters only store their value, so a caller sets
 * RecordCount and the flags first and then assigns the mode or calls SetToolBarProperties.
 * HasNewButton and HasViewPDFButton also change their own button at once. Every Enabled and
 * Visible write goes through SetButton, and clicks leave the strip only through the public events,
 * each raised only when a handler is attached.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard.BrowseControl
{
    /// <summary>
    /// Button bar for record lists, the toolbar twin of BrowseContextMenuControl. It shows or
    /// enables each button from the list mode, the record count and the Has/Can flags exactly as
    /// the menu does for its items, and raises each button's Click as its own public event.
    /// </summary>
    public class BrowseToolStrip : ToolStrip
    {
        #region Private Variables

        /// <summary>
        /// Read only by the SetToolBar_* methods. Setting RecordCount does not refresh the
        /// buttons, so call SetToolBarProperties afterwards.
        /// </summary>
        private int recordCount = 0;

        /// <summary>
        /// The Has flags decide whether a button is shown at all in the modes that read them. Only
        /// the ViewPDF and special flags start false, so those buttons are hidden after the first
        /// refresh.
        /// </summary>
        private bool hasDeleteButton = true;
        private bool hasNewButton = true;
        private bool hasPreviewButton = true;
        private bool hasViewPDFButton = false;
        private bool hasSpecialButton1 = false;
        private bool hasSpecialButton2 = false;
        private bool previewIfHasRecordsOnly = false;
        private bool showSpecialButtonWhenPosted = false;
        /// <summary>
        /// canClose and canDelete are read only in SetToolBar_NormalMode, where they can disable a
        /// shown button but never hide it.
        /// </summary>
        private bool canClose = true;
        private bool canReOpen = true;
        private bool canDelete = true;

        /// <summary>
        /// Holds the enum's zero value until BrowseControlMode is first assigned.
        /// </summary>
        private ControlModeEnum browseControlMode;

        /// <summary>
        /// Created once in the constructor and never replaced. Until the first refresh each one
        /// keeps the WinForms default of visible and enabled, including the two blank special
        /// buttons.
        /// </summary>
        private ToolStripButton toolStripNewButton;
        private ToolStripButton toolStripEditButton;
        private ToolStripButton toolStripViewButton;
        private ToolStripButton toolStripDeleteButton;
        private ToolStripButton toolStripPreviewButton;
        private ToolStripButton toolStripViewPDFButton;
        private ToolStripButton toolStripSpecialButton1;
        private ToolStripButton toolStripSpecialButton2;
        private ToolStripButton toolStripHelpButton;

        #endregion

        #region Events

        /// <summary>
        /// Each event is raised only when a handler is attached; with none, a click on its button
        /// does nothing.
        /// </summary>
        public event EventHandler NewButtonClicked;
        public event EventHandler EditButtonClicked;
        public event EventHandler ViewButtonClicked;
        public event EventHandler DeleteButtonClicked;
        public event EventHandler PreviewButtonClicked;
        public event EventHandler ViewPDFButtonClicked;
        public event EventHandler HelpButtonClicked;
        public event EventHandler SpecialButton1Clicked;
        public event EventHandler SpecialButton2Clicked;

        #endregion

        #region Constructor

        public BrowseToolStrip()
        {
            // Labels and tips come from ButtonLabels. The special buttons start with empty text
            // and get theirs through SpecialButtonOneCaption and SpecialButtonTwoCaption.
            toolStripNewButton = NewButton(ButtonLabels.New, ButtonLabels.NewTip);
            toolStripEditButton = NewButton(ButtonLabels.Edit, ButtonLabels.EditTip);
            toolStripViewButton = NewButton(ButtonLabels.View, ButtonLabels.ViewTip);
            toolStripDeleteButton = NewButton(ButtonLabels.Delete, ButtonLabels.DeleteTip);
            toolStripPreviewButton = NewButton(ButtonLabels.Preview, ButtonLabels.PreviewTip);
            toolStripViewPDFButton = NewButton(ButtonLabels.ViewPDF, ButtonLabels.ViewPDFTip);
            toolStripSpecialButton1 = NewButton("", "");
            toolStripSpecialButton2 = NewButton("", "");
            toolStripHelpButton = NewButton(ButtonLabels.Help, ButtonLabels.HelpTip);
            // Right alignment moves Help to the far end of the strip, apart from the record
            // buttons on the left.
            toolStripHelpButton.Alignment = ToolStripItemAlignment.Right;

            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.Padding = new Padding(6);
            // The order of this array fixes the left-to-right order of the buttons on the strip.
            this.Items.AddRange(new ToolStripItem[] {
                toolStripNewButton, toolStripEditButton, toolStripViewButton, toolStripDeleteButton, toolStripPreviewButton,
                toolStripViewPDFButton, toolStripSpecialButton1, toolStripSpecialButton2, toolStripHelpButton});

            // Same senders as the menu: the clicked button for the record actions, the toolbar
            // itself for Help and the special buttons.
            toolStripNewButton.Click += delegate(object sender, EventArgs e) { if (NewButtonClicked != null) NewButtonClicked(sender, e); };
            toolStripEditButton.Click += delegate(object sender, EventArgs e) { if (EditButtonClicked != null) EditButtonClicked(sender, e); };
            toolStripViewButton.Click += delegate(object sender, EventArgs e) { if (ViewButtonClicked != null) ViewButtonClicked(sender, e); };
            toolStripDeleteButton.Click += delegate(object sender, EventArgs e) { if (DeleteButtonClicked != null) DeleteButtonClicked(sender, e); };
            toolStripPreviewButton.Click += delegate(object sender, EventArgs e) { if (PreviewButtonClicked != null) PreviewButtonClicked(sender, e); };
            toolStripViewPDFButton.Click += delegate(object sender, EventArgs e) { if (ViewPDFButtonClicked != null) ViewPDFButtonClicked(sender, e); };
            // Help also passes a fresh EventArgs instead of the click's own arguments.
            toolStripHelpButton.Click += delegate(object sender, EventArgs e) { if (HelpButtonClicked != null) HelpButtonClicked(this, new EventArgs()); };
            toolStripSpecialButton1.Click += delegate(object sender, EventArgs e) { if (SpecialButton1Clicked != null) SpecialButton1Clicked(this, e); };
            toolStripSpecialButton2.Click += delegate(object sender, EventArgs e) { if (SpecialButton2Clicked != null) SpecialButton2Clicked(this, e); };
        }

        /// <summary>
        /// One factory for all nine buttons, so they share the same padding and differ only in text
        /// and tip.
        /// </summary>
        private static ToolStripButton NewButton(string text, string toolTip)
        {
            ToolStripButton button = new ToolStripButton();
            button.Text = text;
            button.ToolTipText = toolTip;
            button.Padding = new Padding(22, 1, 22, 3);
            return button;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting the mode reapplies every button's Enabled and Visible state.
        /// </summary>
        public ControlModeEnum BrowseControlMode
        {
            get { return browseControlMode; }
            set
            {
                browseControlMode = value;
                // The field is written before the refresh because SetToolBarProperties switches on
                // the field, not on the value passed in.
                SetToolBarProperties();
            }
        }

        /// <summary>
        /// Any count above zero means the list has records; zero and negative counts both give the
        /// empty-list layout.
        /// </summary>
        public int RecordCount
        {
            get { return recordCount; }
            set { recordCount = value; }
        }

        public bool HasDeleteButton
        {
            get { return hasDeleteButton; }
            set { hasDeleteButton = value; }
        }

        /// <summary>
        /// Setting this to false hides New right away; true shows it at the next refresh.
        /// </summary>
        public bool HasNewButton
        {
            get { return hasNewButton; }
            set
            {
                hasNewButton = value;
                if (!value)
                    SetButton(toolStripNewButton, false, false);
            }
        }

        public bool HasPreviewButton
        {
            get { return hasPreviewButton; }
            set { hasPreviewButton = value; }
        }

        /// <summary>
        /// Unlike the other Has flags, this one updates its button right away in both directions,
        /// with the same state the next refresh would give it.
        /// </summary>
        public bool HasViewPDFButton
        {
            get { return hasViewPDFButton; }
            set
            {
                hasViewPDFButton = value;
                SetButton(toolStripViewPDFButton, value, value);
            }
        }

        /// <summary>
        /// Read only in PostedOnly and Normal mode; every other mode hides the special buttons
        /// whatever these flags say.
        /// </summary>
        public bool HasSpecialButton1
        {
            get { return hasSpecialButton1; }
            set { hasSpecialButton1 = value; }
        }

        public bool HasSpecialButton2
        {
            get { return hasSpecialButton2; }
            set { hasSpecialButton2 = value; }
        }

        public bool PreviewIfHasRecordsOnly
        {
            get { return previewIfHasRecordsOnly; }
            set { previewIfHasRecordsOnly = value; }
        }

        public bool ShowSpecialButtonWhenPosted
        {
            get { return showSpecialButtonWhenPosted; }
            set { showSpecialButtonWhenPosted = value; }
        }

        /// <summary>
        /// Captions are written straight to the buttons and no refresh touches them, so they can be
        /// set at any time.
        /// </summary>
        public string SpecialButtonOneCaption
        {
            get { return toolStripSpecialButton1.Text; }
            set { toolStripSpecialButton1.Text = value; }
        }

        public string SpecialButtonTwoCaption
        {
            get { return toolStripSpecialButton2.Text; }
            set { toolStripSpecialButton2.Text = value; }
        }

        // Used only in Normal control mode
        public bool CanClose
        {
            get { return canClose; }
            set { canClose = value; }
        }

        public bool CanReOpen
        {
            get { return canReOpen; }
            set { canReOpen = value; }
        }

        public bool CanDelete
        {
            get { return canDelete; }
            set { canDelete = value; }
        }

        #endregion

        #region Set ToolBar Properties

        /// <summary>
        /// Reapplies the visibility and enabled state of every button for the current mode, with
        /// the same layouts as BrowseContextMenuControl.SetMenuProperties. Any mode value not
        /// listed falls through to the Normal layout.
        /// </summary>
        public void SetToolBarProperties()
        {
            // Example: RecordCount 0 in ReadOnly mode with PreviewIfHasRecordsOnly true leaves
            // View visible but disabled and hides Preview.
            bool hasRecords = recordCount > 0;

            switch (browseControlMode)
            {
                case ControlModeEnum.ReadOnly:
                    // View stays in place and is enabled only with records. Every editing button
                    // and both special buttons are hidden below.
                    SetButton(toolStripViewButton, hasRecords, true);
                    if (hasRecords)
                        SetButton(toolStripPreviewButton, true, true);
                    else
                        SetButton(toolStripPreviewButton, !previewIfHasRecordsOnly, !previewIfHasRecordsOnly);
                    SetButton(toolStripNewButton, false, false);
                    SetButton(toolStripEditButton, false, false);
                    SetButton(toolStripDeleteButton, false, false);
                    SetButton(toolStripSpecialButton1, false, false);
                    SetButton(toolStripSpecialButton2, false, false);
                    break;
                // Same as ReadOnly except that Preview is always hidden, whatever the count or
                // flags.
                case ControlModeEnum.ReadOnlySecondLevel:
                    SetButton(toolStripViewButton, hasRecords, true);
                    SetButton(toolStripNewButton, false, false);
                    SetButton(toolStripEditButton, false, false);
                    SetButton(toolStripDeleteButton, false, false);
                    SetButton(toolStripPreviewButton, false, false);
                    SetButton(toolStripSpecialButton1, false, false);
                    SetButton(toolStripSpecialButton2, false, false);
                    break;
                case ControlModeEnum.PostedOnly:
                    // Posted records are opened with View; Edit only keeps its place while the
                    // list is empty.
                    SetButton(toolStripViewButton, hasRecords, hasRecords);
                    SetButton(toolStripEditButton, false, !hasRecords);
                    if (hasRecords)
                        SetButton(toolStripPreviewButton, true, true);
                    else
                        SetButton(toolStripPreviewButton, previewIfHasRecordsOnly, true);
                    // New is shown and enabled in this mode whatever HasNewButton says.
                    SetButton(toolStripNewButton, true, true);
                    // Delete and the special buttons follow their Has flags for visibility but are
                    // never enabled here.
                    SetButton(toolStripDeleteButton, false, hasDeleteButton);
                    SetButton(toolStripSpecialButton1, false, hasSpecialButton1);
                    SetButton(toolStripSpecialButton2, false, hasSpecialButton2);
                    break;
                // View and Preview both stay visible and are both enabled only while the list has
                // records; the editing buttons are hidden.
                case ControlModeEnum.PostedOnlySecondLevel:
                    SetButton(toolStripViewButton, hasRecords, true);
                    SetButton(toolStripNewButton, false, false);
                    SetButton(toolStripEditButton, false, false);
                    SetButton(toolStripDeleteButton, false, false);
                    SetButton(toolStripPreviewButton, hasRecords, true);
                    SetButton(toolStripSpecialButton1, false, false);
                    SetButton(toolStripSpecialButton2, false, false);
                    break;
                // Edit takes View's place. Unlike Normal mode, Delete ignores CanDelete, Preview
                // ignores both the record count and PreviewIfHasRecordsOnly, and the special
                // buttons are always hidden.
                case ControlModeEnum.NormalSecondLevel:
                    SetButton(toolStripEditButton, hasRecords, true);
                    SetButton(toolStripDeleteButton, hasRecords && hasDeleteButton, hasDeleteButton);
                    SetButton(toolStripNewButton, hasNewButton, hasNewButton);
                    SetButton(toolStripViewButton, false, false);
                    SetButton(toolStripPreviewButton, hasPreviewButton, hasPreviewButton);
                    SetButton(toolStripSpecialButton1, false, false);
                    SetButton(toolStripSpecialButton2, false, false);
                    break;
                default:
                    SetToolBar_NormalMode(hasRecords);
                    break;
            }

            // View PDF depends only on its flag and ignores the record count in every mode.
            SetButton(toolStripViewPDFButton, hasViewPDFButton, hasViewPDFButton);
        }

        /// <summary>
        /// In Normal mode View is hidden and Edit takes its place. With records, Delete needs both
        /// HasDeleteButton and CanDelete, and the first special button follows CanClose.
        /// </summary>
        private void SetToolBar_NormalMode(bool hasRecords)
        {
            // Example with 3 records: HasDeleteButton true and CanDelete false give a visible but
            // disabled Delete; HasDeleteButton false hides it whatever CanDelete says.
            if (hasRecords)
            {
                SetButton(toolStripEditButton, true, true);
                SetButton(toolStripDeleteButton, hasDeleteButton && canDelete, hasDeleteButton);
                SetButton(toolStripPreviewButton, hasPreviewButton, hasPreviewButton);
                SetButton(toolStripSpecialButton1, hasSpecialButton1 && canClose, hasSpecialButton1);
                // The second special button has no Can flag, so with records it is enabled
                // whenever it is shown.
                SetButton(toolStripSpecialButton2, hasSpecialButton2, hasSpecialButton2);
            }
            else
            {
                // With no records the buttons stay visible but disabled, so the layout of the
                // toolbar does not change.
                SetButton(toolStripEditButton, false, true);
                SetButton(toolStripDeleteButton, false, hasDeleteButton);
                // On an empty list Preview stays enabled unless PreviewIfHasRecordsOnly is set, in
                // which case it is visible but disabled.
                SetButton(toolStripPreviewButton, hasPreviewButton && !previewIfHasRecordsOnly, hasPreviewButton);
                SetButton(toolStripSpecialButton1, false, hasSpecialButton1);
                SetButton(toolStripSpecialButton2, false, hasSpecialButton2);
            }

            // New and View get the same state with or without records.
            SetButton(toolStripNewButton, hasNewButton, hasNewButton);
            SetButton(toolStripViewButton, false, false);
        }

        /// <summary>
        /// Enabled is written before Visible. Both are plain property writes, so repeating a call
        /// with the same values changes nothing.
        /// </summary>
        private static void SetButton(ToolStripButton button, bool enabled, bool visible)
        {
            button.Enabled = enabled;
            button.Visible = visible;
        }

        #endregion
    }
}
