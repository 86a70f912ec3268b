/*
 * Modal dialog that collects a completion date for posting an active inspection. The constructor
 * builds the controls and hooks Load. Load fills the label and button captions from resource
 * strings, sets the date and attaches the button handlers. Each button sets DialogResult and
 * closes the form, and the caller reads CompletedDateTime once ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core;
using ElviTec.Core.Controls;
using ElviTec.Core.Standard;
using ResourceFiles = ElviTec.Core.ResourceFiles;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
	/// <summary>
	/// Dialog that asks for a completion date before an active inspection is posted. Yes means post
	/// and No means cancel.
	/// </summary>
	public class PostActiveInspectionForm : StandardForm
	{
		private Label labelInstructions;
		private Button buttonPostActiveInspection;
		private Button buttonCancel;
		private Label labelDateCompleted;
		/// <summary>
		/// The value of this control is the only source for CompletedDateTime.
		/// </summary>
		private DateTimeStandard dateTimeCompleted;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The captions set here, and the designer date value, are replaced on Load by resource
		/// strings and the current time.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PostActiveInspectionForm));
			this.labelInstructions = new System.Windows.Forms.Label();
			this.buttonPostActiveInspection = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelDateCompleted = new System.Windows.Forms.Label();
			this.dateTimeCompleted = new ElviTec.Core.Controls.DateTimeStandard();
			this.SuspendLayout();
			// 
			// labelInstructions
			// 
			this.labelInstructions.Location = new System.Drawing.Point(39, 31);
			this.labelInstructions.Name = "labelInstructions";
			this.labelInstructions.Size = new System.Drawing.Size(448, 111);
			this.labelInstructions.TabIndex = 0;
			this.labelInstructions.Text = "labelInstructions";
			// 
			// buttonPostActiveInspection
			// 
			this.buttonPostActiveInspection.Location = new System.Drawing.Point(516, 29);
			this.buttonPostActiveInspection.Name = "buttonPostActiveInspection";
			this.buttonPostActiveInspection.Size = new System.Drawing.Size(175, 32);
			this.buttonPostActiveInspection.TabIndex = 3;
			this.buttonPostActiveInspection.Text = "buttonPostActiveInspection";
			this.buttonPostActiveInspection.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(516, 69);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(175, 32);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// labelDateCompleted
			// 
			this.labelDateCompleted.AutoSize = true;
			this.labelDateCompleted.Location = new System.Drawing.Point(229, 166);
			this.labelDateCompleted.Name = "labelDateCompleted";
			this.labelDateCompleted.Size = new System.Drawing.Size(120, 15);
			this.labelDateCompleted.TabIndex = 1;
			this.labelDateCompleted.Text = "labelDateCompleted";
			// 
			// dateTimeCompleted
			// 
			this.dateTimeCompleted.DateValue = ((object)(resources.GetObject("dateTimeCompleted.DateValue")));
			this.dateTimeCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F);
			this.dateTimeCompleted.Location = new System.Drawing.Point(355, 163);
			this.dateTimeCompleted.Name = "dateTimeCompleted";
			this.dateTimeCompleted.Size = new System.Drawing.Size(150, 21);
			this.dateTimeCompleted.TabIndex = 2;
			// 
			// PostActiveInspectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightSalmon;
			this.ClientSize = new System.Drawing.Size(735, 222);
			this.Controls.Add(this.dateTimeCompleted);
			this.Controls.Add(this.labelDateCompleted);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonPostActiveInspection);
			this.Controls.Add(this.labelInstructions);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PostActiveInspectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PostActiveInspectionForm";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;

		public PostActiveInspectionForm()
		{
			InitializeComponent();
			this.Load += new EventHandler(PostActiveInspectionForm_Load);
		}

		private void PostActiveInspectionForm_Load(object sender, EventArgs e)
		{
			this.Text = ResourceFiles.FormNames.ActiveInspectionForm;
			this.labelInstructions.Text = Core.ResourceFiles.MessageText.PostActiveInspectionInstructions;
			this.labelDateCompleted.Text = ResourceFiles.FormLabels.DateCompleted;
			// The completion date defaults to the current local date and time.
			this.dateTimeCompleted.DateValue = DateTime.Now;
			this.buttonPostActiveInspection.Text = ResourceFiles.ButtonLabels.PostActiveInspection;
			this.buttonCancel.Text = ResourceFiles.ButtonLabels.Cancel;
			this.buttonCancel.Click += new EventHandler(buttonCancel_Click);
			// The click handlers are attached on Load. ShowDialog loads the form first, so they
			// are in place before the user can click.
			this.buttonPostActiveInspection.Click += new EventHandler(buttonPostActiveInspection_Click);
		}

		private void buttonPostActiveInspection_Click(object sender, EventArgs e)
		{
			// The caller posts only when the result is Yes. Closing the dialog any other way never
			// yields Yes.
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// With No, the caller skips posting and opens no SQL transaction.
			this.DialogResult = DialogResult.No;
			this.Close();
		}

		/// <summary>
		/// Read by the caller after the dialog closes. Convert.ToDateTime gives DateTime.MinValue
		/// for a null value and throws if the value is not a date.
		/// </summary>
		public DateTime CompletedDateTime
		{
			get
			{
				// DateValue is typed as object, so it has to be converted before it can be
				// returned as a DateTime.
				return Convert.ToDateTime(this.dateTimeCompleted.DateValue);
			}
		}
	}
}
