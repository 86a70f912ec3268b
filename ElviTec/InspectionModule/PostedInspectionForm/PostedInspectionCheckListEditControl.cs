/*
 * Edits one checklist item of a posted inspection. It binds item number, passed flag, description
 * and notes to the current data row, and sets label texts and length limits at initialization.
 * When shown, it enables or disables the inputs according to EnableControls. Before each save it
 * stamps the parent key into the row. Resizing stretches the description and notes boxes with the
 * panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ElviTec.Core.Controls;
using ElviTec.Core.Shared;
using ElviTec.DataProviders.PostedInspectionTables.PostedInspectionCheckListTable;
using Convert = System.Convert;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.BrowseControl;

namespace ElviTec.InspectionModule.PostedInspectionForm
{
	public class PostedInspectionCheckListEditControl: StandardEditControl
	{
		private TextBoxCtrl textNotes;
		private System.Windows.Forms.Label labelItemNumber;
		private System.Windows.Forms.Label labelItemDescription;
		private System.Windows.Forms.Label labelNotes;
		private TextBoxCtrl textItemDescription;
		private NumberStandard numberItemNumber;
		private CheckBoxCtrl checkPassed;
		private System.Windows.Forms.Label labelPassed;
		private System.ComponentModel.IContainer components = null;
	
		public PostedInspectionCheckListEditControl() : base()
		{
			//this call is required by the Windows Form Designer.
			InitializeComponent();

			BindControlsEvent += PostedInspectionCheckListEditControl_BindControlsEvent;
			BeforeSaveRecordEvent += PostedInspectionCheckListEditControl_BeforeSaveRecordEvent;
			EditControlDisplayedEvent += PostedInspectionCheckListEditControl_EditControlDisplayedEvent;
			InitializeControls += PostedInspectionCheckListEditControl_InitializeControls;
			this.SizeChanged += PostedInspectionCheckListEditControl_SizeChanged;
		}

		private void PostedInspectionCheckListEditControl_BeforeSaveRecordEvent(object sender, EventArgs e)
		{
			// PostedInspectionID has no bound input, so before each save this copies
			// FormData.ForeignKey into that column, tying the item to its parent posted
			// inspection.
			FormData.CurrentRow["PostedInspectionID"] = Convert.ToInt32(FormData.ForeignKey);
		}

		private void PostedInspectionCheckListEditControl_BindControlsEvent(object sender, EventArgs e)
		{
			// With OnValidation, each value is written back to the row only when its input
			// validates, typically on leaving the input, not on every keystroke.
			numberItemNumber.DataBindings.Add("NumberValue", FormData.DataRowBind, "ItemNumber", true, DataSourceUpdateMode.OnValidation);
			checkPassed.DataBindings.Add("Checked", FormData.DataRowBind, "Passed", true, DataSourceUpdateMode.OnValidation);
			textItemDescription.DataBindings.Add("Text", FormData.DataRowBind, "ItemDescription", true, DataSourceUpdateMode.OnValidation);
			textNotes.DataBindings.Add("Text", FormData.DataRowBind, "Notes", true, DataSourceUpdateMode.OnValidation);
		}
		
		private void PostedInspectionCheckListEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
		{
			// All four inputs share one flag, so they are always either all editable or all
			// locked.
			bool enable = this.EnableControls;

			numberItemNumber.Enabled = enable;
			checkPassed.Enabled = enable;
			textItemDescription.Enabled = enable;
			textNotes.Enabled = enable;
		}

		private void PostedInspectionCheckListEditControl_InitializeControls(object sender, EventArgs e)
		{
			labelItemNumber.Text = Core.ResourceFiles.FormLabels.ItemNumber;
			labelPassed.Text = Core.ResourceFiles.FormLabels.Passed;
			labelItemDescription.Text = Core.ResourceFiles.FormLabels.ItemDescription;
			labelNotes.Text = Core.ResourceFiles.FormLabels.Notes;
			
			// These limits replace the designer's MaxLength of 30, because this handler runs after
			// InitializeComponent; 999999 makes notes effectively unlimited.
			textItemDescription.MaxLength = 80;

			textNotes.MaxLength = 999999;
			textNotes.ScrollBars = ScrollBars.Vertical;
		}
		
		private void PostedInspectionCheckListEditControl_SizeChanged(object sender, EventArgs e)
		{
			// Both boxes start at x=188, so width minus 220 leaves a 32-pixel right margin. At the
			// designer size of 1192 by 502, they get width 972 and the notes box gets height 272.
			textItemDescription.Width = this.Width - 220;
			textNotes.Width = this.Width - 220;
			textNotes.Height = this.Height - 230;

		}
		protected override void Dispose(bool disposing)
		{
				if (disposing && components != null) {
						components.Dispose();
				}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.textNotes = new TextBoxCtrl();
			this.labelItemNumber = new System.Windows.Forms.Label();
			this.labelItemDescription = new System.Windows.Forms.Label();
			this.labelNotes = new System.Windows.Forms.Label();
			this.textItemDescription = new TextBoxCtrl();
			this.numberItemNumber = new NumberStandard();
			this.checkPassed = new CheckBoxCtrl();
			this.labelPassed = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//textNotes
			//
			this.textNotes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
			this.textNotes.Location = new System.Drawing.Point(188, 182);
			this.textNotes.MaxLength = 30;
			this.textNotes.Multiline = true;
			this.textNotes.Name = "textNotes";
			this.textNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textNotes.Size = new System.Drawing.Size(819, 268);
			this.textNotes.TabIndex = 8;
			//
			//labelItemNumber
			//
			this.labelItemNumber.AutoSize = true;
			this.labelItemNumber.Location = new System.Drawing.Point(48, 98);
			this.labelItemNumber.Name = "labelItemNumber";
			this.labelItemNumber.Size = new System.Drawing.Size(103, 15);
			this.labelItemNumber.TabIndex = 1;
			this.labelItemNumber.Text = "labelItemNumber";
			//
			//labelItemDescription
			//
			this.labelItemDescription.AutoSize = true;
			this.labelItemDescription.Location = new System.Drawing.Point(48, 127);
			this.labelItemDescription.Name = "labelItemDescription";
			this.labelItemDescription.Size = new System.Drawing.Size(120, 15);
			this.labelItemDescription.TabIndex = 5;
			this.labelItemDescription.Text = "labelItemDescription";
			//
			//labelNotes
			//
			this.labelNotes.AutoSize = true;
			this.labelNotes.Location = new System.Drawing.Point(48, 185);
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.Size = new System.Drawing.Size(66, 15);
			this.labelNotes.TabIndex = 7;
			this.labelNotes.Text = "labelNotes";
			//
			//textItemDescription
			//
			this.textItemDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textItemDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
			this.textItemDescription.Location = new System.Drawing.Point(188, 124);
			this.textItemDescription.MaxLength = 30;
			this.textItemDescription.Multiline = true;
			this.textItemDescription.Name = "textItemDescription";
			this.textItemDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textItemDescription.Size = new System.Drawing.Size(819, 47);
			this.textItemDescription.TabIndex = 6;
			//
			//numberItemNumber
			//
			this.numberItemNumber.DecimalPlaces = 0;
			this.numberItemNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.3f);
			this.numberItemNumber.ForeColor = System.Drawing.Color.Black;
			this.numberItemNumber.Location = new System.Drawing.Point(188, 95);
			this.numberItemNumber.MaximumSize = new System.Drawing.Size(80, 21);
			this.numberItemNumber.MaxLength = 9;
			this.numberItemNumber.MaxValue = 999999999;
			this.numberItemNumber.MinimumSize = new System.Drawing.Size(80, 21);
			this.numberItemNumber.MinValue = -999999999;
			this.numberItemNumber.Name = "numberItemNumber";
			this.numberItemNumber.NumberType = NumberTypes.Integer;
			this.numberItemNumber.NumberValue = 0.0;
			this.numberItemNumber.Precision = 0;
			this.numberItemNumber.Size = new System.Drawing.Size(80, 21);
			this.numberItemNumber.TabIndex = 2;
			this.numberItemNumber.Text = "0";
			this.numberItemNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			//checkPassed
			//
			this.checkPassed.AutoSize = true;
			this.checkPassed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
			this.checkPassed.Location = new System.Drawing.Point(759, 96);
			this.checkPassed.Name = "checkPassed";
			this.checkPassed.Size = new System.Drawing.Size(46, 19);
			this.checkPassed.TabIndex = 4;
			this.checkPassed.Text = "Yes";
			//
			//labelPassed
			//
			this.labelPassed.AutoSize = true;
			this.labelPassed.Location = new System.Drawing.Point(674, 98);
			this.labelPassed.Name = "labelPassed";
			this.labelPassed.Size = new System.Drawing.Size(75, 15);
			this.labelPassed.TabIndex = 3;
			this.labelPassed.Text = "labelPassed";
			//
			//PostedInspectionCheckListEditControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelPassed);
			this.Controls.Add(this.checkPassed);
			this.Controls.Add(this.numberItemNumber);
			this.Controls.Add(this.labelNotes);
			this.Controls.Add(this.textItemDescription);
			this.Controls.Add(this.labelItemNumber);
			this.Controls.Add(this.labelItemDescription);
			this.Controls.Add(this.textNotes);
			this.Name = "PostedInspectionCheckListEditControl";
			this.Size = new System.Drawing.Size(1192, 502);
			this.Controls.SetChildIndex(this.textNotes, 0);
			this.Controls.SetChildIndex(this.labelItemDescription, 0);
			this.Controls.SetChildIndex(this.labelItemNumber, 0);
			this.Controls.SetChildIndex(this.textItemDescription, 0);
			this.Controls.SetChildIndex(this.labelNotes, 0);
			this.Controls.SetChildIndex(this.numberItemNumber, 0);
			this.Controls.SetChildIndex(this.checkPassed, 0);
			this.Controls.SetChildIndex(this.labelPassed, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
