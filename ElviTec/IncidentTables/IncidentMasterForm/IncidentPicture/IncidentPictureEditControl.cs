/*
 * Binds the date, description and file path of a picture row to controls and previews the file at
 * that path in a zooming picture box. The constructor wires the base control's events.
 * InitializeControls sets captions and limits, and BindControlsEvent attaches the bindings.
 * EditControlDisplayedEvent sets enablement from EnableControls and reloads the preview, and
 * BeforeSaveRecordEvent links the row to its parent incident. The picker button and the display
 * handler both go through LoadPicture, which either loads the file or clears the image shown
 * before.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CancelEventArgs = System.ComponentModel.CancelEventArgs;
using ErrorMessageForm = ElviTec.Core.Shared.ErrorMessageForm;
using FormLabels = ElviTec.Core.ResourceFiles.FormLabels;
using StandardEditControl = ElviTec.Core.Standard.EditControl.StandardEditControl;
using ButtonLabels = ElviTec.Core.ResourceFiles.ButtonLabels;

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentPicture
{
    /// <summary>
    /// Edit control for one picture row of an incident: its date, description and file
    /// path. The image is shown from the path on disk, not stored in the row.
    /// </summary>
    public class IncidentPictureEditControl : StandardEditControl
    {
        private ElviTec.Core.Controls.TextBoxCtrl textPictureDescription;
        private System.Windows.Forms.Label labelPictureDateTime;
        private System.Windows.Forms.Label labelPictureFileName;
        private ElviTec.Core.Controls.TextBoxCtrl textPictureFileName;
        private System.Windows.Forms.Label labelPictureDescription;
        private ElviTec.Core.Controls.DateTimeStandard datePictureDateTime;
        private System.Windows.Forms.Button buttonPickPicture;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        public IncidentPictureEditControl()
        {
            InitializeComponent();

            BindControlsEvent += new EventHandler(IncidentPictureEditControl_BindControlsEvent);
            BeforeSaveRecordEvent += new CancelEventHandler(IncidentPictureEditControl_BeforeSaveRecordEvent);
            EditControlDisplayedEvent += new EventHandler(IncidentPictureEditControl_EditControlDisplayedEvent);
            InitializeControls += new EventHandler(IncidentPictureEditControl_InitializeControls);
            Resize += new EventHandler(IncidentPictureEditControl_Resize);

            buttonPickPicture.Click += new EventHandler(buttonPickPicture_Click);
        }

        /// <summary>
        /// The All files entry lets any file be picked. LoadPicture then tries to load it as an
        /// image, and a failure goes to its error dialog.
        /// </summary>
        private void buttonPickPicture_Click(object sender, EventArgs e)
        {
            OpenFileDialog picFile = new OpenFileDialog();

            picFile.RestoreDirectory = true;
            picFile.CheckFileExists = true;
            picFile.CheckPathExists = true;
            picFile.DefaultExt = "jpg";
            picFile.Filter = "Image Files(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
            picFile.Multiselect = false;
            picFile.ValidateNames = true;

            if (picFile.ShowDialog() == DialogResult.OK)
            {
                textPictureFileName.Text = picFile.FileName;
                // The preview refreshes as soon as a file is chosen, without waiting for the
                // record to be redisplayed.
                LoadPicture();
            }
        }

        private void IncidentPictureEditControl_BeforeSaveRecordEvent(object sender, CancelEventArgs e)
        {
            // Ties the row to its parent incident before every save, so new pictures
            // always carry the parent key.
            FormData.CurrentRow["IncidentMasterID"] = FormData.ForeignKey;
        }

        private void IncidentPictureEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            // OnValidation bindings move a change into the row when the control validates, not on
            // every keystroke.
            datePictureDateTime.DataBindings.Add("DateValue", FormData.DataRowBind, "PictureDateTime",
                true, DataSourceUpdateMode.OnValidation);

            textPictureDescription.DataBindings.Add("Text", FormData.DataRowBind, "PictureDescription",
                true, DataSourceUpdateMode.OnValidation);

            textPictureFileName.DataBindings.Add("Text", FormData.DataRowBind, "PictureFileName",
                true, DataSourceUpdateMode.OnValidation);
        }

        private void IncidentPictureEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            Boolean EnableAll = EnableControls;

            datePictureDateTime.Enabled = EnableAll;
            textPictureDescription.Enabled = EnableAll;
            // The path box is never editable, so the path changes only through the picker button,
            // which follows EnableControls like the other fields.
            textPictureFileName.Enabled = false;
            buttonPickPicture.Enabled = EnableAll;

            // Reloading on every display keeps the preview in step with the path of the record now
            // shown. It clears the preview when that record has no path or its file is missing.
            LoadPicture();
        }

        private void IncidentPictureEditControl_InitializeControls(object sender, EventArgs e)
        {
            labelPictureDateTime.Text = FormLabels.PictureDateTime;
            labelPictureDescription.Text = FormLabels.Description;
            labelPictureFileName.Text = FormLabels.FileName;
            buttonPickPicture.Text = ButtonLabels.PickPictureFile;

            textPictureFileName.MaxLength = 120;
            // These replace the designer's 30-character limits when this handler runs: 120 for the
            // path and 999999 for the description.
            textPictureDescription.MaxLength = 999999;
            textPictureDescription.ScrollBars = ScrollBars.Vertical;

            // Zoom scales the image to fit the box while keeping its aspect ratio.
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void IncidentPictureEditControl_Resize(object sender, EventArgs e)
        {
            // The picture box tracks the control's size less 470 pixels of width and 100 of
            // height. At the designer size of 1192 by 502 this gives 722 by 402.
            pictureBox1.Width = this.Width - 470;
            pictureBox1.Height = this.Height - 100;
        }

        private void LoadPicture()
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                // There are three outcomes. An existing file is loaded. A missing file or an empty
                // path clears any image already shown, so a picture from the previous record does
                // not stay on screen.
                if (textPictureFileName.Text != "")
                {
                    if (System.IO.File.Exists(textPictureFileName.Text))
                    {
                        pictureBox1.Load(textPictureFileName.Text);
                    }
                    else
                        if (pictureBox1.Image != null)
                        {
                            // Disposing before clearing frees the bitmap's resources now instead
                            // of leaving them for the garbage collector.
                            pictureBox1.Image.Dispose();
                            pictureBox1.Image = null;
                        }
                }
                else
                    if (pictureBox1.Image != null)
                    {
                        pictureBox1.Image.Dispose();
                        pictureBox1.Image = null;
                    }
            }
            catch (Exception except)
            {
                ErrorMessageForm errorMessage = new ErrorMessageForm();
                errorMessage.GenericError("Line #:  134", "ElviTec.IncidentTables.IncidentMasterForm.IncidentPicture.IncidentPictureEditControl - LoadPicture",
                    except);
                errorMessage.ShowDialog();
            }
            finally
            {
                // The finally block restores the default cursor even when the load throws.
                Cursor = Cursors.Default;
            }
        }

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
            this.textPictureDescription.Location = new System.Drawing.Point(39, 123);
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
            this.labelPictureDateTime.Location = new System.Drawing.Point(39, 76);
            this.labelPictureDateTime.Name = "labelPictureDateTime";
            this.labelPictureDateTime.Size = new System.Drawing.Size(126, 15);
            this.labelPictureDateTime.TabIndex = 1;
            this.labelPictureDateTime.Text = "labelPictureDateTime";
            // 
            // labelPictureFileName
            // 
            this.labelPictureFileName.AutoSize = true;
            this.labelPictureFileName.Location = new System.Drawing.Point(39, 290);
            this.labelPictureFileName.Name = "labelPictureFileName";
            this.labelPictureFileName.Size = new System.Drawing.Size(126, 15);
            this.labelPictureFileName.TabIndex = 5;
            this.labelPictureFileName.Text = "labelPictureFileName";
            // 
            // textPictureFileName
            // 
            this.textPictureFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textPictureFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textPictureFileName.Location = new System.Drawing.Point(39, 308);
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
            this.labelPictureDescription.Location = new System.Drawing.Point(39, 105);
            this.labelPictureDescription.Name = "labelPictureDescription";
            this.labelPictureDescription.Size = new System.Drawing.Size(134, 15);
            this.labelPictureDescription.TabIndex = 3;
            this.labelPictureDescription.Text = "labelPictureDescription";
            // 
            // datePictureDateTime
            // 
            this.datePictureDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.datePictureDateTime.Location = new System.Drawing.Point(181, 73);
            this.datePictureDateTime.Name = "datePictureDateTime";
            this.datePictureDateTime.Size = new System.Drawing.Size(150, 21);
            this.datePictureDateTime.TabIndex = 2;
            // 
            // buttonPickPicture
            // 
            this.buttonPickPicture.Location = new System.Drawing.Point(39, 380);
            this.buttonPickPicture.Name = "buttonPickPicture";
            this.buttonPickPicture.Size = new System.Drawing.Size(387, 31);
            this.buttonPickPicture.TabIndex = 7;
            this.buttonPickPicture.Text = "buttonPickPicture";
            this.buttonPickPicture.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(457, 76);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(632, 413);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // IncidentPictureEditControl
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
            this.Name = "IncidentPictureEditControl";
            this.Size = new System.Drawing.Size(1192, 502);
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
    }
}
