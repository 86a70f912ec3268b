/*
 * Hosts one docked maintenance control inside a standard data form. The constructor builds the
 * control in InitializeComponent and then subscribes to the base form's InitializeFormControls
 * event. When that event fires, the handler sets the title and icon from resources and passes the
 * form's PririRixConnection to the control, so the control gets its connection only once the base
 * form raises that event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElviTec.Core.Standard;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.Utilities.Reminders
{
    /// <summary>
    /// Child window of the main window that hosts the database backup and shrink panel.
    /// </summary>
    public class DatabaseMaintenanceForm : StandardDataForm
    {
        protected override void Dispose(bool disposing)
        {
            // The components are disposed only on an explicit Dispose call, not on the finalizer
            // path.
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
            databaseMaintenanceControl = new DatabaseMaintenaceControl();
            this.SuspendLayout();
            // 
            // databaseMaintenanceControl
            // 
            databaseMaintenanceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            databaseMaintenanceControl.Location = new System.Drawing.Point(0, 0);
            databaseMaintenanceControl.Name = "databaseMaintenanceControl";
            databaseMaintenanceControl.Size = new System.Drawing.Size(582, 428);
            databaseMaintenanceControl.TabIndex = 0;
            // 
            // DatabaseMaintenanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(582, 428);
            this.Controls.Add(databaseMaintenanceControl);
            this.MinimumSize = new System.Drawing.Size(600, 470);
            this.Name = "DatabaseMaintenanceForm";
            this.Text = "DatabaseMaintenanceForm";
            this.ResumeLayout(false);

        }
        #endregion

        private DatabaseMaintenaceControl databaseMaintenanceControl;
        private System.ComponentModel.IContainer components = null;

        public DatabaseMaintenanceForm()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent, so the child control already
            // exists when the handler runs.
            InitializeFormControls += new EventHandler(DatabaseMaintenanceForm_InitializeFormControls);
        }

        void DatabaseMaintenanceForm_InitializeFormControls(object sender, EventArgs e)
        {
            this.Text = FormNames.DatabaseMaintenanceForm;
            this.Icon = Images.PririRixIcon;

            // The connection is read from the base form property when the event fires, not in the
            // constructor.
            databaseMaintenanceControl.InitializeControl(PririRixConnection);
        }
    }
}
