/*
 * Provides the edit panel for a security user record, with user code, user name, a masked password
 * and a group picker. The base edit control raises the attached events. Binding ties each field to
 * FormData.DataRowBind, the displayed event enables or disables the fields from EnableControls,
 * and initialization sets the labels, the help topic and the length limits.
 */
#region Using Statements

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Controls;
using ElviTec.Core.Shared;
using System.Resources;
using ElviTec.Core.Standard.EditControl;
using Constants = ElviTec.Core.Shared.Constants;

#endregion

namespace ElviTec.Utilities.SecurityForms.SecurityUserForm
{
    public class UserEditControl : StandardEditControl
    {
        private Label labelUserCode;
        private TextBoxCtrl textUserCode;
        private TextBoxCtrl textUserName;
        private Label labelUserName;
        private Label labelGroupCode;
        private ListBoxStandard listGroupCode;
        private TextBoxCtrl textPassword;
        private Label labelPassword;
        private IContainer components = null;

        #region Constructors
        public UserEditControl()
        {
            InitializeComponent();

            // The handlers are attached after InitializeComponent, so every control they touch
            // already exists.
            BindControlsEvent += UserEditControl_BindControlsEvent;
            EditControlDisplayedEvent += UserEditControl_EditControlDisplayedEvent;
            SetFocusToFirstControl += UserEditControl_SetFocusToFirstControl;
            InitializeControls += UserEditControl_InitializeControls;
        }



        #endregion

