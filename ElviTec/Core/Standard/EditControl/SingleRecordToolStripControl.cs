/*
 * Builds a fixed toolbar of five buttons and turns each button click into a public event of its
 * own, so the owner never touches the buttons directly. The owner sets EditControlMode, and the
 * setter maps each of the four data modes to one call of SetButtons, which sets the four
 * mode-dependent buttons together. Help sits apart on the right and is never passed to SetButtons.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard.EditControl
{
    /// <summary>
    /// Button bar of SingleRecordEditControl. Each button raises its own event; the buttons shown
    /// follow EditControlMode the same way as the edit control's context menu.
    /// </summary>
    public class SingleRecordToolStripControl : ToolStrip
    {
        private ToolStripButton toolStripEditButton;
        private ToolStripButton toolStripSaveButton;
        private ToolStripButton toolStripUndoButton;
        private ToolStripButton toolStripPreviewButton;
        private ToolStripButton toolStripHelpButton;

        public event EventHandler EditButtonClicked;
        public event EventHandler SaveButtonClicked;
        public event EventHandler UndoButtonClicked;
        public event EventHandler PreviewButtonClicked;
        public event EventHandler HelpButtonClicked;

        /// <summary>
        /// Holds the last mode set. The constructor never calls SetButtons, so until the first
        /// assignment all five buttons are visible and enabled.
        /// </summary>
        private ControlModeEnum editControlMode;

        public SingleRecordToolStripControl()
        {
            // All labels and tooltips come from the ButtonLabels resources, so the text follows
            // the resource file rather than the code.
            toolStripEditButton = NewButton(ButtonLabels.Edit, ButtonLabels.EditTip);
            toolStripSaveButton = NewButton(ButtonLabels.Save, ButtonLabels.SaveTip);
            toolStripUndoButton = NewButton(ButtonLabels.Undo, ButtonLabels.UndoTip);
            toolStripPreviewButton = NewButton(ButtonLabels.Preview, ButtonLabels.PreviewTip);
            toolStripHelpButton = NewButton(ButtonLabels.Help, ButtonLabels.HelpTip);
            // Help is never touched by the modes, so it stays available in every mode.
            toolStripHelpButton.Alignment = ToolStripItemAlignment.Right;

            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.Padding = new Padding(6);
            // The order of this array is the order on screen; Help is listed last, and its right
            // alignment moves it to the far end of the bar.
            this.Items.AddRange(new ToolStripItem[] {
                toolStripEditButton, toolStripSaveButton, toolStripUndoButton, toolStripPreviewButton, toolStripHelpButton});

            // Each handler checks its event for null first, so a click with no subscriber does
            // nothing instead of throwing.
            toolStripEditButton.Click += delegate(object sender, EventArgs e) { if (EditButtonClicked != null) EditButtonClicked(sender, e); };
            toolStripSaveButton.Click += delegate(object sender, EventArgs e) { if (SaveButtonClicked != null) SaveButtonClicked(sender, e); };
            toolStripUndoButton.Click += delegate(object sender, EventArgs e) { if (UndoButtonClicked != null) UndoButtonClicked(sender, e); };
            toolStripPreviewButton.Click += delegate(object sender, EventArgs e) { if (PreviewButtonClicked != null) PreviewButtonClicked(sender, e); };
            // Unlike the four handlers above, Help handlers receive the toolbar itself as sender
            // and a new EventArgs, not the clicked button and its arguments.
            toolStripHelpButton.Click += delegate(object sender, EventArgs e) { if (HelpButtonClicked != null) HelpButtonClicked(this, new EventArgs()); };
        }

        private static ToolStripButton NewButton(string text, string toolTip)
        {
            ToolStripButton button = new ToolStripButton();
            button.Text = text;
            button.ToolTipText = toolTip;
            // The 22-pixel side padding widens every button; ReportForm's toolbar buttons use the
            // same padding.
            button.Padding = new Padding(22, 1, 22, 3);
            return button;
        }

        /// <summary>
        /// The toolbar reflects a change of mode immediately. Modes other than the four data modes,
        /// such as NotSet, leave every button as it was.
        /// </summary>
        public ControlModeEnum EditControlMode
        {
            get { return editControlMode; }
            set
            {
                editControlMode = value;
                // Example: DataEditing gives Save and Undo, DataEditingReadOnly leaves just Undo,
                // and both browsing modes keep Preview, with Edit only in DataBrowsing.
                switch (editControlMode)
                {
                    case ControlModeEnum.DataBrowsing:
                        SetButtons(true, false, false, true);
                        break;
                    case ControlModeEnum.DataBrowsingReadOnly:
                        SetButtons(false, false, false, true);
                        break;
                    case ControlModeEnum.DataEditing:
                        SetButtons(false, true, true, false);
                        break;
                    case ControlModeEnum.DataEditingReadOnly:
                        SetButtons(false, false, true, false);
                        break;
                }
            }
        }

        /// <summary>
        /// Each button is shown exactly when it is enabled, so a hidden button cannot be used.
        /// </summary>
        private void SetButtons(bool edit, bool save, bool undo, bool preview)
        {
            // Help is not among the four flags, so its state is never changed here.
            toolStripEditButton.Enabled = edit;
            toolStripEditButton.Visible = edit;
            toolStripSaveButton.Enabled = save;
            toolStripSaveButton.Visible = save;
            toolStripUndoButton.Enabled = undo;
            toolStripUndoButton.Visible = undo;
            toolStripPreviewButton.Enabled = preview;
            toolStripPreviewButton.Visible = preview;
        }
    }
}
