/*
 * Provides a browse control whose toolbar, right-click menu and grid double-click all lead to one
 * set of handlers for new, edit, view, delete, preview, PDF, help and two special actions. Each
 * handler either works on the current row through FormData or raises an event for the host form or
 * a subclass. Visibility flags, captions, mode and record count are written through this control,
 * which copies each value to both the tool strip and the context menu so the two surfaces stay in
 * step. Deletion runs an ordered chain of hooks around FormData's SQL transaction, and failures
 * are shown in an ErrorMessageForm dialog instead of being rethrown.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System;
using System.ComponentModel;
using ElviTec.Core.Standard.BrowseControl;

using ElviTec.Core.HelpSystem;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;
namespace ElviTec.Core.Standard.BrowseControl
{
    public class IntermediateBrowseControl: BaseBrowse
    {
        /// <summary>
        /// Raised after a row is created, opened for edit or opened for view, so the host can
        /// switch to its edit screen.
        /// </summary>
        public event EventHandler SetEditModeEvent;
        public event EventHandler PreviewReportEvent;
        /// <summary>
        /// When anything subscribes, it replaces the whole standard delete: no confirmation, no
        /// CanDeleteRecord check and no transaction from this control.
        /// </summary>
        public event EventHandler SpecialDeleteCommand;

        public event EventHandler ViewPDFEvent;

        protected BrowseContextMenuControl browseContextMenu;
        protected BrowseToolStrip browseToolStripControl;
        

        public event EventHandler SpecialButtonOneClickEvent;
        public event EventHandler SpecialButtonTwoClickEvent;
        /// <summary>
        /// Raised inside the delete transaction, before FormData.DeleteRow, for dependent-record
        /// work that must be undone with the delete.
        /// </summary>
        public event EventHandler BeforeDeleteProcesses;
        /// <summary>
        /// Lets a subscriber decide on a delete by setting Cancel; while subscribed, the standard
        /// OK/Cancel confirmation box is not shown.
        /// </summary>
        public event CancelEventHandler CanDeleteRecord;
        /// <summary>
        /// Protected, so only subclasses can subscribe; raised after DeleteRow but before the
        /// commit, so its work shares the delete's transaction.
        /// </summary>
        protected event EventHandler AfterDeleteRecordEvent;
        /// <summary>
        /// Raised before either delete path runs, once the unknown-code check has passed.
        /// </summary>
        protected event EventHandler StorePrimaryKeys;
        
        
        /// <summary>
        /// Starts in search mode, which makes a double-click edit or add instead of only view.
        /// </summary>
        private ControlModeEnum browseControlMode = ControlModeEnum.SearchMode;
        /// <summary>
        /// These flags default to the same values InitializeComponent sets on the tool strip and
        /// menu for delete, new, preview and the special buttons; a flag only reaches the surfaces
        /// when its property setter runs.
        /// </summary>
        private bool hasDeleteButton = true;
        //If it is a lookup browse form then it should never be possible to delete UNKNOWN
        private bool allowEditDeleteUnknownCode = true;
        private bool hasPreviewButton = true;
        private bool hasSpecialButton1 = false;
        private bool hasSpecialButton2 = false;
        private bool hasNewButton = true;
        private bool hasViewPDFButton = false;

        private bool previewIfHasRecordsOnly = false;
        /// <summary>
        /// Write-only; the value is kept only by the two surfaces and never read back here.
        /// </summary>
        public bool ShowSpecialButtonWhenPosted { set { browseContextMenu.ShowSpecialButtonWhenPosted = value; 
                                                        browseToolStripControl.ShowSpecialButtonWhenPosted = value; }
        }
        public string SpecialButtonOneCaption
        {
            get 
            {
                // The caption is read from the context menu alone, since the setter always writes
                // the same text to both surfaces.
                return browseContextMenu.SpecialButtonOneCaption;
            }
            set
            {
                browseToolStripControl.SpecialButtonOneCaption = value;
                browseContextMenu.SpecialButtonOneCaption = value;
            }
        }
        public string SpecialButtonTwoCaption
        {
            get
            {
                return browseContextMenu.SpecialButtonTwoCaption;
            }
            set
            {
                browseToolStripControl.SpecialButtonTwoCaption = value;
                browseContextMenu.SpecialButtonTwoCaption = value;
            }
        }
        private System.ComponentModel.IContainer components = null;

        public IntermediateBrowseControl()
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // With TabStop false the tool strip is skipped by Tab, so keyboard focus moves between
            // the control's other children.
            browseToolStripControl.SendToBack();
            browseToolStripControl.TabIndex = 0;
            browseToolStripControl.TabStop = false;
            // Each menu item and its matching toolbar button share one handler, so any change to
            // an action's behaviour applies to both.
            browseContextMenu.NewMenuItemClickEvent += new EventHandler(browseContextMenu_NewMenuItemClickEvent);
            browseContextMenu.EditMenuItemClickEvent += new EventHandler(browseContextMenu_EditMenuItemClickEvent);
            browseContextMenu.ViewMenuItemClickEvent += new EventHandler(browseContextMenu_ViewMenuItemClickEvent);
            browseContextMenu.DeleteMenuItemClickEvent += new EventHandler(browseContextMenu_DeleteMenuItemClickEvent);
            browseContextMenu.PreviewMenuItemClickEvent += new EventHandler(browseContextMenu_PreviewMenuItemClickEvent);
            browseContextMenu.ViewPDFMenuItemClickEvent += new EventHandler(browseContextMenu_ViewPDFMenuItemClickEvent);
            browseContextMenu.HelpMenuItemClickEvent += new EventHandler(browseContextMenu_HelpMenuItemClickEvent);
            browseContextMenu.SpecialMenuItem1ClickEvent += new EventHandler(browseContextMenu_SpecialMenuItem1ClickEvent);
            browseContextMenu.SpecialMenuItem2ClickEvent += new EventHandler(browseContextMenu_SpecialMenuItem2ClickEvent);

            browseToolStripControl.NewButtonClicked += new EventHandler(browseContextMenu_NewMenuItemClickEvent);
            browseToolStripControl.EditButtonClicked += new EventHandler(browseContextMenu_EditMenuItemClickEvent);
            browseToolStripControl.ViewButtonClicked += new EventHandler(browseContextMenu_ViewMenuItemClickEvent);
            browseToolStripControl.DeleteButtonClicked += new EventHandler(browseContextMenu_DeleteMenuItemClickEvent);
            browseToolStripControl.PreviewButtonClicked += new EventHandler(browseContextMenu_PreviewMenuItemClickEvent);
            browseToolStripControl.ViewPDFButtonClicked += new EventHandler(browseContextMenu_ViewPDFMenuItemClickEvent);
            browseToolStripControl.HelpButtonClicked += new EventHandler(browseContextMenu_HelpMenuItemClickEvent);
            browseToolStripControl.SpecialButton1Clicked += new EventHandler(browseContextMenu_SpecialMenuItem1ClickEvent);
            browseToolStripControl.SpecialButton2Clicked += new EventHandler(browseContextMenu_SpecialMenuItem2ClickEvent);

            // Double-clicking a cell uses the same handlers as the menu, so it obeys the same
            // guards, such as hasNewButton.
            DataGridControl.CellDoubleClick += new DataGridViewCellEventHandler(DataGridControl_CellDoubleClick);
            RecordCountChanged += new RecordCountChangedEventHandler(IntermediateBrowseControl_RecordCountChanged);

        }//InterBrowse() New()

        private void DataGridControl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // In search mode a double-click edits the selected row, or adds a new one when no row
            // is selected; in any other mode it only views, and does nothing when no row is
            // selected.
            if (BrowseControlMode == ControlModeEnum.SearchMode)
            {
                if (DataGridControl.SelectedRows.Count > 0)
                    browseContextMenu_EditMenuItemClickEvent(sender, e);
                else
                    browseContextMenu_NewMenuItemClickEvent(sender, e);
            }
            else if (DataGridControl.SelectedRows.Count > 0)
                browseContextMenu_ViewMenuItemClickEvent(sender, new System.EventArgs());
        }

        /// <summary>
        /// The new count is pushed to both surfaces and each is then told to recompute its enabled
        /// items, since the count alone does not refresh them.
        /// </summary>
        private void IntermediateBrowseControl_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
        {
            browseToolStripControl.RecordCount = e.RecordCount;
            browseToolStripControl.SetToolBarProperties();
            browseContextMenu.RecordCount = e.RecordCount;
            browseContextMenu.SetMenuProperties();
        }

        /// <summary>
        /// The getter returns the local field; the setter also copies the mode to both surfaces so
        /// their items can follow it.
        /// </summary>
        public ControlModeEnum BrowseControlMode
        {
            get { return browseControlMode; }
            set 
            { 
                browseControlMode = value;
                browseContextMenu.BrowseControlMode = value;
                browseToolStripControl.BrowseControlMode = value; 
            }
        }//BrowseControlMode() Set

        /// <summary>
        /// Only consulted by the delete handler: when false, a row whose code is "UNKNOWN" is
        /// refused before any delete hook runs.
        /// </summary>
        protected bool AllowEditDeleteUnknownCode
        {
            get { return allowEditDeleteUnknownCode; }
            set { allowEditDeleteUnknownCode = value; }
        }//AllowEditDeleteUnknownCode() Set

        /// <summary>
        /// Each Has... setter stores the flag and mirrors it to the menu item and the toolbar
        /// button; the handlers read the stored field, so a hidden action also ignores
        /// double-clicks or calls through the other surface.
        /// </summary>
        public bool HasDeleteButton
        {
            get { return hasDeleteButton; }
            set
            {
                hasDeleteButton = value;
                browseContextMenu.HasDeleteMenuItem = value;
                browseToolStripControl.HasDeleteButton = value;
            }
        }//HasDeleteButton() Set

        public bool HasPreviewButton
        {
            get { return hasPreviewButton; }
            set
            {
                hasPreviewButton = value;
                browseToolStripControl.HasPreviewButton = value;
                browseContextMenu.HasPreviewMenuItem = value;
            }
        }//HasPreviewButton() Set

        public bool HasSpecialButton1
        {
            get { return hasSpecialButton1; }
            set
            {
                hasSpecialButton1 = value;
                browseContextMenu.HasSpecialMenuItem1 = value;
                browseToolStripControl.HasSpecialButton1 = value;
            }
        }//HasSpecialButton1() Set

        public bool HasSpecialButton2
        {
            get { return hasSpecialButton2; }
            set
            {
                hasSpecialButton2 = value;
                browseContextMenu.HasSpecialMenuItem2 = value;
                browseToolStripControl.HasSpecialButton2 = value;
            }
        }//HasSpecialButton2() Setter

        public bool HasNewButton
        {
            get { return hasNewButton; }
            set
            {
                hasNewButton = value;
                browseContextMenu.HasNewMenuItem = value;
                browseToolStripControl.HasNewButton = value;
            }
        }//HasNewButton() Set

        public bool HasViewPDFButton
        {
            get { return hasViewPDFButton; }
            set
            {
                hasViewPDFButton = value;
                browseContextMenu.HasViewPDFMenuItem = value;
                browseToolStripControl.HasViewPDFButton = value;
            }
        }//HasViewPDFButton() Set

        /// <summary>
        /// Mirrored to both surfaces, which decide with RecordCount whether preview is offered when
        /// the grid is empty.
        /// </summary>
        public bool PreviewIfHasRecordsOnly
        {
            get { return previewIfHasRecordsOnly; }
            set 
            { 
                previewIfHasRecordsOnly = value;
                browseContextMenu.PreviewIfHasRecordsOnly = value;
                browseToolStripControl.PreviewIfHasRecordsOnly = value;
            }
        }//PreviewIfHasRecordsOnly() Set

        /// <summary>
        /// Compares the current row's primary code with "UNKNOWN" exactly, so "unknown" in lower
        /// case does not match; on a match it shows the cannot-delete error box before returning
        /// true.
        /// </summary>
        protected bool IsUnknownCode()
        {
            if (FormData.PrimaryCodeField == "UNKNOWN")
            {
                MessageBox.Show(MessageText.CanNotDeleteUnknownCode, MessageText.ErrorCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return true;
            }
            else
                return false;
        }//IsUnknownCode()

        private void browseContextMenu_NewMenuItemClickEvent(object sender, EventArgs e)
        {
            // Skipped entirely when new is turned off, so a double-click on an empty grid then
            // does nothing.
            if (hasNewButton)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    // A fresh row is never the unknown record, so the flag is cleared before
                    // CreateNewRow.
                    FormData.IsUnknownCode = false;
                    FormData.CreateNewRow();
                    SetEditModeEvent(this, new EventArgs());
                }
                catch (SqlException err)
                {
                    ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                    ErrMsgFrm.SQLException(err);
                    ErrMsgFrm.ShowDialog();
                }
                catch (Exception err)
                {
                    ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                    // SQL errors go to the dedicated SqlException display above; every other
                    // exception is shown with this handler's location text.
                    ErrMsgFrm.GenericError("Line #:  329", "ElviTec.Core.Standard.BrowseControl.InterBrowse - NewMenuItem_Click", err);
                    ErrMsgFrm.ShowDialog();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }//if(hasNewButton)
        }//NewMenuItem_Click()

        private void browseContextMenu_EditMenuItemClickEvent(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // IsUnknownCode shows its error box whenever the code matches, so opening the
                // "UNKNOWN" row for edit also shows that message before the row opens with the
                // flag set.
                FormData.IsUnknownCode = IsUnknownCode();
                FormData.EditRow();
                SetEditModeEvent(this, new System.EventArgs());
            }
            catch (SqlException err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.SQLException(err);
                ErrMsgFrm.ShowDialog();
            }
            catch (Exception err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.GenericError("Line #:  366", "ElviTec.Core.Standard.BrowseControl.InterBrowse - editMenuItem_Click", err);
                ErrMsgFrm.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }//EditMenuItem_Click()

        private void browseContextMenu_ViewMenuItemClickEvent(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Viewing does not touch FormData.IsUnknownCode, so it keeps whatever the last new
                // or edit left in it.
                FormData.ViewRow();
                SetEditModeEvent(this, new EventArgs());
            }
            catch (SqlException err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.SQLException(err);
                ErrMsgFrm.ShowDialog();
            }
            catch (Exception err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.GenericError("Line #:  416", "ElviTec.Core.Standard.BrowseControl.InterBrowse - viewMenuItem_Click", err);
                ErrMsgFrm.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }//ViewMenuItem_Click()

        /// <summary>
        /// Order of work: unknown-code check, StorePrimaryKeys, then either SpecialDeleteCommand or
        /// the confirm/transaction path. Example: with no special command and no CanDeleteRecord
        /// subscriber, the user sees OK/Cancel; OK opens a transaction, runs BeforeDeleteProcesses,
        /// DeleteRow, AfterDeleteRecordEvent and commits.
        /// </summary>
        private void browseContextMenu_DeleteMenuItemClickEvent(object sender, EventArgs e)
        {
            if (hasDeleteButton)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    bool processDelete = true;
                    // The unknown check only runs when unknown-code deletes are turned off;
                    // otherwise an "UNKNOWN" row goes through like any other.
                    if (!AllowEditDeleteUnknownCode)
                    {
                        if (IsUnknownCode())
                            processDelete = false;
                    }
                    if (processDelete)
                    {
                        //Store "tagged" primaryKey:
                        int iTaggedKeyVal = FormData.PrimaryKey;
                        if (StorePrimaryKeys != null)
                            StorePrimaryKeys(this, new EventArgs());
                        if (SpecialDeleteCommand != null)
                        {
                            this.SpecialDeleteCommand(this, new EventArgs());
                        }//if(specialDeleteCommand !== null)
                        else
                        {
                            bool doDelete = false;
                            // A subscribed CanDeleteRecord fully replaces the confirmation box:
                            // leaving Cancel false deletes without asking the user.
                            if (CanDeleteRecord != null)
                            {
                                CancelEventArgs cEARd = new CancelEventArgs();
                                CanDeleteRecord(this, cEARd);
                                if (!cEARd.Cancel)
                                    doDelete = true;
                            }//if(canDeleteRecord != null)
                            else
                            {
                                if (MessageBox.Show(MessageText.DeleteMessage, MessageText.MessageTitle,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                                    doDelete = true;
                            }//else if(canDeleteRecord !== null)

                            if (doDelete)
                            {
                                // The transaction opens before the dependency hook so that hook,
                                // the delete and the after-delete hook all commit together or not
                                // at all.
                                FormData.CreateSQLTransaction();
                                //do dependency-specific processing
                                if (BeforeDeleteProcesses != null)
                                    BeforeDeleteProcesses(this, new EventArgs());
                                FormData.DeleteRow();
                                //do after-delete processing (standard for deletes)
                                if (AfterDeleteRecordEvent != null)
                                    AfterDeleteRecordEvent(this, new EventArgs());
                                FormData.CommitSQLTransaction();
                            }//if(doDelete)
                        }//else if(specialdeleteCommand)
                    }//if(processDelete)
                }
                catch (SqlException err)
                {
                    // Any exception from the hooks, DeleteRow or the commit lands here, and the
                    // rollback undoes the work done so far inside the transaction.
                    FormData.RollBackSQLTransaction();
                    ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                    ErrMsgFrm.SQLException(err);
                    ErrMsgFrm.ShowDialog();
                }
                catch (Exception err)
                {
                    FormData.RollBackSQLTransaction();
                    ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                    ErrMsgFrm.GenericError("Line #:  449", "ElviTec.Core.Standard.BrowseControl.InterBrowse - deleteMenuItem_Click", err);
                    ErrMsgFrm.ShowDialog();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }//try-finally
                // Runs after the finally block whether or not the delete succeeded, returning
                // keyboard focus to the grid.
                this.DataGridControl.Focus();
            }//if(canDelete)
        }//DeleteMenuItem_Click()

        private void browseContextMenu_PreviewMenuItemClickEvent(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Preview only raises the event; the host does the report work, and with no
                // subscriber the click just flickers the wait cursor.
                if (PreviewReportEvent != null)
                    this.PreviewReportEvent(this, e);
            }
            catch (Exception err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.GenericError("Line #:  537", "ElviTec.Core.Standard.BrowseControl.InterBrowse - previewMenuItem_Click", err);
                ErrMsgFrm.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void browseContextMenu_ViewPDFMenuItemClickEvent(object sender, EventArgs e)
        {
            // Unlike the other actions, the original sender is passed on rather than this control,
            // and there is no wait cursor or error dialog here.
            ViewPDFEvent(sender, e);
        }//ViewPDFMenuItem_Click()

        private void browseContextMenu_HelpMenuItemClickEvent(object sender, EventArgs e)
        {
            // A new help object is made on each click and shown for this control's HelpTopic.
            HelpSystem.HelpSystemClass help = new HelpSystem.HelpSystemClass();
            help.ShowHelp(this, HelpTopic); 
        }//HelpMenuItem_Click()

        private void browseContextMenu_SpecialMenuItem1ClickEvent(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Exceptions from the subscriber are shown in the generic error dialog, so a
                // failing special action never reaches the caller.
                if (SpecialButtonOneClickEvent != null)
                    this.SpecialButtonOneClickEvent(this, e);
            }
            catch (Exception err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.GenericError("Line #:  568", "ElviTec.Core.Standard.BrowseControl.InterBrowse - SpecialMenuItem1ClickEvent", err);
                ErrMsgFrm.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }//SpecialMenuItem1MenuItem_Click()

        /// <summary>
        /// Same pattern as special action one: wait cursor, raise the event if subscribed, show any
        /// error, restore the cursor.
        /// </summary>
        private void browseContextMenu_SpecialMenuItem2ClickEvent(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (this.SpecialButtonTwoClickEvent != null)
                    this.SpecialButtonTwoClickEvent(this, e);
            }
            catch (Exception err)
            {
                ErrorMessageForm ErrMsgFrm = new ErrorMessageForm();
                ErrMsgFrm.GenericError("Line #:  593", "ElviTec.Core.Standard.BrowseControl.InterBrowse - SpecialMenuItem2ClickEvent", err);
                ErrMsgFrm.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }//SpecialMenuItem2MenuItem_Click()

        /// <summary>
        /// Disposes the components container when disposing from code, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }//if disposing
            base.Dispose(disposing);
        }

        #region initialization
        /// <summary>
        /// Creates the tool strip and context menu, sets their starting flags, captions and zero
        /// record count, attaches the menu as this control's right-click menu and adds the tool
        /// strip to the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.browseToolStripControl = new BrowseToolStrip();
            this.browseContextMenu = new BrowseContextMenuControl();
            this.SuspendLayout();
            // 
            // browseToolStripControl
            // 
            this.browseToolStripControl.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.browseToolStripControl.HasDeleteButton = true;
            this.browseToolStripControl.HasNewButton = true;
            this.browseToolStripControl.HasPreviewButton = true;
            this.browseToolStripControl.HasSpecialButton1 = false;
            this.browseToolStripControl.HasSpecialButton2 = false;
            this.browseToolStripControl.Location = new System.Drawing.Point(0, 0);
            this.browseToolStripControl.Name = "browseToolStripControl";
            this.browseToolStripControl.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.browseToolStripControl.RecordCount = 0;
            this.browseToolStripControl.ShowSpecialButtonWhenPosted = false;
            this.browseToolStripControl.Size = new System.Drawing.Size(780, 56);
            this.browseToolStripControl.SpecialButtonOneCaption = "Special Button1";
            this.browseToolStripControl.SpecialButtonTwoCaption = "Special Button 2";
            this.browseToolStripControl.TabIndex = 0;
            this.browseToolStripControl.Text = "browseToolStripControl";
            // 
            // browseContextMenu
            // 
            this.browseContextMenu.HasDeleteMenuItem = true;
            this.browseContextMenu.HasNewMenuItem = true;
            this.browseContextMenu.HasPreviewMenuItem = true;
            this.browseContextMenu.HasSpecialMenuItem1 = false;
            this.browseContextMenu.HasSpecialMenuItem2 = false;
            this.browseContextMenu.Name = "browseContextMenu";
            this.browseContextMenu.PreviewIfHasRecordsOnly = false;
            this.browseContextMenu.RecordCount = 0;
            this.browseContextMenu.ShowSpecialButtonWhenPosted = false;
            this.browseContextMenu.Size = new System.Drawing.Size(218, 114);
            this.browseContextMenu.SpecialButtonOneCaption = "toolStripSpecialMenuItem1";
            this.browseContextMenu.SpecialButtonTwoCaption = "toolStripSpecialMenuItem2";
            // 
            // IntermediateBrowseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.browseContextMenu;
            this.Controls.Add(this.browseToolStripControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "IntermediateBrowseControl";
            this.Size = new System.Drawing.Size(780, 395);
            this.Controls.SetChildIndex(this.browseToolStripControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }//InterBrowse class        
}
