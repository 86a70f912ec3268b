using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Standard;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.DataProviders.InspectionTables.PostedInspectionTable;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.InspectionModule.PostedInspectionForm;


namespace ElviTec.InspectionModule.PostedInspectionForm
{
    public partial class PostedInspectionForm : SingleLevelForm
    {
        public PostedInspectionForm()
        {
            InitializeComponent();
            this.MinimumSize = new Size(1150, 650);
            InitializeFormControls += PostedInspectionForm_InitializeFormControls;
            CreateDataClassEvent += PostedInspectionForm_CreateDataClassEvent;
        }

        #region  “ === Events“

        private void PostedInspectionForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            FormData = new PostedInspectionFormDataProvider { };
            FormData.InitializeFormDataProvider(PririRixConnection, FormNumber);
            FormData.RecordCountChanged += FormData_RecordCountChanged;
        }

        private void PostedInspectionForm_InitializeFormControls(object sender, EventArgs e)
        {
            EditControl = new PostedInspectionEditControl { };
            BrowseControl = new PostedInspectionBrowseControl { };
            SetFormControls();
            Text = ElviTec.Core.ResourceFiles.FormNames.PostedInspectionForm;
        }

        private void FormData_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
        {
            if (FormData.FormControlMode == ControlModeEnum.Delete)
            {
                FormData.FormControlMode = ControlModeEnum.Delete;
                BrowseControl.BrowseControlMode = ControlModeEnum.Delete;
                EditControl.EditControlMode = ControlModeEnum.Delete;
            }
            else
            {
                FormData.FormControlMode = ControlModeEnum.View;
                BrowseControl.BrowseControlMode = ControlModeEnum.View;
                EditControl.EditControlMode = ControlModeEnum.View;
            }
        }

        #endregion
    }
    partial class PostedInspectionForm
        {
            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;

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

            #region Windows Form Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostedInspectionForm));
                this.SuspendLayout();
                // 
                // PostedInspectionForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
                this.ClientSize = new System.Drawing.Size(1134, 612);
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MinimumSize = new System.Drawing.Size(1150, 650);
                this.Name = "PostedInspectionForm";
                this.Text = "PostedInspectionForm";
                this.ResumeLayout(false);
            }
            #endregion
        }
    }
