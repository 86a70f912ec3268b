#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion
namespace ElviTec.Core.Standard.BrowseControl
{
	/// <summary>
	/// Summary description for BrowseControl.
	/// </summary>
	public class SecondLevelBrowseControl : IntermediateBrowseControl
	{
		protected System.Windows.Forms.Panel levelTwoParentPanel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
      private System.ComponentModel.IContainer components = null;

		public SecondLevelBrowseControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Every delete in this control is forwarded as UpdateParentRecord, so the parent can
			// refresh totals or state that depend on its children.
			this.AfterDeleteRecordEvent+=new System.EventHandler(SecondLevelBrowseControl_AfterDeleteRecordEvent);
		}


		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, never from the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
         this.levelTwoParentPanel = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         // 
         // levelTwoParentPanel
         // 
         this.levelTwoParentPanel.BackColor = System.Drawing.Color.MistyRose;
         this.levelTwoParentPanel.Dock = System.Windows.Forms.DockStyle.Top;
         this.levelTwoParentPanel.Location = new System.Drawing.Point(0, 56);
         this.levelTwoParentPanel.Name = "levelTwoParentPanel";
         this.levelTwoParentPanel.Size = new System.Drawing.Size(780, 108);
         this.levelTwoParentPanel.TabIndex = 0;
         // 
         // SecondLevelBrowseControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
         this.Controls.Add(this.levelTwoParentPanel);
         this.Name = "SecondLevelBrowseControl";
         this.Controls.SetChildIndex(this.levelTwoParentPanel, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

		}  
		#endregion

		#region Events

		// used to disable the add, edit, delete buttons while ever the parent does
		// not have a valid current record.
		protected event EventHandler ParentRecordChanged;

		public event EventHandler UpdateParentRecord;

      #endregion

      #region Events in this UserControl

      private void SecondLevelBrowseControl_AfterDeleteRecordEvent(object sender, EventArgs e)
		{
			// With no subscriber the delete is not passed on and nothing is raised.
			if(this.UpdateParentRecord!=null)
			{
				this.UpdateParentRecord(this,e);
			}
		}

      #endregion
      #region Handling the parent panel control display

      /// <summary>
		/// this adds a panel to the top of the browse control to display
		/// information about the record that is the parent of the current
		/// record			
		/// </summary>
		public void AddParentPanel(LevelTwoPanelControl _panel)
		{
			_panel.SuspendLayout();
			_panel.BackColor = System.Drawing.Color.MistyRose;
			//the panel should always fit to the top of the control
			_panel.Dock = System.Windows.Forms.DockStyle.Top;
			_panel.Name = "panelParentRecord";
			_panel.TabIndex = 0;
			_panel.TabStop = false;			//we don't want them to actually tab here
			// The holder panel takes the height of the supplied panel, so a panel added later with
			// a different height resizes the holder to match.
			this.levelTwoParentPanel.Height=_panel.Height;
			//add the control to the parent's list			
			this.levelTwoParentPanel.Controls.Add(_panel);
			// Index 0 puts the newest panel first in the holder's z-order; earlier panels stay in
			// the collection.
			this.levelTwoParentPanel.Controls.SetChildIndex(_panel,0);
			// Brings the grid to the front of the z-order so it docks last and fills only the
			// space left below the parent panel instead of sitting under it.
			this.DataGridControl.BringToFront();
		}

      #endregion


		#region Implementing the parentformdata property.  

		/// <summary>
		/// this gets set when the master's dataset gets set.  it is the row that
		/// we use for the second dataset
		/// </summary> 
		private ElviTec.Core.DataProvider.FormDataProvider  parentFormData;
		private System.Data.DataRowView parentFormCurrentRow;

		public ElviTec.Core.DataProvider.FormDataProvider  ParentFormData
		{
			get{return parentFormData;} 
			set{
				parentFormData =value;
				// Snapshots the parent's CurrentRow at assignment time; later cursor moves on the
				// parent are not seen here until ParentFormData is set again. A null value throws
				// here before ParentRecordChanged can fire.
				parentFormCurrentRow=value.CurrentRow;
				if (this.ParentRecordChanged!=null)
				{
					//fire the event to update buttons and things
					this.ParentRecordChanged(this,new EventArgs());		
				}
			}
		}


		/// <summary>
		/// this gets set when the master's dataset gets set.  it is the row that
		/// we use for the second dataset
		/// </summary>
		public DataRowView ParentFormCurrentRow
		{ 
			get{return parentFormCurrentRow;}
			
		}
		#endregion		      


	}
}
