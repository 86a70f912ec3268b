using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;



namespace ElviTec.Core.Standard.EditControl
{
  /// <summary>
  /// Edit view for a child record, with a panel docked at the top that shows the parent record
  /// above the child fields.
  /// </summary>
  public class SecondLevelEditControl : StandardEditControl
  {
    public SecondLevelEditControl()
    {
      InitializeComponent();
      // Each save of the child is reported to the parent through UpdateParentRecord.
      this.AfterSaveRecordEvent += new EventHandler(SecondLevelEditControl_AfterSaveRecordEvent);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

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
    this.levelTwoParentPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.levelTwoParentPanel.Name = "levelTwoParentPanel";
    this.levelTwoParentPanel.Size = new System.Drawing.Size(856, 115);
    this.levelTwoParentPanel.TabIndex = 0;
    // 
    // SecondLevelEditControl
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.levelTwoParentPanel);
    this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    this.Name = "SecondLevelEditControl";
    this.Size = new System.Drawing.Size(856, 525);
    this.Controls.SetChildIndex(this.levelTwoParentPanel, 0);
    this.ResumeLayout(false);
    this.PerformLayout();

    }

    #endregion

    #region ** Public Events **

    public event EventHandler ParentRecordChanged;
    public event EventHandler UpdateParentRecord;

    #endregion

    #region ** Component Members **

    private System.ComponentModel.IContainer components = null;

    protected Panel levelTwoParentPanel;

    #endregion

    #region ** Form Members **

    private FormDataProvider parentFormData;
    private DataRowView parentFormCurrentRow;

    #endregion

    #region ** Form Properties **

    public FormDataProvider ParentFormData
    {
      get { return this.parentFormData; }
      set
      {
        // Setting this captures the parent's current row at that moment; a later move in the
        // parent is not seen until the property is set again.
        this.parentFormData = value;
        this.parentFormCurrentRow = value.CurrentRow;

        if (this.ParentRecordChanged != null)
          ParentRecordChanged(this, new System.EventArgs());
      }
    }

    public DataRowView ParentFormCurrentRow
    {
      get { return this.parentFormCurrentRow; }
    }

    #endregion

    #region ** Public Methods **

    /// <summary>
    /// The panel sits in the top strip, and that strip takes the panel's height so it shows the
    /// whole parent record.
    /// </summary>
    public void AddParentPanel(LevelTwoPanelControl _panel)
    {
      // suspend layout for this panel
      _panel.SuspendLayout();

      _panel.BackColor = Color.MistyRose;
      _panel.Dock = DockStyle.Top;

      // set the name & properties
      _panel.Name = "panelParentRecord";
      _panel.TabIndex = 0;
      _panel.TabStop = false;

      // set the levelTwo parent panel's height to the controls panel height
      this.levelTwoParentPanel.Height = _panel.Height;

      // add the panel to the level two parent panel
      // and then bring it to the front of the child stack
      this.levelTwoParentPanel.Controls.Add(_panel);
      // Index 0 places the panel at the front of the strip's z-order.
      this.levelTwoParentPanel.Controls.SetChildIndex(_panel, 0);
    }

    #endregion

    #region ** Event Handlers **

    private void SecondLevelEditControl_AfterSaveRecordEvent(object sender, EventArgs e)
    {
      //here we want to indicate back to the parent we have done an update in our child record.
      if (this.UpdateParentRecord != null)
        UpdateParentRecord(this, e);
    }

    #endregion
  }
}
