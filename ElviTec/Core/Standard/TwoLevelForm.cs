/*
 * Hosts a parent/child data form built from four fill-docked views stacked in one window: a browse
 * view and an edit view for the parent rows held in FormData, and a browse view and an edit view
 * for the child rows held in FormDataLevelTwo. The handlers switch between views by toggling
 * Visible, Enabled and z-order. They keep the level toolbar buttons and their matching context
 * menu items enabled in step with the view being shown. Entering level two refills
 * FormDataLevelTwo, using the parent's primary key as its foreign key. Derived forms assign the
 * four views through the protected properties, call InitializeForm and then call SetFormControls.
 * Read-only changes and record-count changes push matching control modes to both data providers
 * and to all four views.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.EventArguments;
using Constants = ElviTec.Core.Shared.Constants;

#endregion

namespace ElviTec.Core.Standard
    {
    /// <summary>
    ///     Summary description for TwoLevelForm.
    /// </summary>
    public class TwoLevelForm : StandardDataForm
        {
        /// <summary>
        ///     UpdateParentRecord event
        /// </summary>
        protected event EventHandler UpdateParentRecord;

        #region Data Members
        /// <summary>
        /// Child-level data provider. InitializeForm hands it to both level-two views, and several
        /// handlers set its FormControlMode, so it needs a value before InitializeForm runs; this
        /// class itself never assigns it.
        /// </summary>
        public FormDataProvider FormDataLevelTwo;

        /// <summary>
        /// Parent-level views, both fed from FormData. Derived forms assign them through the
        /// protected properties further down.
        /// </summary>
        private EditControl.StandardEditControl oneLevelEdit;
        private BrowseControl.StandardBrowseControl oneLevelBrowse;

        /// <summary>
        /// Child-level views, both fed from FormDataLevelTwo. They receive FormData as
        /// ParentFormData when the level-two button successfully opens the child list.
        /// </summary>
        private EditControl.SecondLevelEditControl twoLevelEdit;
        private BrowseControl.SecondLevelBrowseControl twoLevelBrowse;

        /// <summary>
        /// Level switch controls. Each button has a context menu twin wired to the same click
        /// handler, and the code always enables or disables a button and its twin together.
        /// </summary>
        private ToolStrip toolStripLevelButtons;
        private ToolStripButton toolStripLevelOneButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripLevelTwoButton;
        private ContextMenuStrip contextLevelMenu;
        private ToolStripMenuItem toolStripMenuLevelOne;
        private ToolStripMenuItem toolStripMenuLevelTwo;

        /// <summary>
        /// Container created in InitializeComponent. The context menu is registered in it, so
        /// Dispose releases the menu through this container.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TwoLevelForm()
            {
            // Creates only the toolbar and the context menu; the four data views come from derived
            // forms later.
            InitializeComponent();

            // Set the minimum form size
            MinimumSize = new Size(700, 500);

            // Add form events
            FormClosed += TwoLevelForm_FormClosed;

            // Button settings
            toolStripLevelTwoButton.Enabled = false;
            // Both level buttons and both menu items start disabled. FormData_RecordCountChanged
            // or a view switch later enables the one that fits the visible view.
            toolStripLevelOneButton.Enabled = false;
            toolStripMenuLevelOne.Enabled = false;
            toolStripMenuLevelTwo.Enabled = false;
            // The menu stays assigned as the form's ContextMenuStrip, and its items carry the F7
            // and F8 shortcut keys.
            contextLevelMenu.Visible = false;
            }
        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes the form
        /// </summary>
        /// <param name="_FormNumber">Form number</param>
        /// <param name="_PririRixConnection">Priririx connection object</param>
        public override void InitializeForm(Constants.FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
            {
            // Call overridden base class method
            base.InitializeForm(_FormNumber, _PririRixConnection);

            // Set form data members
            OneLevelEdit.SetFormData(FormData);
            OneLevelBrowse.SetFormData(FormData);
            // The level-two views get the child provider, so FormDataLevelTwo and all four views
            // must already be assigned when this runs; calling a method on a null view throws.
            TwoLevelEdit.SetFormData(FormDataLevelTwo);
            TwoLevelBrowse.SetFormData(FormDataLevelTwo);

            // Move the buttons to the back and out of the way
            toolStripLevelButtons.SendToBack();

            // Attach button events
            toolStripLevelOneButton.Click += toolStripLevelOneButton_Click;
            // Buttons and context menu items share handlers, so a menu click runs the same
            // save-and-switch logic as a toolbar click.
            toolStripLevelTwoButton.Click += toolStripLevelTwoButton_Click;

            // Attach context menu events
            toolStripMenuLevelOne.Click += toolStripLevelOneButton_Click;
            toolStripMenuLevelTwo.Click += toolStripLevelTwoButton_Click;

            // Attach data events
            FormData.RecordCountChanged += FormData_RecordCountChanged;

            // Attach form events
            ReadOnlyChanged += TwoLevelForm_ReadOnlyChanged;
            }
        #endregion

        #region Event Handlers

        /// <summary>
        ///     Form closed event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void TwoLevelForm_FormClosed(object sender, EventArgs e)
            {
            // Clean up
            oneLevelEdit.Dispose();
            // Disposes each view and clears its reference once the form has closed.
            oneLevelEdit = null;

            oneLevelBrowse.Dispose();
            oneLevelBrowse = null;

            twoLevelEdit.Dispose();
            twoLevelEdit = null;

            twoLevelBrowse.Dispose();
            twoLevelBrowse = null;
            }

        /// <summary>
        /// Form read only changed event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void TwoLevelForm_ReadOnlyChanged(object sender, EventArgs e)
            {
            // Change the form data control modes based on readonly mode flag
            if (IsReadOnly == true)
                {
                // Read-only keeps the parent in View and the child in ViewReference. Otherwise
                // parent rows are browsed and child rows are editable.
                FormData.FormControlMode = Constants.ControlModeEnum.View;
                FormDataLevelTwo.FormControlMode = Constants.ControlModeEnum.ViewReference;
                }
            else
                {
                FormData.FormControlMode = Constants.ControlModeEnum.Browse;
                FormDataLevelTwo.FormControlMode = Constants.ControlModeEnum.Edit;
                }

            // Change the control modes based on the readonly mode flag
            if (IsReadOnly == true)
                {
                // The views receive the same modes as their providers, so the controls and the
                // data stay in the same state.
                OneLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.View;
                OneLevelEdit.EditControlMode = Constants.ControlModeEnum.View;
                TwoLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.ViewReference;
                TwoLevelEdit.EditControlMode = Constants.ControlModeEnum.ViewReference;
                }
            else
                {
                OneLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.Browse;
                OneLevelEdit.EditControlMode = Constants.ControlModeEnum.Browse;
                TwoLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.Edit;
                TwoLevelEdit.EditControlMode = Constants.ControlModeEnum.Edit;
                }
            }

        /// <summary>
        /// Form records count changed event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void FormData_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
            {
            // Set form data control mode the same as parent
            FormDataLevelTwo.FormControlMode = FormData.FormControlMode;

            // If the one level browse is visible
            if (oneLevelBrowse.Visible == true)
                {
                // The visible view decides the buttons. From the parent list, level two opens only
                // when at least one parent row exists. For example, RowCount 0 disables both
                // pairs, while RowCount 3 enables only the level-two pair.
                if (FormData.RowCount > 0)
                    {
                    toolStripLevelTwoButton.Enabled = true;
                    toolStripMenuLevelTwo.Enabled = true;
                    }
                else
                    {
                    toolStripLevelTwoButton.Enabled = false;
                    toolStripMenuLevelTwo.Enabled = false;
                    }

                toolStripLevelOneButton.Enabled = false;
                toolStripMenuLevelOne.Enabled = false;
                }
            else if (oneLevelEdit.Visible == true)
                {
                // The parent edit view is showing, so a parent row is bound and level two may be
                // opened from here.
                toolStripLevelTwoButton.Enabled = true;
                toolStripMenuLevelTwo.Enabled = true;

                toolStripLevelOneButton.Enabled = false;
                toolStripMenuLevelOne.Enabled = false;
                }
            else
                {
                // Neither parent view is visible, so a child view is on screen and only the way
                // back to level one is offered.
                toolStripLevelTwoButton.Enabled = false;
                toolStripMenuLevelTwo.Enabled = false;

                toolStripLevelOneButton.Enabled = true;
                toolStripMenuLevelOne.Enabled = true;
                }

            // Reset control modes
            if (IsReadOnly == true)
                {
                // Control modes after a count change: read-only takes precedence over NoData.
                // NoData maps the parent views to NoData and the child views to BrowseNoData. Any
                // other case gets the default Browse/Edit split.
                OneLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.View;
                OneLevelEdit.EditControlMode = Constants.ControlModeEnum.View;
                TwoLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.ViewReference;
                TwoLevelEdit.EditControlMode = Constants.ControlModeEnum.ViewReference;
                }
            else if (FormData.FormControlMode == Constants.ControlModeEnum.NoData)
                {
                OneLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.NoData;
                TwoLevelEdit.EditControlMode = Constants.ControlModeEnum.BrowseNoData;
                TwoLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.BrowseNoData;
                OneLevelEdit.EditControlMode = Constants.ControlModeEnum.NoData;
                }
            else
                {
                OneLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.Browse;
                OneLevelEdit.EditControlMode = Constants.ControlModeEnum.Browse;
                TwoLevelBrowse.BrowseControlMode = Constants.ControlModeEnum.Edit;
                TwoLevelEdit.EditControlMode = Constants.ControlModeEnum.Edit;
                }
            }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Replaces the toolbar captions, which InitializeComponent leaves as the control names.
        /// </summary>
        protected void SetButtonLabels(string buttonLabelOne, string buttonLabelTwo)
            {
            toolStripLevelOneButton.Text = buttonLabelOne;
            toolStripLevelTwoButton.Text = buttonLabelTwo;
            }

        /// <summary>
        /// Same for the context menu items, which are labelled separately from the buttons.
        /// </summary>
        protected void SetMenuLabels(string menuLabelOne, string menuLabelTwo)
            {
            toolStripMenuLevelOne.Text = menuLabelOne;
            toolStripMenuLevelTwo.Text = menuLabelTwo;
            }

        /// <summary>
        ///     Sets data members and form controls
        /// </summary>
        protected void SetFormControls()
            {
            // Adds the four views to Controls, docked to fill and laid over one another, and wires
            // their mode-switch and parent-update events. Only the parent browse view starts
            // visible, enabled and in front. Each call subscribes the handlers again, so call this
            // once, after the views are assigned.
            try
                {
                // Set the browse control
                OneLevelBrowse.Dock = DockStyle.Fill;
                OneLevelBrowse.FormNumber = FormNumber;
                // Browse-to-edit requests from the parent list arrive in
                // oneLevelBrowse_SetEditModeEvent.
                OneLevelBrowse.SetEditModeEvent += oneLevelBrowse_SetEditModeEvent;

                // Set the visibility and enabled properties
                OneLevelBrowse.Enabled = true;
                OneLevelBrowse.Visible = true;

                // Add it to the control set and bring it to the front
                Controls.Add(OneLevelBrowse);
                OneLevelBrowse.BringToFront();

                // Set the edit control
                OneLevelEdit.Dock = DockStyle.Fill;
                // Edit-to-browse requests from the parent edit view lead back to the parent list.
                OneLevelEdit.SetBrowseModeEvent += oneLevelEdit_SetBrowseModeEvent;

                // Set the visibility and enabled properties
                OneLevelEdit.Visible = false;
                OneLevelEdit.Enabled = false;

                // Add it to the control set and push it toward the back
                Controls.Add(OneLevelEdit);
                OneLevelEdit.SendToBack();

                // Set the browse control
                TwoLevelBrowse.Dock = DockStyle.Fill;
                TwoLevelBrowse.FormNumber = FormNumber;
                TwoLevelBrowse.SetEditModeEvent += twoLevelBrowse_SetEditModeEvent;
                // Both child views can raise UpdateParentRecord, and the form relays each one
                // through its own protected event.
                TwoLevelBrowse.UpdateParentRecord += TwoLevelBrowse_UpdateParentRecord;

                // Set the visibility and enabled properties
                TwoLevelBrowse.Visible = false;
                // The child views stay hidden and disabled until level two is entered.
                TwoLevelBrowse.Enabled = false;

                // Add it to the control set and push it toward the back
                Controls.Add(TwoLevelBrowse);
                TwoLevelBrowse.SendToBack();

                // Set the edit control
                TwoLevelEdit.Dock = DockStyle.Fill;
                TwoLevelEdit.SetBrowseModeEvent += twoLevelEdit_SetBrowseModeEvent;
                TwoLevelEdit.UpdateParentRecord += twoLevelEdit_UpdateParentRecord;

                // Set the visibility and enabled properties
                TwoLevelEdit.Visible = false;
                TwoLevelEdit.Enabled = false;

                // Add it to the control set and push it toward the back
                Controls.Add(TwoLevelEdit);
                TwoLevelEdit.SendToBack();

                // Set focus
                OneLevelBrowse.Focus();
                }
            catch (Exception error)
                {
                // Any failure while wiring shows a modal error dialog and then returns. Views
                // added before the failure stay in Controls.
                var basicError = new ErrorMessageForm();
                basicError.GenericError(
                    "Line #:  137",
                    "ElviTec.Core.Standard.TwoLevelForm - SetEditControl",
                    error);
                basicError.ShowDialog();
                }
            }
        #endregion

        #region Parent Record Update

        /// <summary>
        /// Update parent record event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void TwoLevelBrowse_UpdateParentRecord(object sender, EventArgs e)
            {
            // Relays the child browse view's request with this form as sender and with the
            // original arguments. With no subscriber, nothing happens.
            if (UpdateParentRecord != null)
                {
                UpdateParentRecord(this, e);
                }
            }

        /// <summary>
        /// Two-level edit update parent record event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void twoLevelEdit_UpdateParentRecord(object sender, EventArgs e)
            {
            // Same relay for the child edit view, so subscribers see one event regardless of which
            // child view raised it.
            if (UpdateParentRecord != null)
                {
                UpdateParentRecord(this, e);
                }
            }
        #endregion

        #region Basic Controls
        /// <summary>
        ///     OneLevelBrowse_SetEditMode event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void oneLevelBrowse_SetEditModeEvent(object sender, EventArgs e)
            {
            // Binds the selected parent row first. Then it shows the edit view and calls
            // OnEditControlDisplayed only once that view is visible and in front.
            try
                {
                // Bind current row
                FormData.BindCurrentRow();

                // Set visibilty and enabled properties
                OneLevelEdit.Enabled = true;
                OneLevelEdit.Visible = true;
                OneLevelEdit.BringToFront();

                // Execute edit control display event
                OneLevelEdit.OnEditControlDisplayed();

                // The list is hidden only after the edit view has been brought over it.
                OneLevelBrowse.SendToBack();
                OneLevelBrowse.Enabled = false;
                OneLevelBrowse.Visible = false;

                // Set focus
                OneLevelEdit.Focus();

                // Buttons & menus
                toolStripLevelTwoButton.Enabled = true;
                toolStripMenuLevelTwo.Enabled = true;

                // From the parent edit view, the only move offered is down to level two.
                toolStripLevelOneButton.Enabled = false;
                toolStripMenuLevelOne.Enabled = false;
                }
            catch (Exception error)
                {
                // A failure part way through shows the error dialog and leaves in place whichever
                // visibility changes already ran.
                var basicError = new ErrorMessageForm();
                basicError.GenericError(
                    "Line #:  235",
                    "ElviTec.Core.Standard.TwoLevelForm - SetEditModeEvent",
                    error);
                basicError.ShowDialog();
                }
            }

        /// <summary>
        ///     TwoLevelBrowse_SetEditMode event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void twoLevelBrowse_SetEditModeEvent(object sender, EventArgs e)
            {
            // Child counterpart: binds the selected row in FormDataLevelTwo, then swaps the child
            // list for the child edit view.
            try
                {
                // Bind current row
                FormDataLevelTwo.BindCurrentRow();

                // Set visibilty and enabled properties
                TwoLevelEdit.Enabled = true;
                TwoLevelEdit.Visible = true;
                TwoLevelEdit.BringToFront();

                // Execute edit control display event
                TwoLevelEdit.OnEditControlDisplayed();

                TwoLevelBrowse.SendToBack();
                TwoLevelBrowse.Enabled = false;
                TwoLevelBrowse.Visible = false;

                // Set focus
                TwoLevelEdit.Focus();

                // Buttons & menus
                toolStripLevelTwoButton.Enabled = false;
                toolStripMenuLevelTwo.Enabled = false;

                // Inside level two, the way out is the level-one button.
                toolStripLevelOneButton.Enabled = true;
                toolStripMenuLevelOne.Enabled = true;
                }
            catch (Exception error)
                {
                var basicError = new ErrorMessageForm();
                basicError.GenericError(
                    "Line #:  279",
                    "ElviTec.Core.Standard.TwoLevelForm - SetEditModeEvent",
                    error);
                basicError.ShowDialog();
                }
            }

        /// <summary>
        ///     OneLevelEdit_SetBrowseMode event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void oneLevelEdit_SetBrowseModeEvent(object sender, EventArgs e)
            {
            try
                {
                // Before leaving for the parent list, an open child edit view in Edit mode is
                // saved. If SaveRecord returns false, the method returns and every view, button
                // and menu item stays as it was.
                if ((TwoLevelEdit.Visible == true) &&
                    (TwoLevelEdit.EditControlMode == Constants.ControlModeEnum.Edit))
                    {
                    if (TwoLevelEdit.SaveRecord() == false)
                        {
                        return;
                        }
                    }

                // Set visibilty and enabled properties
                OneLevelBrowse.Enabled = true;
                OneLevelBrowse.Visible = true;
                // With the list in front, ResetBindings(false) makes controls bound to FormData
                // reread all their values without treating the schema as changed.
                OneLevelBrowse.BringToFront();

                // Reset binding source
                FormData.BindSource.ResetBindings(false);

                TwoLevelEdit.Enabled = false;
                TwoLevelEdit.Visible = false;
                TwoLevelEdit.SendToBack();

                OneLevelEdit.Enabled = false;
                OneLevelEdit.Visible = false;
                OneLevelEdit.SendToBack();
                // The remaining three views are hidden, disabled and sent behind, so only the
                // parent list takes input.
                TwoLevelBrowse.SendToBack();

                TwoLevelBrowse.Enabled = false;
                TwoLevelBrowse.Visible = false;

                // Set focus
                OneLevelBrowse.Focus();

                // The list offers level two only when FormData has rows, the same rule
                // FormData_RecordCountChanged applies.
                if (FormData.RowCount > 0)
                    {
                    toolStripLevelTwoButton.Enabled = true;
                    toolStripMenuLevelTwo.Enabled = true;
                    }
                else
                    {
                    toolStripLevelTwoButton.Enabled = false;
                    toolStripMenuLevelTwo.Enabled = false;
                    }

                toolStripLevelOneButton.Enabled = false;
                toolStripMenuLevelOne.Enabled = false;
                }
            catch (Exception error)
                {
                var basicError = new ErrorMessageForm();
                basicError.GenericError(
                    "Line #:  330",
                    "ElviTec.Core.Standard.TwoLevelForm - SetBrowseModeEvent",
                    error);
                basicError.ShowDialog();
                }
            }

        /// <summary>
        ///     TwoLevelEdit_SetBrowseMode event handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void twoLevelEdit_SetBrowseModeEvent(object sender, EventArgs e)
            {
            try
                {
                // Coming from the parent edit view, the parent row is saved first when that view
                // is in Browse mode. A false SaveRecord cancels the switch with nothing changed.
                if ((OneLevelEdit.Visible == true) &&
                    (OneLevelEdit.EditControlMode == Constants.ControlModeEnum.Browse))
                    {
                    if (OneLevelEdit.SaveRecord() == false)
                        {
                        return;
                        }
                    }

                // A hidden TwoLevelEdit means the call did not come from the child edit view, so
                // the child table is refilled for the current parent: FormData.PrimaryKey becomes
                // FormDataLevelTwo.ForeignKey before FillTable. Returning from the child edit view
                // keeps the rows already loaded.
                if (TwoLevelEdit.Visible == false)
                    {
                    FormDataLevelTwo.ForeignKey = FormData.PrimaryKey;
                    FormDataLevelTwo.FillTable();
                    }

                // Set visibilty and enabled properties
                TwoLevelBrowse.Visible = true;
                TwoLevelBrowse.Enabled = true;
                TwoLevelBrowse.BringToFront();

                TwoLevelEdit.SendToBack();
                TwoLevelEdit.Enabled = false;
                TwoLevelEdit.Visible = false;

                OneLevelEdit.Enabled = false;
                OneLevelEdit.Visible = false;
                OneLevelEdit.SendToBack();
                // All parent views are hidden, so the child list is the only active view.
                OneLevelBrowse.SendToBack();

                OneLevelBrowse.Enabled = false;
                OneLevelBrowse.Visible = false;

                // Set focus
                TwoLevelBrowse.Focus();

                toolStripLevelTwoButton.Enabled = false;
                toolStripMenuLevelTwo.Enabled = false;

                toolStripLevelOneButton.Enabled = true;
                toolStripMenuLevelOne.Enabled = true;
                }
            catch (Exception error)
                {
                var basicError = new ErrorMessageForm();
                basicError.GenericError(
                    "Line #:  386",
                    "ElviTec.Core.Standard.TwoLevelForm - SetBrowseModeEvent",
                    error);
                basicError.ShowDialog();
                }
            }
        #endregion

        #region Button Control
        /// <summary>
        /// Level One button handler
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void toolStripLevelOneButton_Click(object sender, EventArgs e)
            {
            // Reuses the parent-edit exit path, which may save a child record and return early.
            oneLevelEdit_SetBrowseModeEvent(sender, e);

            // Visibility of the parent list shows whether the switch happened; after a refused
            // save, the buttons are left as they were.
            if (oneLevelBrowse.Visible)
                {
                // Buttons & menus
                toolStripLevelTwoButton.Enabled = true;
                toolStripMenuLevelTwo.Enabled = true;

                toolStripLevelOneButton.Enabled = false;
                toolStripMenuLevelOne.Enabled = false;
                }
            }

        /// <summary>
        /// Level Two button handling
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event arguments</param>
        private void toolStripLevelTwoButton_Click(object sender, EventArgs e)
            {
            // The child mode follows the parent mode: View gives ViewReference, NoData gives
            // BrowseNoData, and any other parent mode gives Edit. It is set before the switch
            // runs.
            if (FormData.FormControlMode == Constants.ControlModeEnum.View)
                {
                FormDataLevelTwo.FormControlMode = Constants.ControlModeEnum.ViewReference;
                }
            else if (FormData.FormControlMode == Constants.ControlModeEnum.NoData)
                {
                FormDataLevelTwo.FormControlMode = Constants.ControlModeEnum.BrowseNoData;
                }
            else
                {
                FormDataLevelTwo.FormControlMode = Constants.ControlModeEnum.Edit;
                }

            // Runs the same path as the child edit view's browse request. When called from level
            // one, it saves the parent edit if needed and refills the child table.
            twoLevelEdit_SetBrowseModeEvent(sender, e);

            // Only if the child list actually appeared do the child views get FormData as their
            // parent provider and the button pairs flip.
            if (twoLevelBrowse.Visible)
                {
                // Set the parent form data
                TwoLevelBrowse.ParentFormData = FormData;
                TwoLevelEdit.ParentFormData = FormData;

                // Buttons & menus
                toolStripLevelTwoButton.Enabled = false;
                toolStripMenuLevelTwo.Enabled = false;

                toolStripLevelOneButton.Enabled = true;
                toolStripMenuLevelOne.Enabled = true;
                }
            }
        #endregion

        #region Component auto-generated code

        /// <summary>
        /// Form controls
        /// </summary>
        protected EditControl.StandardEditControl OneLevelEdit
            {
            // Derived forms assign the four views through these properties. InitializeForm and
            // SetFormControls both read them, so all four need values before either call.
            get
                {
                return oneLevelEdit;
                }
            set
                {
                oneLevelEdit = value;
                }
            }

        protected BrowseControl.StandardBrowseControl OneLevelBrowse
            {
            get
                {
                return oneLevelBrowse;
                }

            set
                {
                oneLevelBrowse = value;
                }
            }

        protected EditControl.SecondLevelEditControl TwoLevelEdit
            {
            get
                {
                return twoLevelEdit;
                }
            set
                {
                twoLevelEdit = value;
                }
            }

        protected BrowseControl.SecondLevelBrowseControl TwoLevelBrowse
            {
            get
                {
                return twoLevelBrowse;
                }
            set
                {
                twoLevelBrowse = value;
                }
            }

        /// <summary>
        ///     Dispose method
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
            {
            // The context menu was created with this container, so disposing the container
            // releases the menu. The four views are disposed in TwoLevelForm_FormClosed instead.
            if (disposing && components != null)
                {
                components.Dispose();
                }
            // Base disposal still runs when disposing is false or when no container exists.
            base.Dispose(disposing);
            }

        /// <summary>
        ///     Initializes the component
        /// </summary>
        private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TwoLevelForm));
            this.toolStripLevelButtons = new System.Windows.Forms.ToolStrip();
            this.toolStripLevelOneButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLevelTwoButton = new System.Windows.Forms.ToolStripButton();
            this.contextLevelMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuLevelOne = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuLevelTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLevelButtons.SuspendLayout();
            this.contextLevelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripLevelButtons
            // 
            this.toolStripLevelButtons.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.toolStripLevelButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLevelButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLevelOneButton,
            this.toolStripSeparator1,
            this.toolStripLevelTwoButton});
            this.toolStripLevelButtons.Location = new System.Drawing.Point(0, 0);
            this.toolStripLevelButtons.Name = "toolStripLevelButtons";
            this.toolStripLevelButtons.Padding = new System.Windows.Forms.Padding(0);
            this.toolStripLevelButtons.Size = new System.Drawing.Size(684, 38);
            this.toolStripLevelButtons.TabIndex = 0;
            this.toolStripLevelButtons.Text = "toolStrip1";
            // 
            // toolStripLevelOneButton
            // 
            this.toolStripLevelOneButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLevelOneButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLevelOneButton.Image")));
            this.toolStripLevelOneButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLevelOneButton.Name = "toolStripLevelOneButton";
            this.toolStripLevelOneButton.Padding = new System.Windows.Forms.Padding(50, 8, 50, 8);
            this.toolStripLevelOneButton.Size = new System.Drawing.Size(241, 35);
            this.toolStripLevelOneButton.Text = "toolStripLevelOneButton";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripLevelTwoButton
            // 
            this.toolStripLevelTwoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLevelTwoButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLevelTwoButton.Image")));
            this.toolStripLevelTwoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLevelTwoButton.Name = "toolStripLevelTwoButton";
            this.toolStripLevelTwoButton.Padding = new System.Windows.Forms.Padding(50, 8, 50, 8);
            this.toolStripLevelTwoButton.Size = new System.Drawing.Size(242, 35);
            this.toolStripLevelTwoButton.Text = "toolStripLevelTwoButton";
            // 
            // contextLevelMenu
            // 
            this.contextLevelMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuLevelOne,
            this.toolStripMenuLevelTwo});
            this.contextLevelMenu.Name = "contextMenu";
            this.contextLevelMenu.Size = new System.Drawing.Size(220, 48);
            // 
            // toolStripMenuLevelOne
            // 
            this.toolStripMenuLevelOne.Name = "toolStripMenuLevelOne";
            this.toolStripMenuLevelOne.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.toolStripMenuLevelOne.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuLevelOne.Text = "toolStripMenuLevelOne";
            // 
            // toolStripMenuLevelTwo
            // 
            this.toolStripMenuLevelTwo.Name = "toolStripMenuLevelTwo";
            this.toolStripMenuLevelTwo.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.toolStripMenuLevelTwo.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuLevelTwo.Text = "toolStripMenuLevelTwo";
            // 
            // TwoLevelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.ContextMenuStrip = this.contextLevelMenu;
            this.Controls.Add(this.toolStripLevelButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "TwoLevelForm";
            this.Text = "TwoLevelForm";
            this.toolStripLevelButtons.ResumeLayout(false);
            this.toolStripLevelButtons.PerformLayout();
            this.contextLevelMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion

        }
    }
