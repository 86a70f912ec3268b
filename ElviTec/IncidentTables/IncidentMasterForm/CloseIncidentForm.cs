/*
 * Modal dialog that collects the completion date, name, title and phone of whoever completed an
 * incident. The constructor builds the controls. The Load handler then fills in captions from the
 * resource files, sets the date to the current time and wires the two buttons. Each button sets
 * DialogResult before closing, and the caller then reads the four properties, which return
 * whatever the controls hold with no validation here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ResourceFiles = ElviTec.Core.ResourceFiles;
using ElviTec.Core.Controls;
using ElviTec.Core.Standard;

namespace ElviTec.IncidentTables.IncidentMasterForm
{
	/// <summary>
	/// Dialog that asks for the completion details before an incident is closed. OK means close and
	/// Cancel leaves the incident open.
	/// </summary>
	class CloseIncidentForm : StandardForm
	{
		private Button buttonCloseIncident;
		private Button buttonCancel;
		private Label labelDateCompleted;
		private Label labelCompletedBy;
		private Label labelTitle;
		private Label labelPhone;
		private DateTimeStandard dateCompleted;
		private TextBoxCtrl textCompletedBy;
		private TextBoxCtrl textTitle;
		private PhoneNumber phoneCompletedBy;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.buttonCloseIncident = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelDateCompleted = new System.Windows.Forms.Label();
			this.labelCompletedBy = new System.Windows.Forms.Label();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelPhone = new System.Windows.Forms.Label();
			this.dateCompleted = new ElviTec.Core.Controls.DateTimeStandard();
			this.textCompletedBy = new ElviTec.Core.Controls.TextBoxCtrl();
			this.textTitle = new ElviTec.Core.Controls.TextBoxCtrl();
			this.phoneCompletedBy = new ElviTec.Core.Controls.PhoneNumber();
			this.SuspendLayout();
			// 
			// labelDateCompleted
			// 
			this.labelDateCompleted.AutoSize = true;
			this.labelDateCompleted.Location = new System.Drawing.Point(39, 34);
			this.labelDateCompleted.Name = "labelDateCompleted";
			this.labelDateCompleted.TabIndex = 0;
			this.labelDateCompleted.Text = "labelDateCompleted";
			// 
			// dateCompleted
			// 
			this.dateCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F);
			this.dateCompleted.Location = new System.Drawing.Point(175, 31);
			this.dateCompleted.Name = "dateCompleted";
			this.dateCompleted.Size = new System.Drawing.Size(150, 21);
			this.dateCompleted.TabIndex = 1;
			// 
			// labelCompletedBy
			// 
			this.labelCompletedBy.AutoSize = true;
			this.labelCompletedBy.Location = new System.Drawing.Point(39, 63);
			this.labelCompletedBy.Name = "labelCompletedBy";
			this.labelCompletedBy.TabIndex = 2;
			this.labelCompletedBy.Text = "labelCompletedBy";
			// 
			// textCompletedBy
			// 
			this.textCompletedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textCompletedBy.Location = new System.Drawing.Point(175, 60);
			this.textCompletedBy.MaxLength = 30;
			this.textCompletedBy.Name = "textCompletedBy";
			this.textCompletedBy.Size = new System.Drawing.Size(280, 21);
			this.textCompletedBy.TabIndex = 3;
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Location = new System.Drawing.Point(39, 92);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.TabIndex = 4;
			this.labelTitle.Text = "labelTitle";
			// 
			// textTitle
			// 
			this.textTitle.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textTitle.Location = new System.Drawing.Point(175, 89);
			this.textTitle.MaxLength = 30;
			this.textTitle.Name = "textTitle";
			this.textTitle.Size = new System.Drawing.Size(280, 21);
			this.textTitle.TabIndex = 5;
			// 
			// labelPhone
			// 
			this.labelPhone.AutoSize = true;
			this.labelPhone.Location = new System.Drawing.Point(39, 121);
			this.labelPhone.Name = "labelPhone";
			this.labelPhone.TabIndex = 6;
			this.labelPhone.Text = "labelPhone";
			// 
			// phoneCompletedBy
			// 
			this.phoneCompletedBy.Location = new System.Drawing.Point(175, 118);
			this.phoneCompletedBy.Name = "phoneCompletedBy";
			this.phoneCompletedBy.Size = new System.Drawing.Size(150, 21);
			this.phoneCompletedBy.TabIndex = 7;
			// 
			// buttonCloseIncident
			// 
			this.buttonCloseIncident.Location = new System.Drawing.Point(516, 29);
			this.buttonCloseIncident.Name = "buttonCloseIncident";
			this.buttonCloseIncident.Size = new System.Drawing.Size(175, 32);
			this.buttonCloseIncident.TabIndex = 8;
			this.buttonCloseIncident.Text = "buttonCloseIncident";
			this.buttonCloseIncident.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(516, 69);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(175, 32);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CloseIncidentForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(735, 180);
			this.Controls.Add(this.phoneCompletedBy);
			this.Controls.Add(this.labelPhone);
			this.Controls.Add(this.textTitle);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textCompletedBy);
			this.Controls.Add(this.labelCompletedBy);
			this.Controls.Add(this.dateCompleted);
			this.Controls.Add(this.labelDateCompleted);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonCloseIncident);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CloseIncidentForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CloseIncidentForm";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;

		public CloseIncidentForm()
		{
			InitializeComponent();
			// Captions, the default date and both button handlers are set up in Load rather than
			// here, so they take effect just before the form is first shown.
			this.Load += new EventHandler(CloseIncidentForm_Load);
		}

		private void CloseIncidentForm_Load(object sender, EventArgs e)
		{
			this.Text = ResourceFiles.FormNames.IncidentMasterForm;
			this.labelDateCompleted.Text = ResourceFiles.FormLabels.DateCompleted;
			this.labelCompletedBy.Text = ResourceFiles.FormLabels.CompletedBy;
			this.labelTitle.Text = ResourceFiles.FormLabels.Title;
			this.labelPhone.Text = ResourceFiles.FormLabels.Phone;
			// The completion date starts as the moment the dialog loads, and the user may change
			// it before confirming.
			this.dateCompleted.DateValue = DateTime.Now;
			this.buttonCloseIncident.Text = ResourceFiles.ButtonLabels.CloseIncident;
			this.buttonCancel.Text = ResourceFiles.ButtonLabels.Cancel;
			this.buttonCancel.Click += new EventHandler(buttonCancel_Click);
			this.buttonCloseIncident.Click += new EventHandler(buttonCloseIncident_Click);
		}

		private void buttonCloseIncident_Click(object sender, EventArgs e)
		{
			// The caller closes the incident only when the result is OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close is what lets the caller tell Cancel apart from the
			// Close Incident button.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Read by the caller after the dialog closes. Convert.ToDateTime gives DateTime.MinValue
		/// for an empty date box.
		/// </summary>
		public DateTime CompleteDate
		{
			get { return Convert.ToDateTime(this.dateCompleted.DateValue); }
		}

		public string CompletedBy
		{
			// The designer settings uppercase typed input and limit it to 30 characters, and the
			// title box below has the same settings.
			get { return this.textCompletedBy.Text; }
		}

		public string CompletedByTitle
		{
			get { return this.textTitle.Text; }
		}

		public string CompletedByPhone
		{
			get { return this.phoneCompletedBy.Text; }
		}
	}
}
