using System;
using System.Windows.Forms;
using System.Drawing;
using ElviTec.Core.Standard;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Utilities
{
    public class AboutPririRixForm : StandardDataForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutPririRixForm));
            buttonOK = new System.Windows.Forms.Button();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblVersion = new System.Windows.Forms.Label();
            lblCopyRight = new System.Windows.Forms.Label();
            lblCompanyName = new System.Windows.Forms.Label();
            lblElviTec = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(456, 329);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(105, 30);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Snow;
            pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(305, 391);
            pictureBox1.TabIndex = 4;
            pictureBox1.TabStop = false;
            // 
            // lblVersion
            // 
            lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            lblVersion.Location = new System.Drawing.Point(334, 261);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(348, 23);
            lblVersion.TabIndex = 7;
            lblVersion.Text = "lblVersion";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCopyRight
            // 
            lblCopyRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            lblCopyRight.Location = new System.Drawing.Point(334, 286);
            lblCopyRight.Name = "lblCopyRight";
            lblCopyRight.Size = new System.Drawing.Size(348, 23);
            lblCopyRight.TabIndex = 8;
            lblCopyRight.Text = "lblCopyright";
            lblCopyRight.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCompanyName
            // 
            lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            lblCompanyName.Location = new System.Drawing.Point(334, 137);
            lblCompanyName.Name = "lblCompanyName";
            lblCompanyName.Size = new System.Drawing.Size(348, 97);
            lblCompanyName.TabIndex = 6;
            lblCompanyName.Text = "Example Software Co.\r\n100 Main Street\r\nSuite 100\r\nAnytown, ST  00000\r" +
                "\n(555) 555-0100\r\n";
            lblCompanyName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblElviTec
            // 
            lblElviTec.Font = new System.Drawing.Font("Calibri", 42F, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Bold);
            lblElviTec.Location = new System.Drawing.Point(311, 9);
            lblElviTec.Name = "lblElviTec";
            lblElviTec.Size = new System.Drawing.Size(371, 108);
            lblElviTec.TabIndex = 9;
            lblElviTec.Text = "PririRix VB";
            lblElviTec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AboutPririRixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(694, 391);
            this.Controls.Add(lblVersion);
            this.Controls.Add(lblCopyRight);
            this.Controls.Add(lblCompanyName);
            this.Controls.Add(lblElviTec);
            this.Controls.Add(pictureBox1);
            this.Controls.Add(buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 415);
            this.Name = "AboutPririRixForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AboutPririRixForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblElviTec;
        private System.ComponentModel.IContainer components = null;

        public AboutPririRixForm()
        {
            InitializeComponent();
            // Sets the same 700 by 415 minimum that InitializeComponent already applies, so both
            // places must change together.
            this.MinimumSize = new Size(700, 415);
            InitializeFormControls += new EventHandler(AboutPririRixForm_InitializeFormControls);
        }

        /// <summary>
        /// The designer placeholders stay visible until this runs.
        /// </summary>
        void AboutPririRixForm_InitializeFormControls(object sender, EventArgs e)
        {
            this.Text = FormNames.AboutPririRixForm;

            ProgramAttributes pa = new ProgramAttributes();

            pictureBox1.Image = Images.PririRixLogo;
            this.Icon = Images.PririRixIcon;

            lblVersion.Text = pa.VersionNumber;
            lblCopyRight.Text = pa.Copyright;

            buttonOK.Text = ButtonLabels.OK;
            // The Click handler is attached only here, so the OK button does nothing until
            // InitializeFormControls has been raised.
            buttonOK.Click += new EventHandler(buttonOK_Click);
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
