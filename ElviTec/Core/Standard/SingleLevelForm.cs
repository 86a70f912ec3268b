/*
 * Hosts a browse control and an edit control in one form, both docked to fill it, and swaps
 * between them so only one is visible and enabled at a time. A derived form assigns both controls,
 * then calls SetFormControls to dock them and wire the switch events, and InitializeForm hands the
 * shared FormData to both. The browse control raises the event that shows the edit view and the
 * edit control raises the one that returns to browsing. The read-only flag sets the mode of both
 * controls and of FormData.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;

namespace ElviTec.Core.Standard
{
    public class SingleLevelForm : StandardDataForm
    {

        /// <summary>
        /// Assigned by a derived form; both fields must be non-null before InitializeForm,
        /// SetFormControls or closing, since each of these dereferences them.
        /// </summary>
        protected StandardEditControl EditControl;
        protected StandardBrowseControl BrowseControl;
        private System.ComponentModel.IContainer components = null;

        public SingleLevelForm() : base()
        {

            MinimumSize = new System.Drawing.Size(700, 500);

            // Both child controls are disposed and cleared on close; after that the fields are
            // null, so handlers that touch them must not run again.
            FormClosed += SingleLevelForm_FormClosed;
        }


        private void SingleLevelForm_FormClosed(object sender, EventArgs e)
        {
            EditControl.Dispose();
            EditControl = null;
            BrowseControl.Dispose();
            BrowseControl = null;
        }

        public override void InitializeForm(FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
        {
            base.InitializeForm(_FormNumber, _PririRixConnection);

            // Both controls receive the same FormData, so browsing and editing work over one
            // binding source.
            EditControl.SetFormData(FormData);
            BrowseControl.SetFormData(FormData);
        }

        protected void SetFormControls()
        {
            BrowseControl.Dock = DockStyle.Fill;
            BrowseControl.FormNumber = FormNumber;
            // Each call subscribes the handlers again and adds the controls again, so this is
            // meant to run once per form.
            BrowseControl.SetEditModeEvent += BrowseControl_SetEditModeEvent;
            BrowseControl.Enabled = true;
            BrowseControl.BringToFront();
            BrowseControl.Visible = true;
            Controls.Add(BrowseControl);

            EditControl.SetBrowseModeEvent += EditControl_SetBrowseModeEvent;
            ReadOnlyChanged += SingleLevelForm_ReadOnlyChanged;
            EditControl.Dock = DockStyle.Fill;
            // The edit view starts hidden and disabled so only the browse view takes input at
            // first.
            EditControl.Visible = false;
            EditControl.Enabled = false;
            Controls.Add(EditControl);
            BrowseControl.Focus();
        }

        private void BrowseControl_SetEditModeEvent(object sender, EventArgs e)
        {
            EditControl.Enabled = true;
            EditControl.Visible = true;
            EditControl.BringToFront();
            BrowseControl.SendToBack();
            BrowseControl.Enabled = false;
            BrowseControl.Visible = false;
            EditControl.OnEditControlDisplayed();
            EditControl.Focus();
        }

        private void EditControl_SetBrowseModeEvent(object sender, EventArgs e)
        {
            BrowseControl.Visible = true;
            BrowseControl.Enabled = true;
            BrowseControl.BringToFront();
            // Refreshes bound controls so the browse view shows values changed in the edit view;
            // false means the schema is unchanged.
            FormData.BindSource.ResetBindings(false);
            EditControl.SendToBack();
            EditControl.Enabled = false;
            EditControl.Visible = false;
            BrowseControl.Focus();
        }

        private void SingleLevelForm_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (IsReadOnly == true)
            {
                BrowseControl.BrowseControlMode = ControlModeEnum.ReadOnlyMode;
                EditControl.EditControlMode = ControlModeEnum.ReadOnlyMode;
            }
            else
            {
                BrowseControl.BrowseControlMode = ControlModeEnum.NoEditMode;
                EditControl.EditControlMode = ControlModeEnum.NoEditMode;
            }

            // FormData follows the browse mode, which both branches above set to the same value as
            // the edit mode.
            FormData.FormControlMode = BrowseControl.BrowseControlMode;
        }




        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SingleLevelForm));

            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            ClientSize = new System.Drawing.Size(684, 462);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MinimumSize = new System.Drawing.Size(700, 500);
            Name = "SingleLevelForm";
            Text = "SingleLevelForm";
            ResumeLayout(false);
        }
    }
}
