/*
 * Edit panel shared by the department-code and job-title-code tables, where the form number given
 * to the constructor picks the label text, the help topic and the data column bound to the one
 * upper-case code box. The constructor wires the base control's bind, focus and display events.
 * Edits are written back to the row on validation, and the box is enabled only if editing is
 * allowed and the record is not the unknown code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterTables.BasicForm
{
	/// <summary>
	/// Summary description for BasicEditControl.
	/// </summary>
	public class BasicEditControl : StandardEditControl
	{
		private System.Windows.Forms.Label labelCode;
		private TextBoxCtrl textCode;

		/// <summary>
		/// Kept so the bind handler can pick the column after construction.
		/// </summary>
		public FormNumbers FormNumber;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never creates a container, so components stays null here and
				// only the base disposal runs.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.labelCode = new System.Windows.Forms.Label();
			this.textCode = new ElviTec.Core.Controls.TextBoxCtrl();
			this.SuspendLayout();

			this.labelCode.AutoSize = true;
			this.labelCode.Location = new System.Drawing.Point(112, 125);
			this.labelCode.Name = "labelCode";
			this.labelCode.Size = new System.Drawing.Size(63, 15);
			this.labelCode.TabIndex = 1;
			this.labelCode.Text = "labelCode";

			this.textCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.textCode.Location = new System.Drawing.Point(219, 122);
			this.textCode.MaxLength = 30;
			this.textCode.Name = "textCode";
			this.textCode.Size = new System.Drawing.Size(285, 21);
			this.textCode.TabIndex = 2;
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.textCode);
			this.Controls.Add(this.labelCode);
			this.Name = "BasicEditControl";
			this.Size = new System.Drawing.Size(670, 300);
			this.Controls.SetChildIndex(this.labelCode, 0);
			this.Controls.SetChildIndex(this.textCode, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components = null;

		public BasicEditControl(FormNumbers _FormNumber)
		{
			InitializeComponent();

			FormNumber = _FormNumber;

			switch(_FormNumber)
			{

				case FormNumbers.DepartmentCode:
			
					labelCode.Text = FormLabels.DepartmentCode;
					this.HelpTopic = "Department Code Form";
		
					break;

				case FormNumbers.JobTitleCode:
			
					labelCode.Text = FormLabels.JobTitle;
					this.HelpTopic = "Job Code Form";
		
					break;


			}

			// This runs after the label text is set, so the auto-sized width is final. It
			// right-aligns the label 10 pixels left of the box: a 100-pixel label beside the box
			// at 219 starts at 109.
			labelCode.Left = textCode.Left - labelCode.Width - 10;
			textCode.MaxLength=30;



			this.BindControlsEvent+=new System.EventHandler(BasicEditControl_BindControlsEvent);
			this.SetFocusToFirstControl+=new System.EventHandler(BasicEditControl_SetFocusToFirstControl);
			this.EditControlDisplayedEvent+=new System.EventHandler(BasicEditControl_EditControlDisplayedEvent);
		}


		private void BasicEditControl_BindControlsEvent(object sender, System.EventArgs e)
		{
		
			string strFieldName="";

			// With no bound row, nothing is bound.
			if (FormData.DataRowBind!=null)
			{

				switch(FormNumber)
				{
					case FormNumbers.DepartmentCode:
						strFieldName = "DepartmentCode";
						break;

					case FormNumbers.JobTitleCode:
						strFieldName = "JobTitleCode";
						break;


				}

				// OnValidation copies the typed code to the row only when the box validates, for
				// example on losing focus.
				textCode.DataBindings.Add("Text", FormData.DataRowBind, strFieldName,true,DataSourceUpdateMode.OnValidation);				 
			}
		
		}


		private void BasicEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
		{

			bool bolEnableEditControls;

			bolEnableEditControls = EnableControls;

			// The unknown-code record stays read-only even when editing is otherwise allowed.
			if (FormData.IsUnknownCode)
				bolEnableEditControls = false;


			textCode.Enabled		= bolEnableEditControls;
		
		}

		private void BasicEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
		{
			textCode.Focus();
		}
	}
}
