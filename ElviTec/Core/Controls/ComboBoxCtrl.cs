using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTec.Core.Controls
{
	/// <summary>
	/// Summary description for ComboBoxCtrl.
	/// </summary>
	public class ComboBoxCtrl : ComboBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ComboBoxCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// DropDownList limits the user to listed items, so Text is empty only when nothing is
			// selected.
			DropDownStyle = ComboBoxStyle.DropDownList;
			EnabledChanged += new EventHandler(ComboBoxCtrl_EnabledChanged);
			Validating += new System.ComponentModel.CancelEventHandler(ComboBoxCtrl_Validating);
		}

		private void ComboBoxCtrl_EnabledChanged(object sender, EventArgs e)
		{
			// Set on every change of Enabled, so a disabled list keeps a white background.
			this.BackColor = Color.White;
		}

        /// <summary>
        /// Handle ending text setting
        /// </summary>
        private void ComboBoxCtrl_Validating(object sender, EventArgs e)
        {
            // Leaving with nothing selected picks the first item. An empty list stays unselected.
            if (this.Text == "")
            {
                if (this.Items.Count > 0)
                {
                    this.SelectedIndex = 0;
                }
            }
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.SuspendLayout();
			// 
			// ComboBoxCtrl
			// 
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.Size = new System.Drawing.Size(121, 21);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
