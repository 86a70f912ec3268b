/*
 * Lets the user check and store a licence key. Assigning PririRixConnection builds a
 * stored-procedure command on that connection and its current transaction, and preloads the text
 * box with the current key. OK validates the trimmed entry through the same connection object and,
 * if it passes, writes it with that command. The outcome reaches the caller as the dialog result:
 * Yes for a stored key, Retry for a rejected one, Cancel for Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElviTec.Core.Shared
{
    /// <summary>
    /// Dialog for entering a licence key. PririRixConnection must be set before OK is clicked,
    /// because OK validates through it and runs the command the setter builds.
    /// </summary>
    public class SoftwareKeyForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelEnterSoftwareKey;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox textSoftwareKey;
        private System.Windows.Forms.Button buttonCancel;
        private System.ComponentModel.IContainer components = null;

        private SqlCommand cmdUpdateSoftwareKey;
        private string _originalSoftwareKey;
        private ConnectionObject pririRixConnection;
        public SoftwareKeyForm()
        {
            InitializeComponent();
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = ResourceFiles.Images.PririRixIcon;
            this.Text = ResourceFiles.FormNames.SoftwareKeyEntryForm;
            this.ShowInTaskbar = false;
            this.labelEnterSoftwareKey.Text = ResourceFiles.FormLabels.EnterValidSoftwreKey;
            this.buttonOK.Text = ResourceFiles.FormLabels.OK;
            this.buttonCancel.Text = ResourceFiles.FormLabels.Cancel;
            // Typed key text is forced to upper case.
            textSoftwareKey.CharacterCasing = CharacterCasing.Upper;
            // Enter clicks OK and Escape clicks Cancel.
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The same trimmed text is validated and then stored, so surrounding spaces are never
            // saved.
            if (PririRixConnection.ValidateSoftwareKey(textSoftwareKey.Text.Trim()))
            {
                this.cmdUpdateSoftwareKey.Parameters["@SoftwareKey"].Value = textSoftwareKey.Text.Trim();
                // Runs inside whatever transaction the connection object held when the property
                // was set; nothing here commits it.
                this.cmdUpdateSoftwareKey.ExecuteNonQuery();
                MessageBox.Show(ResourceFiles.MessageText.SoftwareKeyUpdated,
                                                    ResourceFiles.MessageText.MessageTitle,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation,
                                                    MessageBoxDefaultButton.Button1);
                // Yes tells the caller the key was accepted and saved.
                DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                MessageBox.Show(ResourceFiles.MessageText.SoftwareKeyInvalid,
                                        ResourceFiles.MessageText.MessageTitle,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand,
                                        MessageBoxDefaultButton.Button1);
                // Retry tells the caller the key was rejected; nothing was written.
                DialogResult = DialogResult.Retry;
            }
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        public ConnectionObject PririRixConnection
        {
            get { return pririRixConnection; }
            // Each assignment builds a new command, rebinding OK to the new connection.
            // SqlTransaction is read only here, so a transaction the connection object starts
            // later is not seen by this command.
            set
            {
                pririRixConnection = value;
                this.cmdUpdateSoftwareKey = new SqlCommand();
                cmdUpdateSoftwareKey.Connection = this.PririRixConnection.SqlConnection;
                cmdUpdateSoftwareKey.Transaction = this.PririRixConnection.SqlTransaction;
                cmdUpdateSoftwareKey.CommandType = System.Data.CommandType.StoredProcedure;
                cmdUpdateSoftwareKey.CommandText = "SystemControl_UpdateSoftwareKey";
                cmdUpdateSoftwareKey.Parameters.Add("@SoftwareKey", System.Data.SqlDbType.VarChar);
                // The box starts with the current key, so the user edits it rather than retyping
                // it.
                textSoftwareKey.Text = PririRixConnection.SoftwareKey;
                _originalSoftwareKey = PririRixConnection.SoftwareKey;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoftwareKeyForm));
            this.labelEnterSoftwareKey = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.textSoftwareKey = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelEnterSoftwareKey
            // 
            this.labelEnterSoftwareKey.AutoSize = true;
            this.labelEnterSoftwareKey.Location = new System.Drawing.Point(37, 28);
            this.labelEnterSoftwareKey.Name = "labelEnterSoftwareKey";
            this.labelEnterSoftwareKey.Size = new System.Drawing.Size(131, 15);
            this.labelEnterSoftwareKey.TabIndex = 0;
            this.labelEnterSoftwareKey.Text = "labelEnterSoftwareKey";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(157, 95);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(127, 32);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = " buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // textSoftwareKey
            // 
            this.textSoftwareKey.Location = new System.Drawing.Point(41, 46);
            this.textSoftwareKey.Name = "textSoftwareKey";
            this.textSoftwareKey.Size = new System.Drawing.Size(510, 21);
            this.textSoftwareKey.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(308, 95);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(127, 32);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SoftwareKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSalmon;
            this.ClientSize = new System.Drawing.Size(596, 174);
            this.ControlBox = false;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textSoftwareKey);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelEnterSoftwareKey);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SoftwareKeyForm";
            this.Text = "SoftwareKeyForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
