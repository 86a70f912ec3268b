/*
 * Edit panel for an injury class record, with a code text box and an OSHA 300 class dropdown. The
 * constructor hooks four base-class events, and the base class decides when each one fires.
 * Initialization sets the label captions and fills the dropdown with four fixed class names.
 * Binding ties both inputs to the form's current row. When the panel is shown, the enabled states
 * are set, and the focus request puts the cursor in the code box.
 */
namespace ElviTec.MasterTables.InjuryClassForm
{
    using ElviTec.Core.Controls;
    using ElviTec.Core.Standard;
    using ElviTec.Core.Standard.EditControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal sealed class InjuryClassEditControl : StandardEditControl
    {
        private Label labelInjuryClassCode;
        private TextBoxCtrl textInjuryClassCode;
        private Label labelOSHA300Class;
        private ComboBoxCtrl comboOSHA300Class;
        private IContainer components = null;

        public InjuryClassEditControl()
        {
            this.InitializeComponent();
            HelpTopic = "Injury Class Form";
            base.BindControlsEvent += new EventHandler(this.InjuryClassEditControl_BindControlsEvent);
            base.SetFocusToFirstControl += new EventHandler(this.InjuryClassEditControl_SetFocusToFirstControl);
            base.EditControlDisplayedEvent += new EventHandler(this.InjuryClassEditControl_EditControlDisplayedEvent);
            base.InitializeControls += new EventHandler(this.InjuryClassEditControl_InitializeControls);
        }

        private void InjuryClassEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // When there is no bound row, no bindings are added and both inputs stay unattached to
            // data.
            if (FormData.DataRowBind != null)
            {
                // Because the update mode is OnValidation, a typed value is written back to the
                // row only when the control validates, for example when focus leaves it, and not
                // on every keystroke.
                this.textInjuryClassCode.DataBindings.Add("Text", FormData.DataRowBind, "InjuryClassCode", true, DataSourceUpdateMode.OnValidation);
                // The binding is on SelectedItem, so a stored value shows as selected only if it
                // exactly matches one of the four strings added during initialization. Any other
                // value leaves the dropdown with no selection.
                this.comboOSHA300Class.DataBindings.Add("SelectedItem", FormData.DataRowBind, "OSHA300Class", true, DataSourceUpdateMode.OnValidation);
            }
        }

        private void InjuryClassEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            bool enableControls = base.EnableControls;
            // For the unknown code, the code box stays disabled even when editing is allowed, so
            // that code cannot be renamed. The class dropdown always follows EnableControls. For
            // example, if EnableControls is true and the code is unknown, the code box is off and
            // the dropdown is on.
            if (FormData.IsUnknownCode)
            {
                this.textInjuryClassCode.Enabled = false;
            }
            else
            {
                this.textInjuryClassCode.Enabled = enableControls;
            }
            this.comboOSHA300Class.Enabled = enableControls;
        }

        private void InjuryClassEditControl_InitializeControls(object sender, EventArgs e)
        {
            this.labelInjuryClassCode.Text = ElviTec.Core.ResourceFiles.FormLabels.InjuryClassCode;
            this.labelOSHA300Class.Text = ElviTec.Core.ResourceFiles.FormLabels.OSHA300Class;
            // These four strings are the only choices, because the dropdown's DropDownList style
            // blocks free text.
            this.comboOSHA300Class.Items.Add("DEATH");
            this.comboOSHA300Class.Items.Add("DAYS AWAY FROM WORK");
            this.comboOSHA300Class.Items.Add("JOB TRANSFER OR RESTRICTION");
            this.comboOSHA300Class.Items.Add("OTHER RECORDABLE CASES");
        }

        private void InjuryClassEditControl_SetFocusToFirstControl(object sender, EventArgs e)
        {
            this.textInjuryClassCode.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the code box upper-cases what is typed and accepts at most 30
        /// characters. SetChildIndex moves each control to the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInjuryClassCode = new Label();
            this.textInjuryClassCode = new TextBoxCtrl();
            this.labelOSHA300Class = new Label();
            this.comboOSHA300Class = new ComboBoxCtrl();
            this.SuspendLayout();
            // 
            // labelInjuryClassCode
            // 
            this.labelInjuryClassCode.AutoSize = true;
            this.labelInjuryClassCode.Location = new Point(47, 122);
            this.labelInjuryClassCode.Name = "labelInjuryClassCode";
            this.labelInjuryClassCode.Size = new Size(122, 15);
            this.labelInjuryClassCode.TabIndex = 1;
            this.labelInjuryClassCode.Text = "labelInjuryClassCode";
            // 
            // textInjuryClassCode
            // 
            this.textInjuryClassCode.CharacterCasing = CharacterCasing.Upper;
            this.textInjuryClassCode.Font = new Font("Microsoft Sans Serif", 9f);
            this.textInjuryClassCode.Location = new Point(228, 119);
            this.textInjuryClassCode.MaxLength = 30;
            this.textInjuryClassCode.Name = "textInjuryClassCode";
            this.textInjuryClassCode.Size = new Size(273, 21);
            this.textInjuryClassCode.TabIndex = 2;
            // 
            // labelOSHA300Class
            // 
            this.labelOSHA300Class.AutoSize = true;
            this.labelOSHA300Class.Location = new Point(47, 151);
            this.labelOSHA300Class.Name = "labelOSHA300Class";
            this.labelOSHA300Class.Size = new Size(118, 15);
            this.labelOSHA300Class.TabIndex = 3;
            this.labelOSHA300Class.Text = "labelOSHA300Class";
            // 
            // comboOSHA300Class
            // 
            this.comboOSHA300Class.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboOSHA300Class.Font = new Font("Microsoft Sans Serif", 9f);
            this.comboOSHA300Class.FormattingEnabled = true;
            this.comboOSHA300Class.Location = new Point(228, 148);
            this.comboOSHA300Class.Name = "comboOSHA300Class";
            this.comboOSHA300Class.Size = new Size(273, 23);
            this.comboOSHA300Class.TabIndex = 4;
            // 
            // InjuryClassEditControl
            // 
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.Controls.Add(this.comboOSHA300Class);
            this.Controls.Add(this.labelOSHA300Class);
            this.Controls.Add(this.textInjuryClassCode);
            this.Controls.Add(this.labelInjuryClassCode);
            this.Name = "InjuryClassEditControl";
            this.Size = new Size(824, 399);
            this.Controls.SetChildIndex(this.labelInjuryClassCode, 0);
            this.Controls.SetChildIndex(this.textInjuryClassCode, 0);
            this.Controls.SetChildIndex(this.labelOSHA300Class, 0);
            this.Controls.SetChildIndex(this.comboOSHA300Class, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
