using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders.Utilities.SystemControlTable;

namespace ElviTec.Utilities.SystemControlTable
{
    /// <summary>
    /// Single-record editor for the system control table, which holds company and maintenance
    /// settings.
    /// </summary>
    public class SystemControlForm : SingleRecordForm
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

        public SystemControlForm()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            
            //Minimum size for form, this form is larger than the rest
            this.MinimumSize = new Size(890, 550);

            //Add any initialization after the InitializeComponent() call
            InitializeFormControls += new EventHandler(SystemControlForm_InitializeFormControls);
            // FormData exists only after the base form raises CreateDataClassEvent. Nothing in the
            // constructor may use it.
            CreateDataClassEvent += new EventHandler(SystemControlForm_CreateDataClassEvent);
        }

        void SystemControlForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            FormData = new SystemControlFormData();
            // PririRixConnection and FormNumber must already be set when this event is raised.
            FormData.InitializeFormDataProvider(PririRixConnection, FormNumber);

            // The table is filled before binding, because BindCurrentRow binds to a row from the
            // filled table.
            FormData.FillTable();
            FormData.BindCurrentRow();

        }

        void SystemControlForm_InitializeFormControls(object sender, EventArgs e)
        {
            // The edit control must be assigned before SetFormControls lays out the form. This
            // form uses no browse control.
            EditControl = new SystemControlEdit();
            SetFormControls();

            //Set form title text
            this.Text = FormNames.SystemControlForm;
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemControlForm));
            this.SuspendLayout();
            // 
            // SystemControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(874, 512);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(890, 550);
            this.Name = "SystemControlForm";
            this.Text = "SystemControlForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
