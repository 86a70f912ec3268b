/*
 * Shows a small confirmation dialog that asks whether to create an active inspection and reports
 * the choice through DialogResult. When the form loads, it reads the window, instruction and
 * button captions from resource classes, replacing the designer placeholders, and attaches the
 * click handlers. The create button closes the dialog with Yes and the cancel button with No, so a
 * caller using ShowDialog receives that value. Closing through the title-bar box under ShowDialog
 * gives Cancel instead, so only Yes means the create button was pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Standard;
using ElviTec.Core.DataProvider;
using ElviTec.DataProviders;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
    public class CreateActiveInspectionForm : StandardForm
    {
        #region CreateActiveInspectionForm Class Constructor/Destructor

        public CreateActiveInspectionForm()
        {
            InitializeComponent();
            // Captions and click handlers are applied in Load, which runs once before the form is
            // first shown, so each handler is attached once.
            Load += new EventHandler(CreateActiveInspectionForm_Load);
        }
        void CreateActiveInspectionForm_Load(object sender, EventArgs e)
        {
            this.Text = FormNames.CreateActiveInspectionForm;

            labelInstructions.Text = MessageText.CreateActiveInspectionInstructions;
            buttonCreateActiveInspection.Text = ButtonLabels.CreateActiveInspection;
            buttonCancel.Text = ButtonLabels.Cancel;

            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            buttonCreateActiveInspection.Click += new EventHandler(buttonCreateActiveInspection_Click);
        }
        void buttonCreateActiveInspection_Click(object sender, EventArgs e)
        {
            // Yes is set before Close so the value is in place when ShowDialog returns.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }
        void buttonCancel_Click(object sender, EventArgs e)
        {
            // No distinguishes an explicit cancel from closing the window, which yields Cancel.
            DialogResult = System.Windows.Forms.DialogResult.No;
            Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion CreateActiveInspectionForm Class Constructor/Destructor

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInstructions = new System.Windows.Forms.Label();
            this.buttonCreateActiveInspection = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.Location = new System.Drawing.Point(39, 31);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(345, 99);
            this.labelInstructions.TabIndex = 0;
            this.labelInstructions.Text = "labelInstructions";
            // 
            // buttonCreateActiveInspection
            // 
            this.buttonCreateActiveInspection.Location = new System.Drawing.Point(406, 27);
            this.buttonCreateActiveInspection.Name = "buttonCreateActiveInspection";
            this.buttonCreateActiveInspection.Size = new System.Drawing.Size(175, 32);
            this.buttonCreateActiveInspection.TabIndex = 1;
            this.buttonCreateActiveInspection.Text = "buttonCreateActiveInspection";
            this.buttonCreateActiveInspection.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(406, 67);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(175, 32);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CreateActiveInspectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSalmon;
            this.ClientSize = new System.Drawing.Size(604, 212);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCreateActiveInspection);
            this.Controls.Add(this.labelInstructions);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(620, 250);
            this.Name = "CreateActiveInspectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreateActiveInspectionForm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.Button buttonCreateActiveInspection;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.IContainer components = null;
    }
}