        #region Event Handlers
        private void UserEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // When there is no row to bind, the group list is not initialized and no bindings are
            // added.
            if (FormData.DataRowBind != null)
            {
                // The group list is initialized with the connection and the groups form number
                // before its PrimaryKey binding is added.
                listGroupCode.InitializeControl(FormData.PririRixConnection, Constants.FormNumbers.GROUPS);

                // OnValidation writes an edited value back to the row only when the control
                // validates.
                textUserCode.DataBindings.Add("Text", FormData.DataRowBind, "UserCode", true, DataSourceUpdateMode.OnValidation);
                textUserName.DataBindings.Add("Text", FormData.DataRowBind, "UserName", true, DataSourceUpdateMode.OnValidation);
                textPassword.DataBindings.Add("Text", FormData.DataRowBind, "Password", true, DataSourceUpdateMode.OnValidation);
                // The group is stored as its GroupID key, not as the displayed text.
                listGroupCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "GroupID", true, DataSourceUpdateMode.OnValidation);
            }
        }

        private void UserEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            // EnableControls is read once, so all four inputs get the same state.
            bool _EditControl = EnableControls;

            textPassword.Enabled = _EditControl;
            textUserCode.Enabled = _EditControl;
            textUserName.Enabled = _EditControl;
            listGroupCode.Enabled = _EditControl;
        }

        private void UserEditControl_InitializeControls(object sender, EventArgs e)
        {
            labelUserCode.Text = Core.ResourceFiles.FormLabels.UserCode;
            labelUserName.Text = Core.ResourceFiles.FormLabels.UserName;
            labelPassword.Text = Core.ResourceFiles.FormLabels.Password;
            labelGroupCode.Text = Core.ResourceFiles.FormLabels.GroupCode;

            HelpTopic = "Security User Table";

            // These limits replace the designer's MaxLength of 30. User code stays at 30, and user
            // name and password drop to 10.
            textUserCode.MaxLength = 30;
            textUserName.MaxLength = 10;
            textPassword.MaxLength = 10;

        }
        
        void UserEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
        {
            textUserCode.Focus();
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three text boxes force upper case, and the password box hides its characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUserCode = new Label();
            this.textUserCode = new TextBoxCtrl();
            this.textUserName = new TextBoxCtrl();
            this.labelUserName = new Label();
            this.labelGroupCode = new Label();
            this.listGroupCode = new ListBoxStandard();
            this.textPassword = new TextBoxCtrl();
            this.labelPassword = new Label();
            this.SuspendLayout();
            // 
            // labelUserCode
            // 
            this.labelUserCode.AutoSize = true;
            this.labelUserCode.Location = new Point(59, 114);
            this.labelUserCode.Name = "labelUserCode";
            this.labelUserCode.Size = new Size(89, 15);
            this.labelUserCode.TabIndex = 1;
            this.labelUserCode.Text = "labelUserCode";
            // 
            // textUserCode
            // 
            this.textUserCode.CharacterCasing = CharacterCasing.Upper;
            this.textUserCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.textUserCode.Location = new Point(166, 111);
            this.textUserCode.MaxLength = 30;
            this.textUserCode.Name = "textUserCode";
            this.textUserCode.Size = new Size(270, 21);
            this.textUserCode.TabIndex = 2;
            // 
            // textUserName
            // 
            this.textUserName.CharacterCasing = CharacterCasing.Upper;
            this.textUserName.Font = new Font("Microsoft Sans Serif", 9F);
            this.textUserName.Location = new Point(166, 140);
            this.textUserName.MaxLength = 30;
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new Size(94, 21);
            this.textUserName.TabIndex = 4;
            // 
            // labelUserName
            // 
            this.labelUserName.AutoSize = true;
            this.labelUserName.Location = new Point(59, 143);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new Size(94, 15);
            this.labelUserName.TabIndex = 3;
            this.labelUserName.Text = "labelUserName";
            // 
            // labelGroupCode
            // 
            this.labelGroupCode.AutoSize = true;
            this.labelGroupCode.Location = new Point(59, 201);
            this.labelGroupCode.Name = "labelGroupCode";
            this.labelGroupCode.Size = new Size(97, 15);
            this.labelGroupCode.TabIndex = 7;
            this.labelGroupCode.Text = "labelGroupCode";
            // 
            // listGroupCode
            // 
            this.listGroupCode.AllowNullValue = false;
            this.listGroupCode.AutoValidate = AutoValidate.Disable;
            this.listGroupCode.BackColor = Color.Transparent;
            this.listGroupCode.CanAddRecord = true;
            this.listGroupCode.DefaultFilter = "NO FILTER";
            this.listGroupCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.listGroupCode.HasShortCutKey = true;
            this.listGroupCode.HasUnknownCode = true;
            this.listGroupCode.IsNumericField = false;
            this.listGroupCode.Location = new Point(166, 198);
            this.listGroupCode.Margin = new Padding(12);
            this.listGroupCode.MaximumLength = 32767;
            this.listGroupCode.MaximumSize = new Size(335, 22);
            this.listGroupCode.MinimumSize = new Size(335, 22);
            this.listGroupCode.Name = "listGroupCode";
            this.listGroupCode.PrimaryKey = 0;
            this.listGroupCode.RequireKey = true;
            this.listGroupCode.Size = new Size(335, 22);
            this.listGroupCode.TabIndex = 8;
            // 
            // textPassword
            // 
            this.textPassword.CharacterCasing = CharacterCasing.Upper;
            this.textPassword.Font = new Font("Microsoft Sans Serif", 9F);
            this.textPassword.Location = new Point(166, 169);
            this.textPassword.MaxLength = 30;
            this.textPassword.Name = "textPassword";
            this.textPassword.Size = new Size(94, 21);
            this.textPassword.TabIndex = 6;
            this.textPassword.UseSystemPasswordChar = true;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(59, 172);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new Size(88, 15);
            this.labelPassword.TabIndex = 5;
            this.labelPassword.Text = "labelPassword";
            // 
            // UserEditControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.listGroupCode);
            this.Controls.Add(this.labelGroupCode);
            this.Controls.Add(this.textUserName);
            this.Controls.Add(this.labelUserName);
            this.Controls.Add(this.textUserCode);
            this.Controls.Add(this.labelUserCode);
            this.Name = "UserEditControl";
            this.Size = new Size(615, 337);
            this.Controls.SetChildIndex(this.labelUserCode, 0);
            this.Controls.SetChildIndex(this.textUserCode, 0);
            this.Controls.SetChildIndex(this.labelUserName, 0);
            this.Controls.SetChildIndex(this.textUserName, 0);
            this.Controls.SetChildIndex(this.labelGroupCode, 0);
            this.Controls.SetChildIndex(this.listGroupCode, 0);
            this.Controls.SetChildIndex(this.labelPassword, 0);
            this.Controls.SetChildIndex(this.textPassword, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
