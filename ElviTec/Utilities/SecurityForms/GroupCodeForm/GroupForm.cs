/*
 * Hosts the security group maintenance screen on the SingleLevelForm framework. The constructor
 * builds an empty designer layout and subscribes two handlers to base events. The data-class
 * handler creates a SecurityGroupFormDataProvider and initializes it with the connection and form
 * number. The controls handler installs a group edit control and a group browse control, hands
 * them to SetFormControls, and sets the localized title. The shared state is the base's FormData,
 * EditControl and BrowseControl properties.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders.Utilities.SecurityGroup;

namespace ElviTec.Utilities.SecurityForms.GroupCodeForm
{
    public class GroupForm : SingleLevelForm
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

        public GroupForm()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Minimum size for form, this form is larger than the rest
            this.MinimumSize = new Size(900, 575);
            
            //Add any initialization after the InitializeComponent() call
            InitializeFormControls += new EventHandler(GroupCodeForm_InitializeFormControls);
            // Neither handler runs here; each runs whenever the base raises its event.
            CreateDataClassEvent += new EventHandler(GroupCodeForm_CreateDataClassEvent);
        }

        void GroupCodeForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            // The provider is assigned to FormData before it is initialized, so the base sees this
            // instance.
            FormData = new SecurityGroupFormDataProvider();
            // Passes the base's PririRixConnection and FormNumber as they stand when the event is
            // raised.
            FormData.InitializeFormDataProvider(PririRixConnection, FormNumber);
        }

        void GroupCodeForm_InitializeFormControls(object sender, EventArgs e)
        {
            // Both controls are assigned before SetFormControls so it can work with the new edit
            // and browse instances.
            EditControl = new GroupEditControl();
            BrowseControl = new GroupBrowseControl();

            SetFormControls();

            //Set form title text
            this.Text = FormNames.SecurityGroupForm;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupForm));
            this.SuspendLayout();
            // 
            // GroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(884, 537);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 575);
            this.Name = "GroupForm";
            this.Text = "GroupCodeForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
