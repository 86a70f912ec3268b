/*
 * A user control that runs database backup, shrink, or backup then shrink, from three buttons, and
 * shows when each last ran. Each button handler calls BackupDatabase and/or ShrinkDatabase, which
 * build a fresh DatabaseCommands on the shared PririRixConnection. After success, the handler
 * reloads the system control table, refreshes the date labels, shows a message and calls
 * OnUpdateMessages. InitializeControl must run before any button is used, because the handlers and
 * SetDateLabels read PririRixConnection.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Controls;
using ElviTec.Core.Shared;
using System.Resources;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;

#endregion
namespace ElviTec.Utilities.Reminders
{
    public class DatabaseMaintenaceControl : BaseRemindersControl
    {
        /// <summary>
        /// Replaced with a new instance on every backup or shrink, so it only holds the command
        /// object from the most recent operation.
        /// </summary>
        ElviTec.Core.Shared.SQLCommands.UtilityCommands.DatabaseCommands _databaseCommands;

        private Label labelTitle;
        private Label labelMessage;
        private Label labelLastBackup;
        private Label labelLastShrink;
        private Button buttonBackupShrink;
        private Button buttnBackup;
        private Button buttonShrink;
        private IContainer components = null;

        #region Constructors
        public DatabaseMaintenaceControl()
        {
            InitializeComponent();

            // Handlers are attached after InitializeComponent because the buttons do not exist
            // until it creates them.
            buttonShrink.Click += buttonShrink_Click;
            buttnBackup.Click += buttnBackup_Click;
            buttonBackupShrink.Click += buttonBackupShrink_Click;
        }
        #endregion

        /// <summary>
        /// Stores the connection, then overwrites the designer's placeholder texts with resource
        /// strings.
        /// </summary>
        public override void InitializeControl(ConnectionObject _PririRixConnection)
        {
            PririRixConnection = _PririRixConnection;

            labelTitle.Text = FormLabels.DatabaseMaintenance;
            labelMessage.Text = FormLabels.DatabaseMaintenanceInstructions;

            buttonBackupShrink.Text = ButtonLabels.BackupShrinkDatabase;
            buttnBackup.Text = ButtonLabels.BackupDatabase;
            buttonShrink.Text = ButtonLabels.ShrinkDatabase;

            // Reads both dates from the connection, so it fails if the connection has not been
            // set.
            SetDateLabels();
        }

        #region Event Handlers
        private void buttnBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // BackupDatabase handles its own exceptions and returns false, so this catch only
                // sees failures from the reload, label refresh or message steps.
                if (!BackupDatabase())
                    return;
                // The table is reloaded before SetDateLabels so the labels show the dates the
                // operation just recorded.
                PririRixConnection.LoadSystemControlTable();
                SetDateLabels();

                MessageBox.Show( MessageText.BackupSuccessfull, MessageText.PririRixLite,MessageBoxButtons.OK, MessageBoxIcon.Information);

                OnUpdateMessages();
            }
            catch (Exception error)
            {
                ErrorMessageForm errorForm = new ErrorMessageForm();
                errorForm.GenericError("96", "DatabaseMaintenaceControl:  Backup Only", error);
                errorForm.ShowDialog();		
            }
        }

        private void buttonBackupShrink_Click(object sender, EventArgs e)
        {
            try
            {
                if (!BackupDatabase())
                    return;
                // Shrink runs only after a successful backup. If the shrink fails, the method
                // returns early and skips the reload, the label refresh and the success message.
                if (!ShrinkDatabase())
                    return;
                PririRixConnection.LoadSystemControlTable();
                SetDateLabels();

                MessageBox.Show( MessageText.BackupShrinkSuccessfull, MessageText.PririRixLite,MessageBoxButtons.OK, MessageBoxIcon.Information);

                OnUpdateMessages();
            }
            catch (Exception error)
            {
                ErrorMessageForm errorForm = new ErrorMessageForm();
                errorForm.GenericError("66", "DatabaseMaintenaceControl: Backup and Shrink", error);
                errorForm.ShowDialog();		
            }
        }

        private void buttonShrink_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ShrinkDatabase())
                    return;
                PririRixConnection.LoadSystemControlTable();
				SetDateLabels();

				MessageBox.Show( MessageText.ShrinkSuccessfull , MessageText.PririRixLite,MessageBoxButtons.OK, MessageBoxIcon.Information);

				OnUpdateMessages();
            }
            catch (Exception error)
            {
                ErrorMessageForm errorForm = new ErrorMessageForm();
                errorForm.GenericError("124", "DatabaseMaintenaceControl:  Shrink Database", error);
                errorForm.ShowDialog();	
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// True when the backup ran; false when the save dialog was cancelled or the backup failed.
        /// </summary>
        private bool BackupDatabase()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                string fileName = "ElviTecBackup-" + System.DateTime.Now;

                // Swaps separators from the culture's date and time text for dashes; for example a
                // time part "1:05:09 PM" becomes "1-05-09-PM".
                fileName = fileName.Replace("/", "-");
                fileName = fileName.Replace(".", "-");
                fileName = fileName.Replace(":", "-");
                fileName = fileName.Replace(" ", "-");
                fileName = fileName.Replace(";", "-");

				saveFileDialog.CheckFileExists = false;
				saveFileDialog.CheckPathExists = true;
				saveFileDialog.FileName = fileName;
				saveFileDialog.Filter = "SQL Backup Files (*.bak)|*.bak";
				saveFileDialog.RestoreDirectory = true;

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					_databaseCommands = new DatabaseCommands();
					_databaseCommands.PririRixConnection = PririRixConnection;
					_databaseCommands.BackupFileName = saveFileDialog.FileName;

					// The command's own result is passed straight back, so a backup that reports
					// failure stops the calling handler just like a cancel.
					return _databaseCommands.DatabaseCommands_BackupCommand();
				}
            }
			catch (Exception error)
			{
				// Rolls back any open transaction on the shared connection before showing the
				// error, so later operations do not start inside a failed one.
				PririRixConnection.RollbackSQLTransaction();

				ErrorMessageForm errorForm = new ErrorMessageForm();
				errorForm.GenericError("Line #:  162", "DatabaseMaintenanceControl - BackupDatabase", error);
				errorForm.ShowDialog();		
			}
			return false;
        }

        private void SetDateLabels()
        {
            labelLastBackup.Text = FormLabels.LastBackupDateMessage + PririRixConnection.LastBackupDate;
            labelLastShrink.Text = FormLabels.LastShrinkDateMessage + PririRixConnection.LastCompactDate;
        }

        /// <summary>
        /// True when the shrink ran; false when it failed.
        /// </summary>
        private bool ShrinkDatabase()
        {

            try
            {
				_databaseCommands = new DatabaseCommands();
				_databaseCommands.PririRixConnection = PririRixConnection;

				_databaseCommands.DatabaseCommands_ShrinkDatabase();
				return true;
			}
			catch (Exception error)
			{
				PririRixConnection.RollbackSQLTransaction();

				ErrorMessageForm errorForm = new ErrorMessageForm();
				errorForm.GenericError("Line #:  212", "DatabaseMaintenanceControl - ShrinkDatabase", error);
				errorForm.ShowDialog();		
			}
			return false;
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless something assigns it, so only the base disposal runs in
            // that case.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Every text set here is a placeholder that InitializeControl replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Label();
            this.labelMessage = new Label();
            this.labelLastBackup = new Label();
            this.labelLastShrink = new Label();
            this.buttonBackupShrink = new Button();
            this.buttnBackup = new Button();
            this.buttonShrink = new Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new Point(32, 39);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(95, 24);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "labelTitle";
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new Point(32, 80);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(72, 13);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "labelMessage";
            // 
            // labelLastBackup
            // 
            this.labelLastBackup.AutoSize = true;
            this.labelLastBackup.Location = new Point(32, 125);
            this.labelLastBackup.Name = "labelLastBackup";
            this.labelLastBackup.Size = new Size(86, 13);
            this.labelLastBackup.TabIndex = 2;
            this.labelLastBackup.Text = "labelLastBackup";
            // 
            // labelLastShrink
            // 
            this.labelLastShrink.AutoSize = true;
            this.labelLastShrink.Location = new Point(32, 148);
            this.labelLastShrink.Name = "labelLastShrink";
            this.labelLastShrink.Size = new Size(102, 13);
            this.labelLastShrink.TabIndex = 3;
            this.labelLastShrink.Text = "labelLastShrinkDate";
            // 
            // buttonBackupShrink
            // 
            this.buttonBackupShrink.Location = new Point(32, 199);
            this.buttonBackupShrink.Name = "buttonBackupShrink";
            this.buttonBackupShrink.Size = new Size(193, 30);
            this.buttonBackupShrink.TabIndex = 4;
            this.buttonBackupShrink.Text = "buttonBackupShrink";
            this.buttonBackupShrink.UseVisualStyleBackColor = true;
            // 
            // buttnBackup
            // 
            this.buttnBackup.Location = new Point(32, 235);
            this.buttnBackup.Name = "buttnBackup";
            this.buttnBackup.Size = new Size(193, 30);
            this.buttnBackup.TabIndex = 5;
            this.buttnBackup.Text = "buttonBackup";
            this.buttnBackup.UseVisualStyleBackColor = true;
            // 
            // buttonShrink
            // 
            this.buttonShrink.Location = new Point(32, 271);
            this.buttonShrink.Name = "buttonShrink";
            this.buttonShrink.Size = new Size(193, 30);
            this.buttonShrink.TabIndex = 6;
            this.buttonShrink.Text = "buttonShrink\r\n";
            this.buttonShrink.UseVisualStyleBackColor = true;
            // 
            // DatabaseMaintenaceControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSalmon;
            this.Controls.Add(this.buttonShrink);
            this.Controls.Add(this.buttnBackup);
            this.Controls.Add(this.buttonBackupShrink);
            this.Controls.Add(this.labelLastShrink);
            this.Controls.Add(this.labelLastBackup);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.labelTitle);
            this.Name = "DatabaseMaintenaceControl";
            this.Size = new Size(582, 428);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
