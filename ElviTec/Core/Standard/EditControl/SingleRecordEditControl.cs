/*
 * Provides a base editing control for a single data record that keeps a context menu, a toolbar
 * strip and a mode field in step. Toolbar button events are forwarded to the matching menu item's
 * PerformClick, so each wired action runs through the menu Click handlers. Those handlers call
 * FormData to begin, save or undo an edit. They then set the mode on both the editControlMode
 * field and the toolstrip, call SetMenuProperties to show or hide menu items, and raise protected
 * events for derived forms. Saving validates child controls first and wraps FormData's table
 * update in an SQL transaction, rolling back if anything throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using ElviTec.Core.HelpSystem;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard.EditControl
{
    public partial class SingleRecordEditControl : BaseEditCtrl
    {
        #region           Class - Constructor



        public SingleRecordEditControl()
        {
            // InitializeComponent must run first: it creates the menu items and the toolstrip that
            // the event wiring below dereferences.
            InitializeComponent();

            //----
            // Note:  Wire-up context menu strip click events
            //----
            editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            viewMenuItem.Click += new System.EventHandler(this.viewMenuItem_Click);
            saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            undoMenuItem.Click += new System.EventHandler(this.undoMenuItem_Click);
            previewMenuItem.Click += new System.EventHandler(this.previewMenuItem_Click);
            helpMenuItem.Click += new System.EventHandler(this.helpMenuItem_Click);
           

            //----
            // Note:  Wire up button bar click events
            //----
            editToolStrip.EditButtonClicked += new System.EventHandler(this.editToolStrip_EditButtonClicked);
            editToolStrip.SaveButtonClicked += new System.EventHandler(this.editToolStrip_SaveButtonClicked);
            editToolStrip.UndoButtonClicked += new System.EventHandler(this.editToolStrip_UndoButtonClicked);
            editToolStrip.PreviewButtonClicked += new System.EventHandler(this.editToolStrip_PreviewButtonClicked);
            editToolStrip.HelpButtonClicked += new System.EventHandler(this.editToolStrip_HelpButtonClicked);

            // Load applies FormData's starting mode when the control first loads; the
            // InitializeControls handler wired below repeats the same mapping when the base class
            // raises that event.
            this.Load += new EventHandler(SingleRecordEditControl_Load);

            //----
            // Note:  Prevents tool strip from receiving focus
            //        And allows tool strip to stay on top
            //----
            editToolStrip.TabStop = false;
            // Index 1 replaces the designer's 0; with TabStop off, tabbing skips the strip either
            // way.
            editToolStrip.TabIndex = 1;
            // Moving the strip to the front of the z-order keeps it drawn above child controls
            // added to this control.
            editToolStrip.BringToFront();
            
            //----
            // Note: Create a BaseEditCtl event - InitializeControls
            //       and wire-up to this method
            //----
            this.InitializeControls += new EventHandler(SingleRecordEditControl_InitializeControls);

            //----
            // Note:  Propagate context menu to other controls
            //----
            editToolStrip.ContextMenuStrip = contextMenu;
        }



        private void SingleRecordEditControl_Load(object sender, EventArgs e)
        {
            // With no FormData yet, the toolstrip keeps whatever mode it already has: NotSet from
            // the designer, unless EditControlMode was assigned.
            if (FormData != null)
            {
                // Only DataBrowsing passes through; every other FormData mode, DataEditing
                // included, starts the toolstrip in DataBrowsingReadOnly.
                if (FormData.FormControlMode == ControlModeEnum.DataBrowsing)
                {
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsing;
                }
                else
                {
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsingReadOnly;
                }
            }

            // SetMenuProperties reads the editControlMode field, which this handler does not set,
            // so the menu reflects the mode last assigned through EditControlMode or a click
            // handler.
            SetMenuProperties();
        }
        #endregion


        #region           Class - Property

        /// <summary>
        /// Setting the mode writes the field and the toolstrip together but does not refresh the
        /// context menu; that waits for the next SetMenuProperties call.
        /// </summary>
        public ControlModeEnum EditControlMode
        {
            set
            {
                editControlMode = value;
                editToolStrip.EditControlMode = value;
            }
            get
            {
                return editControlMode;
            }
        }

        #endregion


        #region           Class - Event Delegates

        /// <summary>
        /// Raised after entering edit mode so a derived form can move focus into its first editor.
        /// </summary>
        protected event EventHandler SetFocusToFirstControl;
        /// <summary>
        /// Raised by Preview; the report itself comes from whichever derived form subscribes.
        /// </summary>
        protected event EventHandler PrintReport;
        /// <summary>
        /// Raised after each Save click that gets past SaveRecord, whether it returned true or
        /// false, and passes the clicked item as sender rather than this control.
        /// </summary>
        protected event EventHandler AfterSaveRecordEvent;
        /// <summary>
        /// Raised after Edit, a successful Save, Undo, and InitializeControls when FormData is set;
        /// View does not raise it.
        /// </summary>
        protected event EventHandler EditModeChanged;

        #endregion


        #region           Class - Event Methods

        /// <summary>
        /// Respond to Edit context item click
        /// </summary>
        private void editMenuItem_Click(object sender, EventArgs e)
        {
            // The wait cursor is reset in finally, so it is restored even when EditRow or a
            // subscriber throws.
            this.Cursor = Cursors.WaitCursor;

            // FormData.EditRow runs first inside this try; if it throws, none of the three mode
            // copies below changes and only the error dialog appears.
            try
            {
                //----
                // Note:  Allow for editing
                //----
                FormData.EditRow();
                FormData.FormControlMode = ControlModeEnum.DataEditing;
                editToolStrip.EditControlMode = ControlModeEnum.DataEditing;
                editControlMode = ControlModeEnum.DataEditing;

                // The menu now offers only Save and Undo, so Edit and Preview disappear while
                // editing.
                SetMenuProperties();

                if (EditModeChanged != null)
                {
                    this.EditModeChanged(this, e);
                }

                //----
                //Set focus on first edit control
                //----
                if (SetFocusToFirstControl != null)
                {
                    this.SetFocusToFirstControl(this, new EventArgs());
                }
            }
            catch (SqlException Ex)
            {
                // SQL errors get the dedicated dialog; any other exception falls through to the
                // generic handler below.
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.SQLException(Ex);
                dis.ShowDialog();
            }
            catch (Exception Ex)
            {
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.GenericError("Line #:  71", "ElviTec.Core.Standard.EditControl.SingleRecordEditControl - newSaveMenuItem_Click", Ex);
                dis.ShowDialog();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        private void viewMenuItem_Click(object sender, EventArgs e)
        {
            // DataEditingReadOnly leaves only Undo in the menu; FormData is not touched, so no row
            // edit begins, and Undo later returns to DataBrowsingReadOnly.
            editToolStrip.EditControlMode = ControlModeEnum.DataEditingReadOnly;
            editControlMode = ControlModeEnum.DataEditingReadOnly;
            
            SetMenuProperties();
        }



        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                //----
                // Note:  Call system provided "SaveRecord" method
                //----
                if (SaveRecord() == true)
                {
                    // The mode returns to browsing only when SaveRecord reports success; on false
                    // the control stays in editing so the user can correct the input.
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsing;
                    editControlMode = ControlModeEnum.DataBrowsing;
                    
                    SetMenuProperties();

                    if (EditModeChanged != null)
                    {
                        this.EditModeChanged(this, e);
                    }
                    
                }

                if (AfterSaveRecordEvent != null)
                {
                    AfterSaveRecordEvent(sender, e);
                }
            }
            catch (SqlException Ex)
            {
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.SQLException(Ex);
                dis.ShowDialog();
            }
            catch (Exception Ex)
            {
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.GenericError("Line #:  121", "ElviTec.Core.Standard.EditControl.SingleRecordEditControl - saveMenuItem_Click", Ex);
                dis.ShowDialog();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        private void undoMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // UndoRow runs before the mode test, so if it throws, the mode and menu stay as they
            // were.
            try
            {
                //----
                // Note:  Call system provided "UndoRow" method
                //----
                FormData.UndoRow();

                // Undo picks its target from the current mode: DataEditing, entered via Edit,
                // returns to DataBrowsing; any other mode, such as DataEditingReadOnly from View,
                // returns to DataBrowsingReadOnly, where View is offered again.
                if (editControlMode == ControlModeEnum.DataEditing)
                {
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsing;
                    editControlMode = ControlModeEnum.DataBrowsing;
                }
                else
                {
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsingReadOnly;
                    editControlMode = ControlModeEnum.DataBrowsingReadOnly;
                }

                SetMenuProperties();

                if (EditModeChanged != null)
                {
                    this.EditModeChanged(this, e);
                }
            }
            catch (SqlException Ex)
            {
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.SQLException(Ex);
                dis.ShowDialog();
            }
            catch (Exception Ex)
            {
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.GenericError("Line #:  159", "ElviTec.Core.Standard.EditControl.SingleRecordEditControl - undoMenuItem_Click", Ex);
                dis.ShowDialog();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        private void previewMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // With no subscriber, the click only flashes the wait cursor.
            if (this.PrintReport != null)
            {
                this.PrintReport(this, new EventArgs());
            }

            this.Cursor = Cursors.Default;
        }



        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            HelpSystemClass hlpSys = new HelpSystemClass();

            // HelpTopic selects the page; SetMenuProperties never hides or disables this item, so
            // Help is offered in every mode.
            hlpSys.ShowHelp(this, HelpTopic);
        }

        
        #endregion


        #region           Class - Methods - Private

        /// <summary>
        /// Set context menu item properties by passing the
        /// Edit Mode to various methods
        /// </summary>
        private void SetMenuProperties()
        {
            // Modes outside these four, such as NotSet, match no case and leave the menu items as
            // they were.
            switch (editControlMode)
            {
                case ControlModeEnum.DataBrowsing:
                    SetMenu_BrowseMode();
                    break;
                case ControlModeEnum.DataBrowsingReadOnly:
                    SetMenu_BrowseReadOnlyMode();
                    break;
                case ControlModeEnum.DataEditing:
                    SetMenu_EditMode();
                    break;
                case ControlModeEnum.DataEditingReadOnly:
                    SetMenu_EditReadOnlyMode();
                    break;
            }
        }



        /// <summary>
        /// Set context menu item properties prior you beginning editing.
        /// </summary>
        private void SetMenu_BrowseMode()
        {
            // Browse mode: only Edit and Preview are shown.
            editMenuItem.Enabled = true;
            editMenuItem.Visible = true;
            viewMenuItem.Enabled = false;
            viewMenuItem.Visible = false;
            saveMenuItem.Enabled = false;
            saveMenuItem.Visible = false;
            undoMenuItem.Enabled = false;
            undoMenuItem.Visible = false;
            previewMenuItem.Enabled = true;
            previewMenuItem.Visible = true;
        }



        /// <summary>
        /// Set context menu item properties prior you beginning editing.  Read-Only
        /// </summary>
        private void SetMenu_BrowseReadOnlyMode()
        {
            // Read-only browse: View replaces Edit, so the record can only be opened into
            // DataEditingReadOnly.
            editMenuItem.Enabled = false;
            editMenuItem.Visible = false;
            viewMenuItem.Enabled = true;
            viewMenuItem.Visible = true;
            saveMenuItem.Enabled = false;
            saveMenuItem.Visible = false;
            undoMenuItem.Enabled = false;
            undoMenuItem.Visible = false;
            previewMenuItem.Enabled = true;
            previewMenuItem.Visible = true;
            
        }



        /// <summary>
        /// Set context menu item properties while you are editing
        /// </summary>
        private void SetMenu_EditMode()
        {
            // Editing: only Save and Undo are shown.
            editMenuItem.Enabled = false;
            editMenuItem.Visible = false;
            viewMenuItem.Enabled = false;
            viewMenuItem.Visible = false;
            saveMenuItem.Enabled = true;
            saveMenuItem.Visible = true;
            undoMenuItem.Enabled = true;
            undoMenuItem.Visible = true;
            previewMenuItem.Enabled = false;
            previewMenuItem.Visible = false;
        }

        /// <summary>
        /// Set context menu item properties while you are editing
        /// </summary>
        private void SetMenu_EditReadOnlyMode()
        {
            // Read-only editing: only Undo is shown, and it leads back to DataBrowsingReadOnly.
            editMenuItem.Enabled = false;
            editMenuItem.Visible = false;
            viewMenuItem.Enabled = false;
            viewMenuItem.Visible = false;
            saveMenuItem.Enabled = false;
            saveMenuItem.Visible = false;
            undoMenuItem.Enabled = true;
            undoMenuItem.Visible = true;
            previewMenuItem.Enabled = false;
            previewMenuItem.Visible = false;
        }


        /// <summary>
        /// Save Record
        /// </summary>
        private bool SaveRecord()
        {
            // This finally resets the cursor to Default before saveMenuItem_Click's own finally
            // runs, so the cursor is already normal while the caller updates the mode and raises
            // events.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The && short-circuits: if Validate fails, ValidateChildren does not run, nothing
                // reaches FormData or the database, and the method returns false.
                if (this.Validate() == true && this.ValidateChildren() == true)
                {
                    //----
                    // Note:  The following should be a in a try-catch block in our app
                    //        This will capture validation and database errors and allow
                    //        the database to do a roll-back if a child record fails for
                    //        some reason.
                    //----
                    SQLResult savedRecord = FormData.CreateSQLTransaction();

                    // UpdateTable and ResetBindings run whatever CreateSQLTransaction returned;
                    // only the commit depends on Success.
                    FormData.UpdateTable();
                    FormData.ResetBindings();

                    if (savedRecord == SQLResult.Success)
                    {
                        FormData.CommitSQLTransaction();
                    }

                    // True means validation passed and nothing threw, and that is what moves the
                    // caller back to browsing.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SqlException Ex)
            {
                // Rollback runs before the dialog for SQL and other exceptions alike; returning
                // false then keeps the caller in its current mode.
                FormData.RollBackSQLTransaction();
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.SQLException(Ex);
                dis.ShowDialog();
                return false;
            }
            catch (Exception Ex)
            {
                FormData.RollBackSQLTransaction();
                ErrorMessageForm dis = new ErrorMessageForm();
                dis.GenericError("Line #:  275", "ElviTec.Core.Standard.EditControl.SingleRecordEditControl - Save Record", Ex);
                dis.ShowDialog();
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        private void SingleRecordEditControl_InitializeControls(object sender, EventArgs e)
        {
            // Same mapping as the Load handler; unlike Load, it raises EditModeChanged and does
            // not touch editControlMode or the menu.
            if (FormData != null)
            {
                if (FormData.FormControlMode == ControlModeEnum.DataBrowsing)
                {
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsing;
                }
                else
                {
                    editToolStrip.EditControlMode = ControlModeEnum.DataBrowsingReadOnly;
                }

                if (EditModeChanged != null)
                {
                    this.EditModeChanged(this, e);
                }
            }
        }
        #endregion


        #region           Class - Properties - Protected

        protected bool EnableControls
        {
            get
            {
                // Only DataEditing yields true; DataEditingReadOnly, both browse modes and NotSet
                // all give false, so editors gated on this stay locked after View.
                bool returnValue = false;
                switch (editControlMode)
                {
                    case ControlModeEnum.DataEditing:
                        returnValue = true;
                        break;
                }
                return returnValue;
            }
        }
        #endregion


        #region           Button Bar Events Methods - Private

        private void editToolStrip_HelpButtonClicked(object sender, EventArgs e)
        {
            // PerformClick raises Click only while the item is enabled and available, so the menu
            // state set by SetMenuProperties also gates these toolstrip buttons; Help is never
            // hidden, so it always passes.
            helpMenuItem.PerformClick();
        }



        private void editToolStrip_UndoButtonClicked(object sender, EventArgs e)
        {
            undoMenuItem.PerformClick();
        }



        private void editToolStrip_SaveButtonClicked(object sender, EventArgs e)
        {
            saveMenuItem.PerformClick();
        }


        
        private void editToolStrip_ViewButtonClicked(object sender, EventArgs e)
        {
            viewMenuItem.PerformClick();
        }



        private void editToolStrip_EditButtonClicked(object sender, EventArgs e)
        {
            editMenuItem.PerformClick();
        }



        private void editToolStrip_PreviewButtonClicked(object sender, EventArgs e)
        {
            previewMenuItem.PerformClick();
        }

        #endregion


        #region           Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit Dispose call (disposing true);
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStrip = new SingleRecordToolStripControl();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMenuItem,
            this.viewMenuItem,
            this.saveMenuItem,
            this.undoMenuItem,
            this.previewMenuItem,
            this.helpMenuItem});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(160, 158);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.editMenuItem.Size = new System.Drawing.Size(159, 22);
            this.editMenuItem.Text = "Edit";
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Name = "viewMenuItem";
            this.viewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.viewMenuItem.Size = new System.Drawing.Size(159, 22);
            this.viewMenuItem.Text = "View";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveMenuItem.Text = "Save";
            // 
            // undoMenuItem
            // 
            this.undoMenuItem.Name = "undoMenuItem";
            this.undoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.undoMenuItem.Size = new System.Drawing.Size(159, 22);
            this.undoMenuItem.Text = "Undo";
            // 
            // previewMenuItem
            // 
            this.previewMenuItem.Name = "previewMenuItem";
            this.previewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.previewMenuItem.Size = new System.Drawing.Size(159, 22);
            this.previewMenuItem.Text = "Preview ";
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpMenuItem.Size = new System.Drawing.Size(159, 22);
            this.helpMenuItem.Text = "Help";
            // 
            // editToolStrip
            // 
            this.editToolStrip.EditControlMode = ElviTec.Core.Shared.Constants.ControlModeEnum.NotSet;
            this.editToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip.Location = new System.Drawing.Point(0, 0);
            this.editToolStrip.Name = "editToolStrip";
            this.editToolStrip.Size = new System.Drawing.Size(856, 42);
            this.editToolStrip.TabIndex = 0;
            this.editToolStrip.Text = "singleRecordToolStripControl1";
            // 
            // SingleRecordEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.editToolStrip);
            this.Name = "SingleRecordEditControl";
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        #region           Class - Fields - Private

        /// <summary>
        /// Container passed to the ContextMenuStrip constructor in InitializeComponent, so
        /// disposing it also releases the context menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The control's own mode: SetMenuProperties and EnableControls read it, while the
        /// toolstrip keeps a parallel copy that the handlers set alongside it.
        /// </summary>
        private ControlModeEnum editControlMode;
        /// <summary>
        /// Assigned to both this control and the toolstrip, so right-clicking either one opens the
        /// same menu.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private SingleRecordToolStripControl editToolStrip;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem previewMenuItem;
        #endregion
    }
}
