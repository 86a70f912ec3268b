using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders.Utilities.SecurityUser;

namespace ElviTec.Utilities.SecurityForms.SecurityUserForm
{
    /// <summary>
    /// Security user setup form with a browse list and an edit panel.
    /// </summary>
    public class UserForm : SingleLevelForm
    {
        #region Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        public UserForm()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            InitializeFormControls += new EventHandler(UserForm_InitializeFormControls);
            // The data class is created when the base form raises this event, not in the
            // constructor.
            CreateDataClassEvent += new EventHandler(UserForm_CreateDataClassEvent);
        }

        void UserForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            FormData = new SecurityUserFormDataProvider();
            // Only the provider is created and initialized here; this handler loads no rows.
            FormData.InitializeFormDataProvider(PririRixConnection, FormNumber);
        }

        void UserForm_InitializeFormControls(object sender, EventArgs e)
        {
            // Both the edit and browse controls must be assigned before SetFormControls, which
            // lays out whatever is assigned.
            EditControl = new UserEditControl();
            BrowseControl = new UserBrowseControl();

            // SetFormControls is called once, after both controls exist.
            SetFormControls();

            //Set form title text
            this.Text = FormNames.SecurityUserForm;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserForm));
            this.SuspendLayout();
            // 
            // UserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserForm";
            this.Text = "UserForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
