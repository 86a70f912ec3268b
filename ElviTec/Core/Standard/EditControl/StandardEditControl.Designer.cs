namespace ElviTec.Core.Standard.EditControl
{
    public class StandardEditControl : BaseEditCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected EditToolStripControl editToolStrip;
        protected EditContextMenuControl editContextMenuControl1;

        #region Events

        protected event System.EventHandler SetFocusToFirstControl;

        protected event System.EventHandler EditControlDisplayedEvent;

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.editToolStrip = new ElviTec.Core.Standard.EditControl.EditToolStripControl();
            this.editContextMenuControl1 = new ElviTec.Core.Standard.EditControl.EditContextMenuControl();
            this.SuspendLayout();
            // 
            // editToolStrip
            // 
            this.editToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editToolStrip.HasNewButton = true;
            this.editToolStrip.Location = new System.Drawing.Point(0, 0);
            this.editToolStrip.Name = "editToolStrip";
            this.editToolStrip.Padding = new System.Windows.Forms.Padding(7, 7, 7, 7);
            this.editToolStrip.Size = new System.Drawing.Size(856, 56);
            this.editToolStrip.TabIndex = 0;
            this.editToolStrip.Text = "editToolStrip";
            // 
            // editContextMenuControl1
            // 
            this.editContextMenuControl1.HasNewMenuItem = true;
            this.editContextMenuControl1.Name = "editContextMenuControl1";
            this.editContextMenuControl1.Size = new System.Drawing.Size(182, 92);
            // 
            // StandardEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.editContextMenuControl1;
            this.Controls.Add(this.editToolStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "StandardEditControl";
            this.Size = new System.Drawing.Size(856, 525);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        protected event System.EventHandler EnableDisableFieldsEvent;
        protected event System.EventHandler AfterSaveRecordEvent;
        protected event System.ComponentModel.CancelEventHandler BeforeSaveRecordEvent;
        protected event System.ComponentModel.CancelEventHandler CanSaveRecordEvent;
        protected event System.EventHandler SelectFirstTabEvent;
        protected event System.EventHandler ClearFields;
        protected event System.EventHandler ViewPDFEvent;

        public event System.EventHandler SetBrowseModeEvent;

        private ElviTec.Core.Shared.Constants.ControlModeEnum editControlMode;
        private bool hasViewPDFButton = false;

        public StandardEditControl()
        {
            InitializeComponent();

            // Wire-up the context menu item clicks
            editContextMenuControl1.SaveNewMenuItemClickEvent += new System.EventHandler(editContextMenuControl1_SaveNewMenuItemClickEvent);
            editContextMenuControl1.SaveMenuItemClickEvent += new System.EventHandler(editContextMenuControl1_SaveMenuItemClickEvent);
            editContextMenuControl1.UndoMenuItemClickEvent += new System.EventHandler(editContextMenuControl1_UndoMenuItemClickEvent);
            editContextMenuControl1.ViewPDFMenuItemClickEvent += new System.EventHandler(editContextMenuControl1_ViewPDFMenuItemClickEvent);
            editContextMenuControl1.HelpMenuItemClickEvent += new System.EventHandler(editContextMenuControl1_HelpMenuItemClickEvent);


            // Wire-up the button clicks
            editToolStrip.NewSaveButtonClickEvent += new System.EventHandler(editToolStrip_NewSaveButtonClickEvent);
            editToolStrip.SaveButtonClickEvent += new System.EventHandler(editToolStrip_SaveButtonClickEvent);
            editToolStrip.UndoButtonClickEvent += new System.EventHandler(editToolStrip_UndoButtonClickEvent);
            editToolStrip.ViewPDFButtonClickEvent += new System.EventHandler(editToolStrip_ViewPDFButtonClickEvent);
            editToolStrip.HelpButtonClickEvent += new System.EventHandler(editToolStrip_HelpButtonClickEvent);

            this.HasNewButtonChangedEvent += new System.EventHandler(StandardEditControl_HasNewButtonChangedEvent);

            this.VisibleChanged += new System.EventHandler(StandardEditControl_VisibleChanged);

            // Set the tab index and tab stop so that the first tab control on the page
            // is what gets the focus and not the toolbar
            editToolStrip.TabStop = false;
            editToolStrip.TabIndex = 0;

        }

        /// <summary>
        /// Handle the "New Save" context menu item click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editContextMenuControl1_SaveNewMenuItemClickEvent(object sender, System.EventArgs e)
        {
            if (HasNewButton)              
            {
                if (!this.ValidateChildren())
                    return;

                if (SaveRecord())
                {
                    FormData.CreateNewRow();
                    FormData.IsUnknownCode = false;
                    { if (SelectFirstTabEvent != null) SelectFirstTabEvent(this, e); }
                    { if (EditControlDisplayedEvent != null) EditControlDisplayedEvent(this, e); }
                    { if (ClearFields != null) ClearFields(sender, e); }
                    { if (SetFocusToFirstControl != null) SetFocusToFirstControl(this, e); }
                }
            }
        } // end save and new menu item click


        /// <summary>
        /// Handle the "Save" context menu item click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editContextMenuControl1_SaveMenuItemClickEvent(object sender, System.EventArgs e)
        {
            if (SaveRecord())
            {
                { if (SelectFirstTabEvent != null) SelectFirstTabEvent(this, e); }
                this.SetBrowseModeEvent(this, new System.EventArgs()); 
            }

        }// end save 

        /// <summary>
        /// Handle the "Undo" context menu item click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editContextMenuControl1_UndoMenuItemClickEvent(object sender, System.EventArgs e)
        {
            // Undo the current record
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            FormData.UndoRow();

            if (SelectFirstTabEvent != null) SelectFirstTabEvent(this, e);

            this.SetBrowseModeEvent(this, new System.EventArgs());

            this.Cursor = System.Windows.Forms.Cursors.Default;
            
        }// end undo menu item click


        /// <summary>
        /// Trigger the view pdf event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editContextMenuControl1_ViewPDFMenuItemClickEvent(object sender, System.EventArgs e)
        {
            if (ViewPDFEvent != null) ViewPDFEvent(sender, e);
        }

        /// <summary>
        /// Trigger the Help Menu Item click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editContextMenuControl1_HelpMenuItemClickEvent(object sender, System.EventArgs e)
        {
            ElviTec.Core.HelpSystem.HelpSystemClass helpTopic = new ElviTec.Core.HelpSystem.HelpSystemClass();
            helpTopic.ShowHelp(this, HelpTopic);
        }

        public void OnEditControlDisplayed()
        {
            if (EditControlDisplayedEvent != null)
                EditControlDisplayedEvent(this, new System.EventArgs());
            if (SetFocusToFirstControl != null)
                SetFocusToFirstControl(this, new System.EventArgs());
        }

        /// <summary>
        /// The common code to save the current row
        /// </summary>
        /// <returns>Success or failure</returns>
        public bool SaveRecord()
        {
            // Let anyone who wants to deny the save interrupt the creation
            if (CanSaveRecordEvent != null)
            {
                System.ComponentModel.CancelEventArgs ceArgs = new System.ComponentModel.CancelEventArgs();
                this.CanSaveRecordEvent(this, ceArgs);

                if (ceArgs.Cancel)
                    return false;
            }

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                // Execute validation
                if (!this.ValidateChildren())
                    return false;

                // Get ready, start the transaction
                ElviTec.Core.Shared.Constants.SQLResult sqlResult = FormData.CreateSQLTransaction();

                // Final chance to scream (from form level stuff)
                if (this.BeforeSaveRecordEvent != null)
                {
                    System.ComponentModel.CancelEventArgs cancelEvent = new System.ComponentModel.CancelEventArgs();
                    cancelEvent.Cancel = false;

                    this.BeforeSaveRecordEvent(this, cancelEvent);

                    if (cancelEvent.Cancel)
                    {
                        if (sqlResult == ElviTec.Core.Shared.Constants.SQLResult.NewTransactionStarted)
                            FormData.RollBackSQLTransaction();
                        return false;
                    }
                }

                // Make the change
                this.FormData.UpdateTable();

                { if (AfterSaveRecordEvent != null) AfterSaveRecordEvent(this, new System.EventArgs()); }

                // Everything is good to go - commit the save 
                if (sqlResult == ElviTec.Core.Shared.Constants.SQLResult.NewTransactionStarted)
                    FormData.CommitSQLTransaction();

                FormData.AddingRecord = false;

                return true;
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                FormData.RollBackSQLTransaction();

                if (sqle.Number == 2601 || sqle.Number == 2627)
                {
                    System.Windows.Forms.MessageBox.Show(ElviTec.Core.ResourceFiles.MessageText.DuplicateErrorMessage,
                                                   ElviTec.Core.ResourceFiles.MessageText.PririRixLite,
                                                   System.Windows.Forms.MessageBoxButtons.OK,
                                                   System.Windows.Forms.MessageBoxIcon.Error,
                                                   System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                else
                {
                    ElviTec.Core.Shared.ErrorMessageForm errorMessageForm = new ElviTec.Core.Shared.ErrorMessageForm();
                    errorMessageForm.SQLException(sqle);
                    errorMessageForm.ShowDialog();
                }

                return false;
            }
            catch (System.Exception ex)
            {
                FormData.RollBackSQLTransaction();

                ElviTec.Core.Shared.ErrorMessageForm errorMessageForm = new ElviTec.Core.Shared.ErrorMessageForm();
                errorMessageForm.GenericError("Line #:  157", "ElviTec.Core.Standard.EditControl.StandardEditControl - Save Record", ex);
                errorMessageForm.ShowDialog();

                return false;
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        public void SubFormEditing(bool _enabled)
        {
            editContextMenuControl1.Enabled = _enabled;
            editToolStrip.Enabled = _enabled;
        }

        private void StandardEditControl_HasNewButtonChangedEvent(object sender, System.EventArgs e)
        {
            editToolStrip.HasNewButton = this.HasNewButton;
            editContextMenuControl1.HasNewMenuItem = this.HasNewButton;
        }

        private void StandardEditControl_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (SetFocusToFirstControl != null) SetFocusToFirstControl(this, e);
            }
        }

        private void editToolStrip_NewSaveButtonClickEvent(object sender, System.EventArgs e)
        {
            if (this.Controls.Count > 0)
                this.Controls[0].Focus();

            if (HasNewButton)
                editContextMenuControl1_SaveNewMenuItemClickEvent(sender, e);
        }

        private void editToolStrip_SaveButtonClickEvent(object sender, System.EventArgs e)
        {
            if (this.Controls.Count > 0)
                this.Controls[0].Focus();

            editContextMenuControl1_SaveMenuItemClickEvent(sender, e);
        }

        private void editToolStrip_UndoButtonClickEvent(object sender, System.EventArgs e)
        {
            editContextMenuControl1_UndoMenuItemClickEvent(sender, e);
        }

        private void editToolStrip_ViewPDFButtonClickEvent(object sender, System.EventArgs e)
        {
            editContextMenuControl1_ViewPDFMenuItemClickEvent(sender, e);
        }

        private void editToolStrip_HelpButtonClickEvent(object sender, System.EventArgs e)
        {
            editContextMenuControl1_HelpMenuItemClickEvent(sender, e);
        }

        public ElviTec.Core.Shared.Constants.ControlModeEnum EditControlMode
        {
            get { return editControlMode; }
            set
            {
                editControlMode = value;
                editToolStrip.AddingRecord = FormData.AddingRecord;
                editContextMenuControl1.AddingRecord = FormData.AddingRecord;
                editToolStrip.EditControlMode = value;
                editContextMenuControl1.EditControlMode = value;
                if (EnableDisableFieldsEvent != null) EnableDisableFieldsEvent(this, new System.EventArgs());
            }
        }

        protected bool EnableControls
        {
            get
            {
                bool _enabled = false;

                switch (this.editControlMode)
                {
                    case ElviTec.Core.Shared.Constants.ControlModeEnum.Add:
                    case ElviTec.Core.Shared.Constants.ControlModeEnum.Copy:
                    case ElviTec.Core.Shared.Constants.ControlModeEnum.Update:
                        _enabled = true;
                        break;
                }

                return _enabled;
            }
        }

        protected bool AddingRecord
        {
            get { return FormData.AddingRecord; }
        }

        public bool HasViewPDFButton
        {
            get { return hasViewPDFButton; }
            set
            {
                hasViewPDFButton = value;
                editContextMenuControl1.HasViewPDFMenuItem = value;
                editToolStrip.HasViewPDFButton = value; 
            }
        }

    }  //  end class
}  //  end namespace
