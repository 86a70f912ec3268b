/*
 * Edit control for one document attached to an incident, holding its date, type, description and
 * file path, bound to columns of the current data row. The constructor wires handlers for the base
 * control's events. InitializeControls sets captions and combo items, BindControlsEvent ties the
 * four fields to the row, EditControlDisplayedEvent enables them from EnableControls, and
 * BeforeSaveRecordEvent stamps the parent key. The path is filled only through the file picker.
 * The view action opens that path in the shared PDF viewer and shows any failure in an error
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.ResourceFiles;



namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentPDF
{
  public class IncidentPDFEditControl : StandardEditControl
  {
    public IncidentPDFEditControl()
    {
      InitializeComponent();

      this.BindControlsEvent += new System.EventHandler(this.IncidentPDFEditControl_BindControlsEvent);
      this.BeforeSaveRecordEvent += new System.ComponentModel.CancelEventHandler(this.IncidentPDFEditControl_BeforeSaveRecordEvent);
      this.EditControlDisplayedEvent += new System.EventHandler(this.IncidentPDFEditControl_EditControlDisplayedEvent);
      this.InitializeControls += new System.EventHandler(this.IncidentPDFEditControl_InitializeControls);
      this.SetFocusToFirstControl += new System.EventHandler(this.IncidentPDFEditControl_SetFocusToFirstControl);
      this.buttonPickPDF.Click += new System.EventHandler(this.buttonPickPDF_Click);
      this.ViewPDFEvent += new System.EventHandler(this.IncidentPDFEditControl_ViewPDFEvent);

      // Turns on the base control's view-PDF button.
      this.HasViewPDFButton = true;
    }

    
    #region "User Control Events"

    /// <summary>
    /// The picker accepts only an existing .pdf file and writes its full path into the file-name
    /// box. Cancelling the dialog leaves the box unchanged.
    /// </summary>
    private void buttonPickPDF_Click(object sender, System.EventArgs e)
    {
      OpenFileDialog fd = new OpenFileDialog();

      fd.RestoreDirectory = true;
      fd.CheckFileExists = true;
      fd.CheckPathExists = true;
      fd.DefaultExt = "pdf";
      fd.Filter = "PDF files (*.pdf)|*.pdf";
      fd.Multiselect = false;
      fd.ValidateNames = true;

      if (fd.ShowDialog() == DialogResult.OK)
      {
        this.textPDFFileName.Text = fd.FileName;
      }
    }
    #endregion

    #region "Local Events"

    private void IncidentPDFEditControl_BeforeSaveRecordEvent(object sender, System.EventArgs e)
    {
      
      // Writes the parent incident key into the row on every save, so new records get linked and
      // edited ones stay linked. The handler never sets Cancel, so the save always goes ahead.
      this.FormData.CurrentRow["IncidentMasterID"] = this.FormData.ForeignKey;
      
    }

    private void IncidentPDFEditControl_BindControlsEvent(object sender, System.EventArgs e)
    {

      // With OnValidation, a change reaches the row when the control validates, such as when focus
      // leaves it, not on every keystroke. The combo binds SelectedItem, so PDFType stores one of
      // the four strings added in InitializeControls.
      this.datePDFDateTime.DataBindings.Add("DateValue", this.FormData.DataRowBind, "PDFDateTime", true, DataSourceUpdateMode.OnValidation);
      this.comboPDFType.DataBindings.Add("SelectedItem", this.FormData.DataRowBind, "PDFType", true, DataSourceUpdateMode.OnValidation);
      this.textPDFDescription.DataBindings.Add("Text", this.FormData.DataRowBind, "PDFDescription", true, DataSourceUpdateMode.OnValidation);
      this.textPDFFileName.DataBindings.Add("Text", this.FormData.DataRowBind, "PDFFileName", true, DataSourceUpdateMode.OnValidation);
      
    }

    private void IncidentPDFEditControl_EditControlDisplayedEvent(object sender, System.EventArgs e)
    {
      Boolean enable;

      enable = this.EnableControls;

      this.datePDFDateTime.Enabled = enable;
      this.comboPDFType.Enabled = enable;
      this.textPDFDescription.Enabled = enable;
      // The path box stays disabled even when editing is allowed, so a path cannot be typed and is
      // set through the picker button.
      this.textPDFFileName.Enabled = false;



    }

    private void IncidentPDFEditControl_InitializeControls(object sender, System.EventArgs e)
    {

      this.labelPDFDateTime.Text = FormLabels.PDFDateTime;
      this.labelPDFType.Text = FormLabels.PDFType;
      this.labelPDFDescription.Text = FormLabels.PDFDescription;
      this.labelPDFFileName.Text = FormLabels.PDFFileName;

      this.buttonPickPDF.Text = ButtonLabels.PickPDFFile;

      // These exact strings are the values PDFType holds through the SelectedItem binding, and
      // SelectedIndex 0 makes the first one the default.
      this.comboPDFType.Items.Add("EMPLOYEE STATEMENT");
      this.comboPDFType.Items.Add("PHYSICIAN STATEMENT");
      this.comboPDFType.Items.Add("WITNESS STATEMENT");
      this.comboPDFType.Items.Add("OTHER DOCUMENT");
      this.comboPDFType.SelectedIndex = 0;

      // Both limits rise from the designer's 30 characters to 120 when this handler runs.
      this.textPDFFileName.MaxLength = 120;
      this.textPDFDescription.MaxLength = 120;
      
    }

    private void IncidentPDFEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
    {
      this.datePDFDateTime.Focus();
    }

    private void IncidentPDFEditControl_ViewPDFEvent(object sender, System.EventArgs e)
    {
      this.Cursor = Cursors.WaitCursor;

      try
      {
        // An empty path skips the viewer entirely, so nothing opens and no error is shown.
        if (this.textPDFFileName.Text != "")
        {
          Core.Standard.PDFControl.PDFFileViewer viewer = new Core.Standard.PDFControl.PDFFileViewer();
          viewer.OpenFile(this.textPDFFileName.Text); 
        }
      }
      catch (Exception ex)
      {
        Core.Shared.ErrorMessageForm f = new Core.Shared.ErrorMessageForm();

        f.GenericError("Line #:  559", "ElviTec.Core.Standard.PDFControl.PDFFileList - toolStripViewFile_Click", ex);
        f.ShowDialog();

      }
      finally
      {
        // The finally block restores the default cursor whether the viewer opened, was skipped or
        // threw.
        this.Cursor = Cursors.Default;
      }

    }
      
      #endregion



    #region " Windows Form Designer generated code "

    //UserControl overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
      this.textPDFDescription = new ElviTec.Core.Controls.TextBoxCtrl();
      this.labelPDFDateTime = new System.Windows.Forms.Label();
      this.labelPDFFileName = new System.Windows.Forms.Label();
      this.textPDFFileName = new ElviTec.Core.Controls.TextBoxCtrl();
      this.labelPDFDescription = new System.Windows.Forms.Label();
      this.datePDFDateTime = new ElviTec.Core.Controls.DateTimeStandard();
      this.buttonPickPDF = new System.Windows.Forms.Button();
      this.comboPDFType = new ElviTec.Core.Controls.ComboBoxCtrl();
      this.labelPDFType = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // textPDFDescription
      // 
      this.textPDFDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textPDFDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textPDFDescription.Location = new System.Drawing.Point(185, 142);
      this.textPDFDescription.MaxLength = 30;
      this.textPDFDescription.Multiline = true;
      this.textPDFDescription.Name = "textPDFDescription";
      this.textPDFDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textPDFDescription.Size = new System.Drawing.Size(680, 77);
      this.textPDFDescription.TabIndex = 6;
      // 
      // labelPDFDateTime
      // 
      this.labelPDFDateTime.AutoSize = true;
      this.labelPDFDateTime.Location = new System.Drawing.Point(59, 87);
      this.labelPDFDateTime.Name = "labelPDFDateTime";
      this.labelPDFDateTime.Size = new System.Drawing.Size(112, 15);
      this.labelPDFDateTime.TabIndex = 1;
      this.labelPDFDateTime.Text = "labelPDFDateTime";
      // 
      // labelPDFFileName
      // 
      this.labelPDFFileName.AutoSize = true;
      this.labelPDFFileName.Location = new System.Drawing.Point(59, 229);
      this.labelPDFFileName.Name = "labelPDFFileName";
      this.labelPDFFileName.Size = new System.Drawing.Size(112, 15);
      this.labelPDFFileName.TabIndex = 7;
      this.labelPDFFileName.Text = "labelPDFFileName";
      // 
      // textPDFFileName
      // 
      this.textPDFFileName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textPDFFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textPDFFileName.Location = new System.Drawing.Point(185, 226);
      this.textPDFFileName.MaxLength = 30;
      this.textPDFFileName.Multiline = true;
      this.textPDFFileName.Name = "textPDFFileName";
      this.textPDFFileName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textPDFFileName.Size = new System.Drawing.Size(680, 77);
      this.textPDFFileName.TabIndex = 8;
      // 
      // labelPDFDescription
      // 
      this.labelPDFDescription.AutoSize = true;
      this.labelPDFDescription.Location = new System.Drawing.Point(59, 145);
      this.labelPDFDescription.Name = "labelPDFDescription";
      this.labelPDFDescription.Size = new System.Drawing.Size(120, 15);
      this.labelPDFDescription.TabIndex = 5;
      this.labelPDFDescription.Text = "labelPDFDescription";
      // 
      // datePDFDateTime
      // 
      this.datePDFDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.datePDFDateTime.Location = new System.Drawing.Point(185, 84);
      this.datePDFDateTime.Name = "datePDFDateTime";
      this.datePDFDateTime.Size = new System.Drawing.Size(150, 21);
      this.datePDFDateTime.TabIndex = 2;
      // 
      // buttonPickPDF
      // 
      this.buttonPickPDF.Location = new System.Drawing.Point(880, 226);
      this.buttonPickPDF.Name = "buttonPickPDF";
      this.buttonPickPDF.Size = new System.Drawing.Size(103, 23);
      this.buttonPickPDF.TabIndex = 9;
      this.buttonPickPDF.Text = "buttonPickPDF";
      this.buttonPickPDF.UseVisualStyleBackColor = true;
      // 
      // comboPDFType
      // 
      this.comboPDFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPDFType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboPDFType.FormattingEnabled = true;
      this.comboPDFType.Location = new System.Drawing.Point(185, 113);
      this.comboPDFType.Name = "comboPDFType";
      this.comboPDFType.Size = new System.Drawing.Size(268, 23);
      this.comboPDFType.TabIndex = 4;
      // 
      // labelPDFType
      // 
      this.labelPDFType.AutoSize = true;
      this.labelPDFType.Location = new System.Drawing.Point(59, 116);
      this.labelPDFType.Name = "labelPDFType";
      this.labelPDFType.Size = new System.Drawing.Size(84, 15);
      this.labelPDFType.TabIndex = 3;
      this.labelPDFType.Text = "labelPDFType";
      // 
      // IncidentPDFEditControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelPDFType);
      this.Controls.Add(this.comboPDFType);
      this.Controls.Add(this.buttonPickPDF);
      this.Controls.Add(this.textPDFDescription);
      this.Controls.Add(this.labelPDFFileName);
      this.Controls.Add(this.datePDFDateTime);
      this.Controls.Add(this.labelPDFDateTime);
      this.Controls.Add(this.labelPDFDescription);
      this.Controls.Add(this.textPDFFileName);
      this.Name = "IncidentPDFEditControl";
      this.Size = new System.Drawing.Size(1050, 500);
      this.Controls.SetChildIndex(this.textPDFFileName, 0);
      this.Controls.SetChildIndex(this.labelPDFDescription, 0);
      this.Controls.SetChildIndex(this.labelPDFDateTime, 0);
      this.Controls.SetChildIndex(this.datePDFDateTime, 0);
      this.Controls.SetChildIndex(this.labelPDFFileName, 0);
      this.Controls.SetChildIndex(this.textPDFDescription, 0);
      this.Controls.SetChildIndex(this.buttonPickPDF, 0);
      this.Controls.SetChildIndex(this.comboPDFType, 0);
      this.Controls.SetChildIndex(this.labelPDFType, 0);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
    private Core.Controls.TextBoxCtrl textPDFDescription;
    private System.Windows.Forms.Label labelPDFDateTime;
    private System.Windows.Forms.Label labelPDFFileName;
    private Core.Controls.TextBoxCtrl textPDFFileName;
    private System.Windows.Forms.Label labelPDFDescription;
    private Core.Controls.DateTimeStandard datePDFDateTime;
    private System.Windows.Forms.Button buttonPickPDF;
    private Core.Controls.ComboBoxCtrl comboPDFType;
    private System.Windows.Forms.Label labelPDFType;
    



    
  }
}
