using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.InspectionModule.ActiveInspectionForm;
using ElviTec.Core.Shared;
using System.IO;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
    public class ActiveInspectionPictureEditControl : StandardEditControl
    {
        private TextBoxCtrl textPictureDescription;
        private Label labelPictureDateTime;
        private Label labelPictureFileName;
        private TextBoxCtrl textPictureFileName;
        private Label labelPictureDescription;
        private Core.Controls.DateTimeStandard datePictureDateTime;
        private Button buttonPickPicture;

        private PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveInspectionPictureEditControl));
            this.textPictureDescription = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelPictureDateTime = new System.Windows.Forms.Label();
            this.labelPictureFileName = new System.Windows.Forms.Label();
            this.textPictureFileName = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelPictureDescription = new System.Windows.Forms.Label();
            this.datePictureDateTime = new ElviTec.Core.Controls.DateTimeStandard();
            this.buttonPickPicture = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textPictureDescription
            // 
            this.textPictureDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPictureDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textPictureDescription.Location = new System.Drawing.Point(42, 124);
            this.textPictureDescription.MaxLength = 30;
            this.textPictureDescription.Multiline = true;
            this.textPictureDescription.Name = "textPictureDescription";
            this.textPictureDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textPictureDescription.Size = new System.Drawing.Size(387, 154);
            this.textPictureDescription.TabIndex = 4;
            // 
            // labelPictureDateTime
            // 
            this.labelPictureDateTime.AutoSize = true;
            this.labelPictureDateTime.Location = new System.Drawing.Point(42, 76);
            this.labelPictureDateTime.Name = "labelPictureDateTime";
            this.labelPictureDateTime.Size = new System.Drawing.Size(126, 15);
            this.labelPictureDateTime.TabIndex = 1;
            this.labelPictureDateTime.Text = "labelPictureDateTime";
            // 
            // labelPictureFileName
            // 
            this.labelPictureFileName.AutoSize = true;
            this.labelPictureFileName.Location = new System.Drawing.Point(42, 287);
            this.labelPictureFileName.Name = "labelPictureFileName";
            this.labelPictureFileName.Size = new System.Drawing.Size(126, 15);
            this.labelPictureFileName.TabIndex = 5;
            this.labelPictureFileName.Text = "labelPictureFileName";
            // 
            // textPictureFileName
            // 
            this.textPictureFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPictureFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textPictureFileName.Location = new System.Drawing.Point(42, 305);
            this.textPictureFileName.MaxLength = 30;
            this.textPictureFileName.Multiline = true;
            this.textPictureFileName.Name = "textPictureFileName";
            this.textPictureFileName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textPictureFileName.Size = new System.Drawing.Size(387, 66);
            this.textPictureFileName.TabIndex = 6;
            // 
            // labelPictureDescription
            // 
            this.labelPictureDescription.AutoSize = true;
            this.labelPictureDescription.Location = new System.Drawing.Point(42, 106);
            this.labelPictureDescription.Name = "labelPictureDescription";
            this.labelPictureDescription.Size = new System.Drawing.Size(134, 15);
            this.labelPictureDescription.TabIndex = 3;
            this.labelPictureDescription.Text = "labelPictureDescription";
            
            // 
            // datePictureDateTime
            // 
            this.datePictureDateTime.DateValue = ((object)(resources.GetObject("datePictureDateTime.DateValue")));
            this.datePictureDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.datePictureDateTime.Location = new System.Drawing.Point(181, 73);
            this.datePictureDateTime.Name = "datePictureDateTime";
            this.datePictureDateTime.Size = new System.Drawing.Size(150, 21);
            this.datePictureDateTime.TabIndex = 2;
            // 
            // buttonPickPicture
            // 
            this.buttonPickPicture.Location = new System.Drawing.Point(42, 377);
            this.buttonPickPicture.Name = "buttonPickPicture";
            this.buttonPickPicture.Size = new System.Drawing.Size(387, 31);
            this.buttonPickPicture.TabIndex = 7;
            this.buttonPickPicture.Text = "buttonPickPicture";
            this.buttonPickPicture.UseVisualStyleBackColor = true;

            //pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(457, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(619, 364);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
           

            // 
            // ActiveInspectionPictureEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonPickPicture);
            this.Controls.Add(this.textPictureDescription);
            this.Controls.Add(this.labelPictureFileName);
            this.Controls.Add(this.datePictureDateTime);
            this.Controls.Add(this.labelPictureDateTime);
            this.Controls.Add(this.labelPictureDescription);
            this.Controls.Add(this.textPictureFileName);
            this.Name = "ActiveInspectionPictureEditControl";
            this.Size = new System.Drawing.Size(1099, 468);
            this.Controls.SetChildIndex(this.textPictureFileName, 0);
            this.Controls.SetChildIndex(this.labelPictureDescription, 0);
            this.Controls.SetChildIndex(this.labelPictureDateTime, 0);
            this.Controls.SetChildIndex(this.datePictureDateTime, 0);
            this.Controls.SetChildIndex(this.labelPictureFileName, 0);
            this.Controls.SetChildIndex(this.textPictureDescription, 0);
            this.Controls.SetChildIndex(this.buttonPickPicture, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        public ActiveInspectionPictureEditControl()
        {

            InitializeComponent();
            BindControlsEvent += ActiveInspectionPictureEditControl_BindControlsEvent;
            BeforeSaveRecordEvent += ActiveInspectionPictureEditControl_BeforeSaveRecordEvent;
            EditControlDisplayedEvent += ActiveInspectionPictureEditControl_EditControlDisplayedEvent;
            InitializeControls += ActiveInspectionPictureEditControl_InitializeControls;
            Resize += ActiveInspectionPictureEditControl_Resize;
            SetFocusToFirstControl += ActiveInspectionPictureEditControl_SetFocusToFirstControl;
            buttonPickPicture.Click += buttonPickPicture_Click;
        }

        #region  “ === Events“

        private void buttonPickPicture_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog();
            open.RestoreDirectory = true;
            open.CheckFileExists = true;
            open.CheckPathExists = true;
            open.DefaultExt = "jpg";
            open.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
            open.Multiselect = false;
            open.ValidateNames = true;
            if (open.ShowDialog() == DialogResult.OK)
            {
                textPictureFileName.Text = open.FileName;
                LoadPicture();
            }
        }

        private void ActiveInspectionPictureEditControl_BeforeSaveRecordEvent(object sender, System.EventArgs e)
        {
            FormData.CurrentRow["ActiveInspectionID"] = FormData.ForeignKey;
        }

        private void ActiveInspectionPictureEditControl_BindControlsEvent(object sender, System.EventArgs e)
        {
            datePictureDateTime.DataBindings.Add("DateValue", FormData.DataRowBind, "PictureDateTime", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            textPictureDescription.DataBindings.Add("Text", FormData.DataRowBind, "PictureDescription", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
            textPictureFileName.DataBindings.Add("Text", FormData.DataRowBind, "PictureFileName", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation);
        }

        private void ActiveInspectionPictureEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
        {
            var controls = EnableControls;
            datePictureDateTime.Enabled = controls;
            textPictureDescription.Enabled = controls;
            textPictureFileName.Enabled = false;
            LoadPicture();
        }

        private void ActiveInspectionPictureEditControl_InitializeControls(object sender, System.EventArgs e)
        {
            labelPictureDateTime.Text = Core.ResourceFiles.FormLabels.PictureDateTime;
            labelPictureDescription.Text = Core.ResourceFiles.FormLabels.Description;
            labelPictureFileName.Text = Core.ResourceFiles.FormLabels.FileName;
            buttonPickPicture.Text = Core.ResourceFiles.ButtonLabels.PickPictureFile;
            textPictureFileName.MaxLength = 120;
            textPictureDescription.MaxLength = 999999;
            textPictureDescription.ScrollBars = ScrollBars.Vertical;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void ActiveInspectionPictureEditControl_Resize(object sender, EventArgs e)
        {
            pictureBox1.Width = Width - 470;
            pictureBox1.Height = Height - 100;
        }

        private void ActiveInspectionPictureEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
        {
            datePictureDateTime.Focus();
        }

        #endregion

        #region  “ === Procedures“

        private void LoadPicture()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (textPictureFileName.Text != "")
                {
                    if ((File.Exists(textPictureFileName.Text)))
                    {
                        pictureBox1.Load(textPictureFileName.Text);
                    }
                    else
                    {
                        if (pictureBox1.Image != null)
                        {
                            pictureBox1.Image.Dispose();
                            pictureBox1.Image = null;
                        }
                    }
                }
                else
                {
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Dispose();
                        pictureBox1.Image = null;
                    }
                }
            }
            catch (Exception ex)
            {
                var message = new ErrorMessageForm { };
                message.GenericError("Line #:  134", "ElviTec.ActiveInspectionTables.ActiveInspectionMasterForm.ActiveInspectionPicture.ActiveInspectionPictureEditControl - LoadPicture", ex);
                message.ShowDialog();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion


    }

}
