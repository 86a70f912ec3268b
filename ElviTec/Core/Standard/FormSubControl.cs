/*
 * Hosts a browse control and an edit control in one user control and lets only one of them be
 * shown at a time, both working on the same FormData. InitializeControl stores the connection and
 * mode, then raises CreateDataClassEvent and InitializeFormControls so handlers can create
 * FormData and both child controls, and then hands FormData to each child. SetFormControls docks
 * the two children and wires their events. Those events swap the visible control and raise
 * DisableParentForm or EnableParentForm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard
{
  public class FormSubControl : UserControl
  {
    public FormSubControl()
    {
      this.Disposed += new EventHandler(FormSubControl_Disposed);

    }
    /// <summary>
    /// Runs after the control is disposed. It releases both child controls and clears the fields so
    /// they are no longer referenced.
    /// </summary>
    private void FormSubControl_Disposed(object sender, EventArgs e)
    {

      editControl.Dispose();
      editControl = null;
      browseControl.Dispose();
      browseControl = null;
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
    this.SuspendLayout();
    // 
    // FormSubControl
    // 
    this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
    this.MinimumSize = new System.Drawing.Size(700, 430);
    this.Name = "FormSubControl";
    this.Size = new System.Drawing.Size(700, 430);
    this.ResumeLayout(false);

    }

    #endregion

    #region ** Components Event Declarations **

    /// <summary>
    /// InitializeControl raises these two events in this order. Their handlers must assign
    /// FormData, editControl and browseControl, because those fields are used right after the
    /// events are raised.
    /// </summary>
    protected event EventHandler CreateDataClassEvent;
    protected event EventHandler InitializeFormControls;
    public event EventHandler DisableParentForm;
    public event EventHandler EnableParentForm;

    #endregion

    #region ** Component Members **

    private System.ComponentModel.IContainer components = null;

    protected ElviTec.Core.Standard.EditControl.StandardEditControl editControl;
    protected ElviTec.Core.Standard.BrowseControl.IntermediateBrowseControl browseControl;

    #endregion

    #region ** Form Members **

    protected FormDataProvider FormData;

    public Core.Shared.ConnectionObject PririRixConnection;

    #endregion

    #region ** Form Properties **


    private ControlModeEnum formControlMode;
    public ControlModeEnum FormControlMode
    {
      get { return this.formControlMode; }
      set
      {
        this.formControlMode = value;

        // Add or Edit is kept in the field here, but Inactive is sent to the data provider, browse
        // and edit controls. Any other mode is passed to all three unchanged; setting Add, for
        // example, stores Add here and sends Inactive to each.
        if ((value == ControlModeEnum.Add) || (value == ControlModeEnum.Edit))
        {
          FormData.FormControlMode = ControlModeEnum.Inactive;
          browseControl.BrowseControlMode = ControlModeEnum.Inactive;
          editControl.EditControlMode = ControlModeEnum.Inactive;
        }
        else
        {
          FormData.FormControlMode = value;
          browseControl.BrowseControlMode = value;
          editControl.EditControlMode = value;
        }
      }
    }


    #endregion

    #region ** Public Methods **

    public void InitializeControl(ElviTec.Core.Shared.ConnectionObject _pririRixConnection, ControlModeEnum _formMode)
    {
      // The connection and mode are stored before the events are raised, so the event handlers can
      // already read them.
      this.PririRixConnection = _pririRixConnection;
      this.formControlMode = _formMode;

      try
      {
        if (CreateDataClassEvent != null)
          CreateDataClassEvent(this, new System.EventArgs());

        //Instantiate Form Controls
        if (InitializeFormControls != null)
          InitializeFormControls(this, new System.EventArgs());

        // The mode goes straight to FormData rather than through FormControlMode, so Add or Edit
        // is not turned into Inactive here.
        FormData.FormControlMode = _formMode;

        editControl.SetFormData(FormData);
        browseControl.SetFormData(FormData);

      }
      catch (Exception sqlE)
      {
        Shared.ErrorMessageForm sqlErrorForm = new Shared.ErrorMessageForm();
        sqlErrorForm.GenericError("Line #:  29", "ElviTec.Core.Standard.StandardDataForm - InitializeForm", sqlE);
        sqlErrorForm.ShowDialog();
      }

    }

    /// <summary>
    /// SaveCurrentInfo - Is there is data to save, save it
    /// </summary>
    /// <returns>TRUE if current data saved, FALSE if save was not successful</returns>
    /// <remarks></remarks>
    public bool SaveCurrentInfo()
    {
      bool blnRecordSaved = true;

      // A save is tried only when FormData is not in Browse mode. It returns true when there was
      // nothing to save.
      if (FormData.EditMode != EditModesEnum.Browse)
      {
        blnRecordSaved = this.editControl.SaveRecord();
        if (blnRecordSaved == true)
        {
          // After a successful save, the view switches back to browse through the same handler the
          // edit control's event uses.
          this.EditControl_SetBrowseModeEvent(this, new EventArgs());
        }
        else
        {
          return false;
        }
      }

      return true;
    }

    #endregion

    #region ** Event Handlers **

    protected void SetFormControls()
    {
      // Both children fill the whole area. Browse starts visible, enabled and focused, while edit
      // starts hidden and disabled.
      this.Controls.Add(this.browseControl);
      this.browseControl.Dock = DockStyle.Fill;
      browseControl.SetEditModeEvent += new EventHandler(BrowseControl_SetEditModeEvent);
      browseControl.Enabled = true;
      browseControl.BringToFront();
      browseControl.Visible = true;
      editControl.SetBrowseModeEvent += new EventHandler(EditControl_SetBrowseModeEvent);
      this.Controls.Add(this.editControl);
      editControl.Dock = DockStyle.Fill;
      editControl.Visible = false;
      editControl.Enabled = false;
      browseControl.Focus();
    }

    private void BrowseControl_SetEditModeEvent(object sender, EventArgs e)
    {

      DisableParentForm(this, e);
      this.editControl.Enabled = true;
      this.editControl.Visible = true;
      this.editControl.BringToFront();
      this.browseControl.SendToBack();
      this.browseControl.Enabled = false;
      this.browseControl.Visible = false;

      // OnEditControlDisplayed runs only after the edit control is visible and in front.
      this.editControl.OnEditControlDisplayed();
      this.editControl.Focus();
    }

    private void EditControl_SetBrowseModeEvent(object sender, EventArgs e)
    {
      EnableParentForm(this, e);

      this.browseControl.Visible = true;
      this.browseControl.Enabled = true;
      this.browseControl.BringToFront();
      // Passing false re-reads only the values, so the browse view shows any changes made in the
      // edit view.
      this.FormData.BindSource.ResetBindings(false);
      this.editControl.SendToBack();
      this.editControl.Enabled = false;
      this.editControl.Visible = false;
      this.browseControl.Focus();
    }

    #endregion

  }
}
