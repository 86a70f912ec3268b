/*
 * Shows an error's number, source and message, plus a multi-line detail box, in a fixed dialog.
 * The caller fills it through GenericError for any exception or SQLException for a SqlException,
 * then shows it. The constructor replaces the designer's placeholder captions with resource
 * strings and wires the key, click and resize handlers.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ElviTec.Core.Shared
{
    public class ErrorMessageForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelErrorNumber;
        private System.Windows.Forms.Label labelShowErrorNumber;
        private System.Windows.Forms.Label labelProvider;
        private System.Windows.Forms.Label labelShowProvider;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelShowMessage;
        private System.Windows.Forms.TextBox textDetailMessage;
        private System.Windows.Forms.Button buttonOK;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorMessageForm));
            this.labelErrorNumber = new System.Windows.Forms.Label();
            this.labelShowErrorNumber = new System.Windows.Forms.Label();
            this.labelProvider = new System.Windows.Forms.Label();
            this.labelShowProvider = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelShowMessage = new System.Windows.Forms.Label();
            this.textDetailMessage = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelErrorNumber
            // 
            this.labelErrorNumber.AutoSize = true;
            this.labelErrorNumber.Location = new System.Drawing.Point(37, 28);
            this.labelErrorNumber.Name = "labelErrorNumber";
            this.labelErrorNumber.Size = new System.Drawing.Size(106, 15);
            this.labelErrorNumber.TabIndex = 0;
            this.labelErrorNumber.Text = "labelErrorNumber";
            // 
            // labelShowErrorNumber
            // 
            this.labelShowErrorNumber.AutoSize = true;
            this.labelShowErrorNumber.Location = new System.Drawing.Point(147, 28);
            this.labelShowErrorNumber.Name = "labelShowErrorNumber";
            this.labelShowErrorNumber.Size = new System.Drawing.Size(137, 15);
            this.labelShowErrorNumber.TabIndex = 1;
            this.labelShowErrorNumber.Text = "labelShowErrorNumber";
            // 
            // labelProvider
            // 
            this.labelProvider.AutoSize = true;
            this.labelProvider.Location = new System.Drawing.Point(37, 54);
            this.labelProvider.Name = "labelProvider";
            this.labelProvider.Size = new System.Drawing.Size(79, 15);
            this.labelProvider.TabIndex = 2;
            this.labelProvider.Text = "labelProvider";
            // 
            // labelShowProvider
            // 
            this.labelShowProvider.AutoSize = true;
            this.labelShowProvider.Location = new System.Drawing.Point(147, 54);
            this.labelShowProvider.Name = "labelShowProvider";
            this.labelShowProvider.Size = new System.Drawing.Size(110, 15);
            this.labelShowProvider.TabIndex = 3;
            this.labelShowProvider.Text = "labelShowProvider";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(37, 83);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(85, 15);
            this.labelMessage.TabIndex = 4;
            this.labelMessage.Text = "labelMessage";
            // 
            // labelShowMessage
            // 
            this.labelShowMessage.Location = new System.Drawing.Point(147, 83);
            this.labelShowMessage.Name = "labelShowMessage";
            this.labelShowMessage.Size = new System.Drawing.Size(577, 66);
            this.labelShowMessage.TabIndex = 5;
            this.labelShowMessage.Text = "labelShowMessage";
            // 
            // textDetailMessage
            // 
            this.textDetailMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDetailMessage.Location = new System.Drawing.Point(17, 163);
            this.textDetailMessage.Multiline = true;
            this.textDetailMessage.Name = "textDetailMessage";
            this.textDetailMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textDetailMessage.Size = new System.Drawing.Size(706, 208);
            this.textDetailMessage.TabIndex = 6;
            this.textDetailMessage.UseWaitCursor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(313, 396);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 27);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = " buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // ErrorMessageForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(750, 436);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textDetailMessage);
            this.Controls.Add(this.labelShowMessage);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelShowProvider);
            this.Controls.Add(this.labelProvider);
            this.Controls.Add(this.labelShowErrorNumber);
            this.Controls.Add(this.labelErrorNumber);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ErrorMessageForm";
            this.Text = "ErrorMessageForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        public ErrorMessageForm()
        {
            InitializeComponent();
            textDetailMessage.KeyPress += new KeyPressEventHandler(this.textDetailMessage_KeyPress);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.ResizeEnd += new EventHandler(this.ErrorMessageForm_ResizeEnd);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = ResourceFiles.Images.PririRixIcon;
            this.Text = ResourceFiles.FormNames.ErrorForm;
            this.ShowInTaskbar = false;
            this.labelErrorNumber.Text = ResourceFiles.FormLabels.ErrorNumber;
            this.labelProvider.Text = ResourceFiles.FormLabels.Provider;
            this.labelMessage.Text = ResourceFiles.FormLabels.Description;
            this.buttonOK.Text = ResourceFiles.FormLabels.OK;
            // The detail box shows a wait cursor and is left out of the Tab order.
            textDetailMessage.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            textDetailMessage.TabStop = false;
        }
        /// <summary>
        /// Every typed character is marked handled, so the detail text cannot be changed by typing
        /// but can still be selected and scrolled.
        /// </summary>
        private void textDetailMessage_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The designer also makes this button both AcceptButton and CancelButton, so Enter and
        /// Escape close the dialog too.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Sizes follow the outer form size. A form 800 wide and 500 high gives a 620-wide message
        /// label, a 760 by 250 detail box, and the OK button at left 370, top 420.
        /// </summary>
        private void ErrorMessageForm_ResizeEnd(object sender, System.EventArgs e)
        {
            this.labelShowMessage.Width = (this.Width - 180);
            this.textDetailMessage.Width = (this.Width - 40);
            this.textDetailMessage.Height = (this.Height - 250);
            this.buttonOK.Top = (this.Height - 80);
            this.buttonOK.Left = (this.Width / 2 - 30);
        }
        /// <summary>
        /// The detail text is the message, a run of spaces, then the stack trace, which adds
        /// nothing for an exception that was never thrown.
        /// </summary>
        public void GenericError(String Number, string Source, Exception ex)
        {
            labelShowErrorNumber.Text = Number;
            labelShowProvider.Text = Source;
            labelShowMessage.Text = ex.Message;
            textDetailMessage.Text = (ex.Message + "                " + ex.StackTrace);
        }
        /// <summary>
        /// Error 2601 is SQL Server's duplicate key in a unique index. For it, the detail box gets
        /// the localized duplicate-key text, two blank lines and the full exception text.
        /// </summary>
        public void SQLException(SqlException Ex)
        {
            switch (Ex.Number)
            {
                case 2601: 
                    textDetailMessage.Text = ResourceFiles.ErrorMessages.DuplicateKeyError + System.Environment.NewLine + System.Environment.NewLine + Ex.ToString();
                    break;
                default:
                    textDetailMessage.Text = ( Ex.ToString( ) + "           " + Ex.StackTrace.ToString( ) );
                    break;
            }
            // The labels are set after the switch, whichever case ran.
            labelShowErrorNumber.Text = (Ex.Number.ToString());
            labelShowProvider.Text = (Ex.Source);
            labelShowMessage.Text = (Ex.Message.ToString());
        }

    }
}
