/*
 * A tool strip of Save & New, Save, Undo, View PDF and Help buttons that passes each button click
 * on to a matching public event for the hosting form. The buttons' captions and tips come from the
 * ButtonLabels resources, which replace the captions set in InitializeComponent. Which buttons
 * show depends on EditControlMode together with the HasNewButton and HasViewPDFButton flags.
 * Setting the mode calls SetToolBarProperties, which picks the read-only or normal layout and
 * reads both flags. The flag setters also change the buttons directly, so the result depends on
 * the order in which the mode and the flags are set.
 */
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard.EditControl
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using ResourceFiles;

    /// <summary>
    /// Summary description for EditToolStripControl.
    /// </summary>
    public class EditToolStripControl : ToolStrip
    {
        /// <summary>
        /// The five buttons are created in InitializeComponent and added to Items in the order New,
        /// Save, Undo, View PDF, Help, with Help aligned to the right.
        /// </summary>
        private ToolStripButton toolStripNewSaveButton;
        private ToolStripButton toolStripSaveButton;
        private ToolStripButton toolStripUndoButton;
        private ToolStripButton toolStripHelpButton;
        private ToolStripButton toolStripViewPDFButton;

        /// <summary>
        /// Handlers of these events receive the clicked button as sender, except
        /// HelpButtonClickEvent, whose sender is this tool strip.
        /// </summary>
        public event EventHandler NewSaveButtonClickEvent;
        public event EventHandler SaveButtonClickEvent;
        public event EventHandler UndoButtonClickEvent;
        public event EventHandler ViewPDFButtonClickEvent;
        public event EventHandler HelpButtonClickEvent;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first, because it creates the buttons that every
        /// following line configures.
        /// </summary>
        public EditToolStripControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Setup the button's tool tips from the language resource file.
            toolStripNewSaveButton.Text = ButtonLabels.SaveNew;
            toolStripNewSaveButton.ToolTipText = ButtonLabels.SaveNewTip;
            // Padding (22,1,22,3) replaces the uniform padding of 6 that InitializeComponent gives
            // each button; the View PDF button had no padding set there.
            toolStripNewSaveButton.Padding = new Padding(22,1,22,3);
            toolStripSaveButton.Text = ButtonLabels.Save;
            toolStripSaveButton.ToolTipText = ButtonLabels.SaveTip;
            toolStripSaveButton.Padding = new Padding(22,1,22,3);
            toolStripUndoButton.Text = ButtonLabels.Undo;
            toolStripUndoButton.ToolTipText = ButtonLabels.UndoTip;
            toolStripUndoButton.Padding = new Padding(22,1,22,3);
            toolStripViewPDFButton.Text = ButtonLabels.ViewPDF;
            toolStripViewPDFButton.ToolTipText = ButtonLabels.ViewPDFTip;
            toolStripViewPDFButton.Padding = new Padding(22,1,22,3);
            toolStripHelpButton.Text = ButtonLabels.Help;
            toolStripHelpButton.ToolTipText = ButtonLabels.HelpTip;
            toolStripHelpButton.Padding = new Padding(22, 1, 22, 3);
            // Help is the only button the layout methods never touch, so once enabled and shown
            // here it stays that way in every mode.
            toolStripHelpButton.Enabled = true;
            toolStripHelpButton.Visible = true;

            // Setup the click event handlers for the buttons.
            toolStripNewSaveButton.Click += new EventHandler(toolStripNewSaveButton_Click);
            toolStripSaveButton.Click += new EventHandler(toolStripSaveButton_Click);
            toolStripUndoButton.Click += new EventHandler(toolStripUndoButton_Click);
            toolStripViewPDFButton.Click += new EventHandler(toolStripViewPDFButton_Click);
            toolStripHelpButton.Click += new EventHandler(toolStripHelpButton_Click);

            // Default setting for the PDF button
            toolStripViewPDFButton.Visible = false;
            toolStripViewPDFButton.Enabled = false;
        }

        // This just starts the help event
        private void toolStripHelpButton_Click(object sender, EventArgs e)
		{
			// Unlike the other four handlers, this one passes the tool strip and fresh EventArgs
			// rather than the clicked button's sender and args.
			HelpButtonClickEvent(this, new EventArgs());
        }

        // This just starts the New Save event
        private void toolStripNewSaveButton_Click(object sender, EventArgs e)
        {
            NewSaveButtonClickEvent(sender, e);
        }

        // This just starts the Save event
        private void toolStripSaveButton_Click(object sender, EventArgs e)
        {
            SaveButtonClickEvent(sender, e);
        }

        // This just starts the Undo event
        private void toolStripUndoButton_Click(object sender, EventArgs e)
        {
            UndoButtonClickEvent(sender, e);
        }

        // This just starts the View PDF event
        private void toolStripViewPDFButton_Click(object sender, EventArgs e)
        {
            ViewPDFButtonClickEvent(sender, e);
        }

        /// <summary>
        /// ReadOnly, Search, SearchResults and ApplicationPrint get the read-only layout; every
        /// other ControlModeEnum value gets the normal layout.
        /// </summary>
        public void SetToolBarProperties()
        {
            switch (editControlMode)
            {
                case ControlModeEnum.ReadOnly:
                case ControlModeEnum.Search:
                case ControlModeEnum.SearchResults:
                case ControlModeEnum.ApplicationPrint:
                    SetToolBar_ReadOnlyMode();
                    break;
                default:
                    SetToolBar_NormalMode();
                    break;
            }
        }

        //* This procedure sets the toolbar in read only mode.
        private void SetToolBar_ReadOnlyMode()
        {
            // Both save buttons are hidden and disabled whatever HasNewButton holds; only Undo
            // and, if flagged, View PDF stay available next to Help.
            toolStripNewSaveButton.Enabled = false;
            toolStripNewSaveButton.Visible = false;

            toolStripSaveButton.Enabled = false;
            toolStripSaveButton.Visible = false;

            toolStripUndoButton.Enabled = true;
            toolStripUndoButton.Visible = true;

            if (this.hasViewPDFButton == true)
            {
                toolStripViewPDFButton.Enabled = true;
                toolStripViewPDFButton.Visible = true;
            }
            else
            {
                toolStripViewPDFButton.Enabled = false;
                toolStripViewPDFButton.Visible = false;
            }

        }

        //* This procedure sets the toolbar in normal mode.
        private void SetToolBar_NormalMode()
        {
            // This is the only place where a true HasNewButton shows the New button again.
            if (this.hasNewButton == true)
            {
                toolStripNewSaveButton.Enabled = true;
                toolStripNewSaveButton.Visible = true;
            }
            else
            {
                toolStripNewSaveButton.Enabled = false;
                toolStripNewSaveButton.Visible = false;
            }

            toolStripSaveButton.Enabled = true;
            toolStripSaveButton.Visible = true;

            toolStripUndoButton.Enabled = true;
            toolStripUndoButton.Visible = true;

            if (this.hasViewPDFButton == true)
            {
                toolStripViewPDFButton.Enabled = true;
                toolStripViewPDFButton.Visible = true;
            }
            else
            {
                toolStripViewPDFButton.Enabled = false;
                toolStripViewPDFButton.Visible = false;
            }

        }


        #region Properties
        private ControlModeEnum editControlMode;

        /// <summary>
        /// We've put this in the Get/Set procedures to ensure that the toolbar reflects
        /// the change in modes immediately.
        /// </summary>
        public ControlModeEnum EditControlMode
        {
            get { return editControlMode; }

            set
            {
                editControlMode = value;
                // Reapplying the layout at once means callers need not call SetToolBarProperties
                // after changing the mode.
                SetToolBarProperties();
            }
        }

        //* Some user controls may not want a New button.
        private bool hasNewButton = true;
        public bool HasNewButton
        {
            get { return hasNewButton; }
            set
            {
                hasNewButton = value;
                // Only false takes effect at once. Example: in ReadOnly mode, setting true leaves
                // the button hidden; it appears the next time SetToolBarProperties runs in a mode
                // outside the four read-only ones.
                if (value == false)
                {
                    toolStripNewSaveButton.Enabled = value;
                    toolStripNewSaveButton.Visible = value;
                }

            }
        }
        //* Some user controls have a PDF button.

        private bool hasViewPDFButton = false;
        public bool HasViewPDFButton
        {
            get { return hasViewPDFButton; }
            set
            {
                hasViewPDFButton = value;
                // Unlike HasNewButton, both true and false take effect at once, even in a
                // read-only mode; both layouts treat this flag the same way, so a later
                // SetToolBarProperties gives the same result.
                toolStripViewPDFButton.Enabled = value;
                toolStripViewPDFButton.Visible = value;
            }
        }

        //* This flag is used to determine if the New button is currently active...
        private bool addingRecord = false;
        /// <summary>
        /// The value is only stored and returned; nothing in this class changes a button based on
        /// it.
        /// </summary>
        public bool AddingRecord
        {
            get { return addingRecord; }
            set { addingRecord = value; }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only when Dispose is called explicitly; only then is the
            // components container disposed, if one was created.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditToolStripControl));
            this.toolStripNewSaveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripUndoButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripHelpButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripViewPDFButton = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // toolStripNewSaveButton
            // 
            this.toolStripNewSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripNewSaveButton.Image")));
            this.toolStripNewSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewSaveButton.Name = "toolStripNewSaveButton";
            this.toolStripNewSaveButton.Padding = new System.Windows.Forms.Padding(6);
            this.toolStripNewSaveButton.Size = new System.Drawing.Size(89, 47);
            this.toolStripNewSaveButton.Text = "Save && New";
            this.toolStripNewSaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSaveButton
            // 
            this.toolStripSaveButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSaveButton.Image")));
            this.toolStripSaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSaveButton.Name = "toolStripSaveButton";
            this.toolStripSaveButton.Padding = new System.Windows.Forms.Padding(6);
            this.toolStripSaveButton.Size = new System.Drawing.Size(50, 47);
            this.toolStripSaveButton.Text = "Save";
            this.toolStripSaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripUndoButton
            // 
            this.toolStripUndoButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripUndoButton.Image")));
            this.toolStripUndoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripUndoButton.Name = "toolStripUndoButton";
            this.toolStripUndoButton.Padding = new System.Windows.Forms.Padding(6);
            this.toolStripUndoButton.Size = new System.Drawing.Size(53, 47);
            this.toolStripUndoButton.Text = "Undo";
            this.toolStripUndoButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripHelpButton
            // 
            this.toolStripHelpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripHelpButton.Image")));
            this.toolStripHelpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripHelpButton.Name = "toolStripHelpButton";
            this.toolStripHelpButton.Padding = new System.Windows.Forms.Padding(6);
            this.toolStripHelpButton.Size = new System.Drawing.Size(129, 47);
            this.toolStripHelpButton.Text = "toolStripHelpButton";
            this.toolStripHelpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripViewPDFButton
            // 
            this.toolStripViewPDFButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripViewPDFButton.Image")));
            this.toolStripViewPDFButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripViewPDFButton.Name = "toolStripViewPDFButton";
            this.toolStripViewPDFButton.Size = new System.Drawing.Size(23, 23);
            this.toolStripViewPDFButton.Text = "toolStripViewPDFButton";
            this.toolStripViewPDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // EditToolStripControl
            // 
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNewSaveButton,
            this.toolStripSaveButton,
            this.toolStripUndoButton,
            this.toolStripViewPDFButton,
            this.toolStripHelpButton});
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
