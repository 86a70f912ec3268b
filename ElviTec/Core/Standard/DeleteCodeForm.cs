/*
 * A Windows Forms dialog shows the master code being removed in a disabled text box and lets the
 * user pick a replacement code from a list. On confirm it stores the replacement key on the data
 * provider, then deletes the row and commits inside one SQL transaction. The caller constructs it
 * with a form number, then sets DataProvider, which loads the pick list for that number, and sets
 * CurrentCode for display. A SQL or other exception rolls the transaction back and opens an error
 * form. Both buttons dispose the list and close the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using System.Data.SqlClient;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.Core.Standard
{
  /// <summary>
  /// Dialog that removes a master code after moving its uses to a replacement code picked from a
  /// list.
  /// </summary>
  public class DeleteCodeForm : Form
  {

    #region ** Constructors

    /// <summary>
    /// FormNumber has to be set before DataProvider, because the DataProvider setter uses it to
    /// load the code list.
    /// </summary>
    public DeleteCodeForm(FormNumbers _FormNumber)
    {
      // Creates every control, so it must run before any line below touches them.
      InitializeComponent();

      this.StartPosition = FormStartPosition.CenterScreen;
      this.MinimumSize = new Size(780, 255);

      this.buttonDeleteCode.Click += new EventHandler(buttonDeleteCode_Click);
      this.buttonCancel.Click += new EventHandler(buttonCancel_Click);

      //Set user text
      this.Text = FormNames.DeleteMasterCodes;

      this.labelInstructions.Text = FormLabels.DeleteMasterCodesInstructions;
      this.labelCurrentCode.Text = FormLabels.CurrentCode;
      this.labelPickCode.Text = FormLabels.ReplacementCode;
      // Disabled so the code being removed can be seen but not edited; only the replacement is
      // chosen.
      this.textCurrentCode.Enabled = false;

      this.buttonCancel.Text = ButtonLabels.Cancel;
      this.buttonDeleteCode.Text = ButtonLabels.DeleteMasterCode;

      FormNumber = _FormNumber;


      // The code list is initialised by the DataProvider setter, so that property must be set
      // before the dialog is shown.
      this.listPickCode.HasShortCutKey = false;

      //Set tab order
      this.labelInstructions.TabIndex = 0;
      this.labelPickCode.TabIndex = 1;
      this.listPickCode.TabIndex = 2;
      this.buttonDeleteCode.TabIndex = 3;
      this.buttonCancel.TabIndex = 4;


      // The Escape key then clicks buttonCancel, which runs the same dispose-and-close path as a
      // mouse click.
      this.CancelButton = this.buttonCancel;
    }

    #endregion

    #region ** Component Members

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label labelInstructions;
    private System.Windows.Forms.Button buttonDeleteCode;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Label labelPickCode;
    private ElviTec.Core.Controls.ListBoxStandard listPickCode;
    private ElviTec.Core.Controls.TextBoxCtrl textCurrentCode;
    private System.Windows.Forms.Label labelCurrentCode;

    #endregion

    #region ** Form Members

    public FormNumbers FormNumber;  //Form being edited

    private FormDataProvider dataProvider;  //Data Object pass into Form

    #endregion

    #region ** Form Properties

    public FormDataProvider DataProvider
    {
      get { return this.dataProvider; }
      set
      {
        this.dataProvider = value;

        // Dereferences value, so assigning null throws here; each assignment re-initialises the
        // list from the provider's connection and the FormNumber already stored.
        this.listPickCode.InitializeControl(value.PririRixConnection, FormNumber);
        // The text box is kept 62 pixels narrower than the list; a 285-pixel list gives a
        // 223-pixel text box.
        this.textCurrentCode.Width = this.listPickCode.Width - 62;

      }
    }


    private int primaryKey;

    public int PrimaryKey
    {
      get { return this.primaryKey; }
      set
      {
        this.primaryKey = value;
      }
    }

    private string currentCode;

    public string CurrentCode
    {
      get { return this.currentCode; }
      set
      {
        // The text box and the backing field are kept in step by setting both together.
        this.textCurrentCode.Text = value;
        this.currentCode = value;
      }
    }

    #endregion

    #region ** Event Handlers

    private void buttonDeleteCode_Click(object sender, EventArgs e)
    {
      //Set cursor to waiting
      this.Cursor = Cursors.WaitCursor;
      try
      {
        // A key of 0 means no replacement code has been picked, and then nothing is deleted.
        if (listPickCode.PrimaryKey != 0)
        {
          //Set Transaction
          this.dataProvider.PririRixConnection.BeginSQLTransaction();

          //Get ReplacementID
          dataProvider.ReplacementID = this.listPickCode.PrimaryKey;

          // ReplacementID is assigned just before this call, inside the open transaction; the
          // commit below runs only if DeleteRow returns without throwing.
          dataProvider.DeleteRow();
          //Save Data
          dataProvider.CommitSQLTransaction();
        }
        else
        {
          // DefaultDesktopOnly shows the box on the active desktop rather than as a child of this
          // dialog.
          System.Windows.Forms.MessageBox.Show(MessageText.DeleteErrorMessage, MessageText.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
      }
      catch (SqlException sqlE)
      {
        // Catches SQL errors before the general handler below, so they get the SQL-specific error
        // display after the rollback.
        dataProvider.RollBackSQLTransaction();
        ElviTec.Core.Shared.ErrorMessageForm sqlErrorForm = new ElviTec.Core.Shared.ErrorMessageForm();
        sqlErrorForm.SQLException(sqlE);
        sqlErrorForm.ShowDialog();
      }
      catch (Exception sqlE)
      {
        dataProvider.RollBackSQLTransaction();
        ElviTec.Core.Shared.ErrorMessageForm sqlErrorForm = new ElviTec.Core.Shared.ErrorMessageForm();
        // Passes a fixed location text and the class name along with the exception for the generic
        // error display.
        sqlErrorForm.GenericError("Line #:  77", "ElviTec.Core.Standard.DeleteCodeForm", sqlE);
        sqlErrorForm.ShowDialog();
      }
      finally
      {
        //Restore cursor back to Default
        this.Cursor = Cursors.Default;
        // The dialog always closes here, even after an error or when no code was picked, and the
        // list is disposed whether or not the delete went through.
        this.listPickCode.Dispose();
        this.Close();
      }

    }


    private void buttonCancel_Click(object sender, EventArgs e)
    {
      //Close Form    
      this.listPickCode.Dispose();
      // Closes without touching the data provider or any transaction; the designer also gives this
      // button DialogResult.Cancel.
      this.Close();
    }


    #endregion

    #region PririRix Designer generated code

    #region Dispose of unmanaged code

    protected override void Dispose(bool disposing)
    {
      // components is only non-null if something assigns it; InitializeComponent here never does,
      // so the base call does the disposing of the added controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelInstructions = new System.Windows.Forms.Label();
      this.buttonDeleteCode = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.labelPickCode = new System.Windows.Forms.Label();
      this.labelCurrentCode = new System.Windows.Forms.Label();
      this.textCurrentCode = new ElviTec.Core.Controls.TextBoxCtrl();
      this.listPickCode = new ElviTec.Core.Controls.ListBoxStandard();
    this.SuspendLayout();
    // 
    // labelInstructions
    // 
    this.labelInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelInstructions.Location = new System.Drawing.Point(24, 23);
    this.labelInstructions.Name = "labelInstructions";
    this.labelInstructions.Size = new System.Drawing.Size(509, 118);
    this.labelInstructions.TabIndex = 0;
    this.labelInstructions.Text = "labelInstructions";
    // 
    // buttonDeleteCode
    // 
    this.buttonDeleteCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.buttonDeleteCode.Location = new System.Drawing.Point(563, 23);
    this.buttonDeleteCode.Name = "buttonDeleteCode";
    this.buttonDeleteCode.Size = new System.Drawing.Size(141, 29);
    this.buttonDeleteCode.TabIndex = 5;
    this.buttonDeleteCode.Text = "buttonDeleteCode";
    this.buttonDeleteCode.UseVisualStyleBackColor = true;
    // 
    // buttonCancel
    // 
    this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.buttonCancel.Location = new System.Drawing.Point(563, 71);
    this.buttonCancel.Name = "buttonCancel";
    this.buttonCancel.Size = new System.Drawing.Size(141, 29);
    this.buttonCancel.TabIndex = 6;
    this.buttonCancel.Text = "buttonCancel";
    this.buttonCancel.UseVisualStyleBackColor = true;
    // 
    // labelPickCode
    // 
    this.labelPickCode.AutoSize = true;
    this.labelPickCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelPickCode.Location = new System.Drawing.Point(24, 210);
    this.labelPickCode.Name = "labelPickCode";
    this.labelPickCode.Size = new System.Drawing.Size(137, 15);
    this.labelPickCode.TabIndex = 3;
    this.labelPickCode.Text = "labelReplacementCode";
    // 
    // labelCurrentCode
    // 
    this.labelCurrentCode.AutoSize = true;
    this.labelCurrentCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.labelCurrentCode.Location = new System.Drawing.Point(24, 181);
    this.labelCurrentCode.Name = "labelCurrentCode";
    this.labelCurrentCode.Size = new System.Drawing.Size(103, 15);
    this.labelCurrentCode.TabIndex = 1;
    this.labelCurrentCode.Text = "labelCurrentCode";
    // 
    // textCurrentCode
    // 
    this.textCurrentCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    this.textCurrentCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.textCurrentCode.Location = new System.Drawing.Point(160, 178);
    this.textCurrentCode.MaxLength = 30;
    this.textCurrentCode.Name = "textCurrentCode";
    this.textCurrentCode.Size = new System.Drawing.Size(285, 21);
    this.textCurrentCode.TabIndex = 2;
    // 
    // listPickCode
    // 
    this.listPickCode.AllowNullValue = false;
    this.listPickCode.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
    this.listPickCode.BackColor = System.Drawing.Color.Transparent;
    this.listPickCode.CanAddRecord = true;
    this.listPickCode.DefaultFilter = "NO FILTER";
    this.listPickCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.listPickCode.HasShortCutKey = true;
    this.listPickCode.HasUnknownCode = true;
    this.listPickCode.IsNumericField = false;
    this.listPickCode.Location = new System.Drawing.Point(160, 207);
    this.listPickCode.Margin = new System.Windows.Forms.Padding(12);
    this.listPickCode.MaximumLength = 32767;
    this.listPickCode.MaximumSize = new System.Drawing.Size(285, 22);
    this.listPickCode.MinimumSize = new System.Drawing.Size(285, 22);
    this.listPickCode.Name = "listPickCode";
    this.listPickCode.PrimaryKey = 0;
    this.listPickCode.RequireKey = true;
    this.listPickCode.Size = new System.Drawing.Size(285, 22);
    this.listPickCode.TabIndex = 4;
    // 
    // DeleteCodeForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = this.buttonCancel;
    this.ClientSize = new System.Drawing.Size(728, 272);
    this.Controls.Add(this.labelCurrentCode);
    this.Controls.Add(this.textCurrentCode);
    this.Controls.Add(this.listPickCode);
    this.Controls.Add(this.labelPickCode);
    this.Controls.Add(this.buttonCancel);
    this.Controls.Add(this.buttonDeleteCode);
    this.Controls.Add(this.labelInstructions);
    this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "DeleteCodeForm";
    this.Text = "DeleteCodeForm";
    this.ResumeLayout(false);
    this.PerformLayout();

    }

    #endregion

    #endregion
  }
}
