using System;
using System.ComponentModel;
using System.Drawing;

namespace ElviTec.Core.Standard
{
	/// <summary>
	/// Summary description for LevelTwoPanelControl.
	/// </summary>
	public class LevelTwoPanelControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Raised each time ParentRecord is assigned, so subscribers can refill the panel from the
        /// new parent.
        /// </summary>
        public event System.EventHandler SetPanelData;
        System.Data.DataRowView parentRecord;
		private System.ComponentModel.IContainer components = null;

		public LevelTwoPanelControl()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();

			// Setup the form
            this.TabStop = false;
		}

        public System.Data.DataRowView ParentRecord
        {
            get
            {
                return parentRecord;
            }
            set
            {
                // Assigning null, or the same row again, still raises SetPanelData; handlers must
                // accept a null ParentRecord.
                parentRecord = value;

                if(SetPanelData != null) 
                {
                    SetPanelData(this, new System.EventArgs());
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
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // LevelTwoPanelControl
            // 
            this.BackColor = System.Drawing.Color.MistyRose;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "LevelTwoPanelControl";
            this.Size = new System.Drawing.Size(490, 103);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
