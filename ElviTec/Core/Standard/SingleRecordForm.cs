using System;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard.EditControl;

namespace ElviTec.Core.Standard
{
    /// <summary>
    /// Data-entry form for a table that holds a single record: there is no browse list, the edit
    /// control fills the form. A subclass must assign EditControl before calling SetFormControls.
    /// </summary>
    public class SingleRecordForm : StandardDataForm
    {
        protected SingleRecordEditControl EditControl;

        public SingleRecordForm() : base()
        {
            FormClosed += SingleRecordForm_FormClosed;
        }

        private void SingleRecordForm_FormClosed(object sender, EventArgs e)
        {
            EditControl.Dispose();
            EditControl = null;
        }

        /// <summary>
        /// The base call must come first. It sets up FormData, which the edit control then uses.
        /// </summary>
        public override void InitializeForm(FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
        {
            base.InitializeForm(_FormNumber, _PririRixConnection);

            EditControl.SetFormData(FormData);
        }

        protected void SetFormControls()
        {
            ReadOnlyChanged += SingleRecordForm_ReadOnlyChanged;
            EditControl.Dock = DockStyle.Fill;
            EditControl.Visible = true;
            EditControl.Enabled = true;
            Controls.Add(EditControl);
            EditControl.Focus();
        }

        /// <summary>
        /// The edit control starts browsing the record; read-only users may only view it. FormData
        /// takes the same mode, which the edit control reads when it loads.
        /// </summary>
        private void SingleRecordForm_ReadOnlyChanged(object sender, EventArgs e)
        {
            if (IsReadOnly == true)
            {
                EditControl.EditControlMode = ControlModeEnum.DataBrowsingReadOnly;
            }
            else
            {
                EditControl.EditControlMode = ControlModeEnum.DataBrowsing;
            }

            FormData.FormControlMode = EditControl.EditControlMode;
        }
    }
}
