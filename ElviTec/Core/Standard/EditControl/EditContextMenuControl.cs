/*
 * Provides a context menu with five items (save-new, save, undo, view-PDF, help) that turns each
 * item click into a public event for the owning edit control. The constructor replaces the
 * designer's placeholder captions with resource labels and subscribes to every item's Click.
 * Setting EditControlMode calls SetMenuProperties, which picks the read-only or normal layout. The
 * HasNewMenuItem and HasViewPDFMenuItem flags shape those layouts. Until EditControlMode is first
 * set, the constructor leaves every item in its default enabled, visible state.
 */
namespace ElviTec.Core.Standard.EditControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ElviTec.Core.Shared.Constants;
    using ElviTec.Core.ResourceFiles;


	/// <summary>
	/// ContextMenuStrip for use with the EditControl 
	/// </summary>
	public class EditContextMenuControl : ContextMenuStrip 
	{
		#region private variables

		/// <summary>
		/// Starts as New, which SetMenuProperties handles through its default branch, giving the
		/// normal layout.
		/// </summary>
		private ControlModeEnum editControlMode = ControlModeEnum.New;
		private System.Windows.Forms.ToolStripMenuItem toolStripSaveNewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripUndoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripSaveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripHelpMenuItem;
		/// <summary>
		/// In normal mode this flag decides whether save-new is shown; read-only mode hides
		/// save-new whatever its value.
		/// </summary>
		private bool hasNewMenuItem = true;
		/// <summary>
		/// Starts false, so the view-PDF item is hidden in both layouts until the owner turns it
		/// on.
		/// </summary>
		private bool hasViewPDFMenuItem = false;
		private System.Windows.Forms.ToolStripMenuItem toolStripViewPDFMenuItem;
		private bool addingRecord = false;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region events and connections

		/// <summary>
		/// Owners subscribe here; each menu item's Click handler raises the matching event.
		/// </summary>
		public event EventHandler SaveNewMenuItemClickEvent;
		public event EventHandler SaveMenuItemClickEvent;
		public event EventHandler UndoMenuItemClickEvent;
		public event EventHandler ViewPDFMenuItemClickEvent;
		public event EventHandler HelpMenuItemClickEvent;

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="EditContextMenuControl"/> class.
		/// </summary>
		public EditContextMenuControl()
		{
			// Must come first, because the lines below set properties on menu items that
			// InitializeComponent creates.
			InitializeComponent();

			// These captions from ButtonLabels replace the placeholder texts the designer
			// assigned.
			toolStripSaveNewMenuItem.Text  = ButtonLabels.SaveNew;
			toolStripSaveNewMenuItem.ShortcutKeys = Keys.Control | Keys.N;
			toolStripSaveMenuItem.Text     = ButtonLabels.Save;
			toolStripSaveMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			toolStripUndoMenuItem.Text     = ButtonLabels.Undo;
			toolStripUndoMenuItem.ShortcutKeys = Keys.Control | Keys.U;
			toolStripViewPDFMenuItem.Text  = ButtonLabels.ViewPDF;
			toolStripHelpMenuItem.Text     = ButtonLabels.Help;
			toolStripHelpMenuItem.ShortcutKeys = Keys.F1;

			// Each handler forwards its click to the matching public event.
			toolStripSaveNewMenuItem.Click  += new EventHandler(this.toolStripSaveNewMenuItem_Click);
			toolStripSaveMenuItem.Click     += new EventHandler(this.toolStripSaveMenuItem_Click);
			toolStripUndoMenuItem.Click     += new EventHandler(this.toolStripUndoMenuItem_Click);
			toolStripViewPDFMenuItem.Click  += new EventHandler(this.toolStripViewPDFMenuItem_Click);
			toolStripHelpMenuItem.Click     += new EventHandler(this.toolStripHelpMenuItem_Click);
		}

		#endregion

		#region events

		private void toolStripHelpMenuItem_Click(object sender, System.EventArgs e)
		{
			// Unlike the other handlers, this one passes the menu itself as sender with fresh
			// EventArgs, not the clicked item and the original arguments.
			HelpMenuItemClickEvent(this, new EventArgs());
		}
		
		private void toolStripSaveNewMenuItem_Click(object sender, System.EventArgs e)
		{
			// Passes the clicked menu item as sender, so subscribers receive the
			// ToolStripMenuItem, not this menu.
			SaveNewMenuItemClickEvent(sender, e);
		}

		private void toolStripSaveMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveMenuItemClickEvent(sender, e);
		}

		private void toolStripUndoMenuItem_Click(object sender, System.EventArgs e)
		{
			UndoMenuItemClickEvent(sender, e);
		}

		private void toolStripViewPDFMenuItem_Click(object sender, System.EventArgs e)
		{
			ViewPDFMenuItemClickEvent(sender, e);
		}

		#endregion

		#region private methods

		/// <summary>
		/// Sets the menu properties. Call this after setting context menu mode
		/// </summary>
		public void SetMenuProperties()
		{
			// Four modes share the read-only layout; every other mode falls to the normal layout.
			switch (editControlMode)
			{
			    case ControlModeEnum.ReadOnly:
			    case ControlModeEnum.ReadOnlyWithPDF:
			    case ControlModeEnum.ReadOnlyEmbedded:
			    case ControlModeEnum.Preview:
				    this.SetMenu_ReadOnlyMode();
				    break;
                
			    default:
				    this.SetMenu_NormalMode();
				    break;
			}
		}

		/// <summary>
		/// Sets the menu_ read only mode.
		/// </summary>
		private void SetMenu_ReadOnlyMode()
		{
			toolStripSaveNewMenuItem.Enabled = false;
			toolStripSaveNewMenuItem.Visible = false;

			toolStripSaveMenuItem.Enabled = false;
			toolStripSaveMenuItem.Visible = false;

			// Undo stays available even in read-only modes.
			toolStripUndoMenuItem.Enabled = true;
			toolStripUndoMenuItem.Visible = true;

			// The view-PDF item follows the stored flag in both layouts.
			toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
			toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;
		}

		/// <summary>
		/// Sets the menu_ normal mode
		/// </summary>
		private void SetMenu_NormalMode()
		{
			// Only the normal layout consults hasNewMenuItem.
			if (hasNewMenuItem)
			{
				toolStripSaveNewMenuItem.Enabled = true;
				toolStripSaveNewMenuItem.Visible = true;
			}
			else
			{
				toolStripSaveNewMenuItem.Enabled = false;
				toolStripSaveNewMenuItem.Visible = false;
			}

			toolStripSaveMenuItem.Enabled = true;
			toolStripSaveMenuItem.Visible = true;

			toolStripUndoMenuItem.Enabled = true;
			toolStripUndoMenuItem.Visible = true;

			toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
			toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;
		}

		#endregion

		#region public variables

		/// <summary>
		/// Determines what menu items should be shown or successfully active
		/// </summary>
		/// <value>The edit control mode.</value>
		public ControlModeEnum EditControlMode
		{
			set
			{
				// The field is stored before SetMenuProperties runs, because the switch there
				// reads it.
				editControlMode = value;
				SetMenuProperties();
			}
			get
			{
				return editControlMode;
			}
		}
		
		/// <summary>
		/// Indicates whether the "SaveNew" menu item should appear
		/// </summary>
		/// <value><c>true</c> if [has new menu item]; otherwise, <c>false</c>.</value>
		public bool HasNewMenuItem
		{
			set
			{
				hasNewMenuItem = value;
				// Setting true only stores the flag; save-new reappears at the next
				// SetMenuProperties call, for example when EditControlMode is set again.
				if (value == false)
				{
					toolStripSaveNewMenuItem.Enabled = false;
					toolStripSaveNewMenuItem.Visible = false;
				}
			}
			get
			{
				return hasNewMenuItem;
			}
		}

		/// <summary>
		/// Indicates whether the "ViewPDF" menu item should appear 
		/// </summary>
		/// <value><c>true</c> if [has view PDF menu item]; otherwise, <c>false</c>.</value>
		public bool HasViewPDFMenuItem
		{
			set
			{
				// Unlike HasNewMenuItem, this applies at once in both directions, even in
				// read-only mode.
				hasViewPDFMenuItem = value;
				toolStripViewPDFMenuItem.Enabled = value;
				toolStripViewPDFMenuItem.Visible = value;
			}
			get
			{
				return hasViewPDFMenuItem;
			}
		}

		/// <summary>
		/// Indicates whether the Addrecord is in progress 
		/// </summary>
		/// <value><c>true</c> if [adding record]; otherwise, <c>false</c>.</value>
		public bool AddingRecord
		{
			set
			{
				this.addingRecord = value;
			}
			get
			{
				return this.addingRecord;
			}
		}

		#endregion

        #region clean up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing is false (finalizer path), only the base class cleans up.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Method for designer support - DO NOT MODIFY
		/// </summary>
		private void InitializeComponent()
		{
		    this.toolStripSaveNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		    this.toolStripUndoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		    this.toolStripSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		    this.toolStripHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		    this.toolStripViewPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		    this.SuspendLayout();
		    // 
		    // toolStripSaveNewMenuItem
		    // 
		    this.toolStripSaveNewMenuItem.Name = "toolStripSaveNewMenuItem";
		    this.toolStripSaveNewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
		    this.toolStripSaveNewMenuItem.Size = new System.Drawing.Size(265, 22);
		    this.toolStripSaveNewMenuItem.Text = "toolStripSaveNewMenuItem";
		    // 
		    // toolStripUndoMenuItem
		    // 
		    this.toolStripUndoMenuItem.Name = "toolStripUndoMenuItem";
		    this.toolStripUndoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
		    this.toolStripUndoMenuItem.Size = new System.Drawing.Size(265, 22);
		    this.toolStripUndoMenuItem.Text = "toolStripUndoMenuItem";
		    // 
		    // toolStripSaveMenuItem
		    // 
		    this.toolStripSaveMenuItem.Name = "toolStripSaveMenuItem";
		    this.toolStripSaveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
		    this.toolStripSaveMenuItem.Size = new System.Drawing.Size(265, 22);
		    this.toolStripSaveMenuItem.Text = "toolStripSaveMenuItem";
		    // 
		    // toolStripHelpMenuItem
		    // 
		    this.toolStripHelpMenuItem.Name = "toolStripHelpMenuItem";
		    this.toolStripHelpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
		    this.toolStripHelpMenuItem.Size = new System.Drawing.Size(265, 22);
		    this.toolStripHelpMenuItem.Text = "toolStripHelpMenuItem";
		    // 
		    // toolStripViewPDFMenuItem
		    // 
		    this.toolStripViewPDFMenuItem.Name = "toolStripViewPDFMenuItem";
		    this.toolStripViewPDFMenuItem.Size = new System.Drawing.Size(265, 22);
		    this.toolStripViewPDFMenuItem.Text = "toolStripViewPDFMenuItem";
		    // 
		    // EditContextMenuControl
		    // 
		    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		            this.toolStripSaveNewMenuItem,
		            this.toolStripSaveMenuItem,
		            this.toolStripUndoMenuItem,
		            this.toolStripViewPDFMenuItem,
		            this.toolStripHelpMenuItem});
		    this.Size = new System.Drawing.Size(266, 114);
		    this.ResumeLayout(false);
		    
		}

        #endregion
	}
}
