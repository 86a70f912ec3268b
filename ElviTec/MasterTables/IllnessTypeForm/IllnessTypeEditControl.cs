/*
 * Edit panel for illness type records, with an upper-case code box of up to 30 characters and a
 * drop-down list of OSHA 300 categories. The constructor wires four base-control events.
 * Initialization sets the label texts and fills the list, binding ties both controls to the
 * current row, display decides which controls are enabled, and focus goes to the code box. Both
 * bindings write back to the row when their control validates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;

namespace ElviTec.MasterTables.IllnessTypeForm
{
	/// <summary>
	/// Summary description for IllnessTypeEditControl.
	/// </summary>
	internal sealed class IllnessTypeEditControl : StandardEditControl
	{
		private System.Windows.Forms.Label labelIllnessTypeCode;
		private TextBoxCtrl textIllnessTypeCode;
		private System.Windows.Forms.Label labelOSHA300Type;
		private ComboBoxCtrl comboOSHA300Type;
		
 
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public IllnessTypeEditControl()
		{


			InitializeComponent();

			HelpTopic = "Illness Type Form";
			
			this.BindControlsEvent+=new System.EventHandler(IllnessTypeEditControl_BindControlsEvent);
			this.SetFocusToFirstControl+=new System.EventHandler(IllnessTypeEditControl_SetFocusToFirstControl);
			this.EditControlDisplayedEvent+=new System.EventHandler(IllnessTypeEditControl_EditControlDisplayedEvent);
			this.InitializeControls+=new System.EventHandler(IllnessTypeEditControl_InitializeControls);
		}


		private void IllnessTypeEditControl_BindControlsEvent(object sender, System.EventArgs e)
		{

			if (FormData.DataRowBind!=null)
			{
				textIllnessTypeCode.DataBindings.Add("Text", FormData.DataRowBind, "IllnessTypeCode",true,DataSourceUpdateMode.OnValidation);				 
				// The column value is bound to SelectedItem and looked up among the list items by
				// equality. A stored value must therefore equal one of the fixed strings exactly
				// to appear selected.
				comboOSHA300Type.DataBindings.Add("SelectedItem",FormData.DataRowBind,"OSHA300Type",true,DataSourceUpdateMode.OnValidation);
				
			}

		}

		private void IllnessTypeEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
		{

			bool bolEnableEditControls;

			bolEnableEditControls = EnableControls;

			// For the unknown code, only the code box is locked. The OSHA type still follows
			// EnableControls, so it stays editable whenever editing is allowed.
			if (FormData.IsUnknownCode)
			{
				textIllnessTypeCode.Enabled	=	false ;
			}
			else
			{
				textIllnessTypeCode.Enabled	=	bolEnableEditControls ;
			}

			comboOSHA300Type.Enabled		= bolEnableEditControls;

		}

		private void IllnessTypeEditControl_InitializeControls(object sender, System.EventArgs e)
		{

			labelIllnessTypeCode.Text = FormLabels.IllnessTypeCode;
			labelOSHA300Type.Text = FormLabels.OSHA300Type;

			// The drop-down list style allows no typed text, so these strings are both what the
			// user sees and what the binding stores in OSHA300Type.
			comboOSHA300Type.Items.Add("INJURY");
			comboOSHA300Type.Items.Add("SKIN DISORDER");
			comboOSHA300Type.Items.Add("RESPITORY CONDITION");
			comboOSHA300Type.Items.Add("POISONING");
			comboOSHA300Type.Items.Add("HEARING LOSS");
			comboOSHA300Type.Items.Add("OTHER ILLNESSES");

		}


		/// <summary>
		/// The focus handler always targets the code box, even when the display handler has
		/// disabled it.
		/// </summary>
		private void IllnessTypeEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
		{
			textIllnessTypeCode.Focus();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelIllnessTypeCode = new System.Windows.Forms.Label();
			this.textIllnessTypeCode = new ElviTec.Core.Controls.TextBoxCtrl();
			this.labelOSHA300Type = new System.Windows.Forms.Label();
			this.comboOSHA300Type = new ElviTec.Core.Controls.ComboBoxCtrl();
			this.SuspendLayout();
			// 
			// labelIllnessTypeCode
			// 
			this.labelIllnessTypeCode.AutoSize = true;
			this.labelIllnessTypeCode.Location = new System.Drawing.Point(47, 122);
			this.labelIllnessTypeCode.Name = "labelIllnessTypeCode";
			this.labelIllnessTypeCode.Size = new System.Drawing.Size(122, 15);
			this.labelIllnessTypeCode.TabIndex = 1;
			this.labelIllnessTypeCode.Text = "labelIllnessTypeCode";
			// 
			// textIllnessTypeCode
			// 
			this.textIllnessTypeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textIllnessTypeCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.textIllnessTypeCode.Location = new System.Drawing.Point(228, 119);
			this.textIllnessTypeCode.MaxLength = 30;
			this.textIllnessTypeCode.Name = "textIllnessTypeCode";
			this.textIllnessTypeCode.Size = new System.Drawing.Size(273, 21);
			this.textIllnessTypeCode.TabIndex = 2;
			// 
			// labelOSHA300Type
			// 
			this.labelOSHA300Type.AutoSize = true;
			this.labelOSHA300Type.Location = new System.Drawing.Point(47, 151);
			this.labelOSHA300Type.Name = "labelOSHA300Type";
			this.labelOSHA300Type.Size = new System.Drawing.Size(118, 15);
			this.labelOSHA300Type.TabIndex = 3;
			this.labelOSHA300Type.Text = "labelOSHA300Type";
			// 
			// comboOSHA300Type
			// 
			this.comboOSHA300Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOSHA300Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.comboOSHA300Type.FormattingEnabled = true;
			this.comboOSHA300Type.Location = new System.Drawing.Point(228, 148);
			this.comboOSHA300Type.Name = "comboOSHA300Type";
			this.comboOSHA300Type.Size = new System.Drawing.Size(273, 23);
			this.comboOSHA300Type.TabIndex = 4;
			// 
			// IllnessTypeEditControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.comboOSHA300Type);
			this.Controls.Add(this.labelOSHA300Type);
			this.Controls.Add(this.textIllnessTypeCode);
			this.Controls.Add(this.labelIllnessTypeCode);
			this.Name = "IllnessTypeEditControl";
			this.Size = new System.Drawing.Size(824, 399);
			this.Controls.SetChildIndex(this.labelIllnessTypeCode, 0);
			this.Controls.SetChildIndex(this.textIllnessTypeCode, 0);
			this.Controls.SetChildIndex(this.labelOSHA300Type, 0);
			this.Controls.SetChildIndex(this.comboOSHA300Type, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
