/*
 * Edit panel for a single class-code record, with a code box and a multiline notes box. The
 * constructor builds the controls and then subscribes four handlers to events of the base edit
 * control. One fills the labels with localized text, one binds both boxes to the form data's
 * current row, one gives the code box first focus, and one sets which boxes are enabled each time
 * the panel is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Controls;


namespace ElviTec.MasterTables.ClassForm
{
	internal sealed class ClassEditControl : StandardEditControl
	{
        private Label labelTrainingClassCode;
        private TextBoxCtrl textTrainingClassCode;
        private TextBoxCtrl textNotes;
        private Label labelNotes;
        private IContainer components = null;
        public ClassEditControl() : base()
		{
			InitializeComponent();
            this.HelpTopic = "Class Code Table";

			BindControlsEvent += ClassEditControl_BindControlsEvent;
			SetFocusToFirstControl += ClassEditControl_SetFocusToFirstControl;
			EditControlDisplayedEvent += ClassEditControl_EditControlDisplayedEvent;
			InitializeControls += ClassEditControl_InitializeControls;
        }

		private void ClassEditControl_BindControlsEvent(Object sender, EventArgs e)
		{
			if (FormData.DataRowBind != null)
			{
				// Typed text is written to the row's TrainingClassCode column when the box
				// validates, not on each keystroke. If DataRowBind is null, both boxes stay
				// unbound.
				textTrainingClassCode.DataBindings.Add("Text", FormData.DataRowBind, "TrainingClassCode", true, DataSourceUpdateMode.OnValidation);
				textNotes.DataBindings.Add("Text", FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
			}
		}
		private void ClassEditControl_EditControlDisplayedEvent(Object sender, EventArgs e)
		{
			bool enableControls = EnableControls;

			// An unknown-code record keeps its code box disabled even when editing is allowed,
			// while the notes box still follows EnableControls.
			if (FormData.IsUnknownCode)
			{
				textTrainingClassCode.Enabled = false;
			}
			else
			{
				textTrainingClassCode.Enabled = enableControls;
			}

			textNotes.Enabled = enableControls;
		}

		private void ClassEditControl_InitializeControls(Object sender, EventArgs e)
		{
			labelTrainingClassCode.Text = FormLabels.TrainingClassCode;
			labelNotes.Text = FormLabels.Notes;
		}

		private void ClassEditControl_SetFocusToFirstControl(Object sender, EventArgs e)
		{
			textTrainingClassCode.Focus();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        // ReSharper disable UseIndexedProperty
        private void InitializeComponent()
		{
            this.labelTrainingClassCode = new System.Windows.Forms.Label();
            this.textTrainingClassCode = new ElviTec.Core.Controls.TextBoxCtrl();
            this.textNotes = new ElviTec.Core.Controls.TextBoxCtrl();
            this.labelNotes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTrainingClassCode
            // 
            this.labelTrainingClassCode.AutoSize = true;
            this.labelTrainingClassCode.Location = new System.Drawing.Point(47, 122);
            this.labelTrainingClassCode.Name = "labelTrainingClassCode";
            this.labelTrainingClassCode.Size = new System.Drawing.Size(93, 15);
            this.labelTrainingClassCode.TabIndex = 1;
            this.labelTrainingClassCode.Text = "labelTrainingClassCode";
            // 
            // textTrainingClassCode
            // 
            this.textTrainingClassCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textTrainingClassCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textTrainingClassCode.Location = new System.Drawing.Point(172, 119);
            this.textTrainingClassCode.MaxLength = 30;
            this.textTrainingClassCode.Name = "textTrainingClassCode";
            this.textTrainingClassCode.Size = new System.Drawing.Size(273, 21);
            this.textTrainingClassCode.TabIndex = 2;
            // 
            // textNotes
            // 
            this.textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.textNotes.Location = new System.Drawing.Point(172, 148);
            this.textNotes.MaxLength = 999999;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.Size = new System.Drawing.Size(513, 197);
            this.textNotes.TabIndex = 4;
            // 
            // labelNotes
            // 
            this.labelNotes.AutoSize = true;
            this.labelNotes.Location = new System.Drawing.Point(47, 151);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(120, 15);
            this.labelNotes.TabIndex = 3;
            this.labelNotes.Text = "labelNotes";
            // 
            // ClassEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.textNotes);
            this.Controls.Add(this.labelNotes);
            this.Controls.Add(this.textTrainingClassCode);
            this.Controls.Add(this.labelTrainingClassCode);
            this.Name = "ClassEditControl";
            this.Size = new System.Drawing.Size(824, 399);
            this.Controls.SetChildIndex(this.labelTrainingClassCode, 0);
            this.Controls.SetChildIndex(this.textTrainingClassCode, 0);
            this.Controls.SetChildIndex(this.labelNotes, 0);
            this.Controls.SetChildIndex(this.textNotes, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		// ReSharper restore UseIndexedProperty

	}
}
