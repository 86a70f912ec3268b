/*
 * Starts the application: one connection built from the DataSource and InitialCatalog app settings
 * is opened, and every helper works on it in turn. The database is then prepared, the workstation
 * and trial checks run, the system control table is loaded, the login runs, and the main window
 * opens. Each step that fails or refuses ends Main before the main window exists. ValidateLogin
 * sets GroupID on the connection, and MaintenanceDue reads it afterwards, so the login must run
 * first.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Core.SWMdiForm;

namespace ElviTec.Startup
{
    /// <summary>
    /// The start: opens the database named in App.config, creates or updates it, runs the
    /// workstation and trial checks, asks for a login when security is on, then shows the main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for dialogs and other
        /// COM-based features.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must come before any window is created; Windows Forms throws
            // InvalidOperationException if it is called later.
            Application.SetCompatibleTextRenderingDefault(false);

            ConnectionObject pririRixConnection = new ConnectionObject();
            pririRixConnection.DataSource = ConfigurationManager.AppSettings["DataSource"];
            pririRixConnection.InitialCatalog = ConfigurationManager.AppSettings["InitialCatalog"];
            pririRixConnection.IntegratedSecurity = false;

            // A failure to open the connection and a failure while preparing the database both
            // show the same error dialog and stop the start.
            try
            {
                pririRixConnection.OpenConnection();
                PrepareDatabase(pririRixConnection);
            }
            catch (Exception ex)
            {
                ErrorMessageForm errorMessage = new ErrorMessageForm();
                errorMessage.GenericError("Main", "ElviTec.Startup.Program", ex);
                errorMessage.ShowDialog();
                return;
            }

            // The checks run only after the database has been prepared, and they use the same open
            // connection.
            string refusal = ValidateStart(pririRixConnection);
            if (refusal != null)
            {
                MessageBox.Show(refusal, MessageText.MessageTitle);
                return;
            }

            // This is called before the login and the maintenance check, which read settings from
            // the connection.
            pririRixConnection.LoadSystemControlTable();
            if (!ValidateLogin(pririRixConnection))
                return;

            PririRixMdiForm mdiForm = new PririRixMdiForm();
            mdiForm.MDIFormTitle = FormNames.PririRixLiteMdiForm;
            mdiForm.PririRixConnection = pririRixConnection;
            // The maintenance form is opened from the Shown event, so it appears only once the
            // main window is on screen and the message loop is running.
            if (MaintenanceDue(pririRixConnection))
                mdiForm.Shown += delegate { mdiForm.CreateNewForm(FormNumbers.DatabaseMaintenanceForm); };
            // This call blocks until the main window closes.
            Application.Run(mdiForm);
        }

        /// <summary>
        /// When users must log in, sets the connection's group from the login. A refused or
        /// cancelled login frees this workstation, as closing the main window does; only a refusal
        /// says so. Returns whether the start goes on.
        /// </summary>
        internal static bool ValidateLogin(ConnectionObject _pririRixConnection)
        {
            PermissionCommands permissionCommands = new PermissionCommands();
            permissionCommands.PririRixConnection = _pririRixConnection;
            // Without security, GroupID is left as it is and the start goes on without a login.
            if (!permissionCommands.PermissionCommands_HasSecurity())
                return true;

            _pririRixConnection.GroupID = Login(permissionCommands);
            // If Login returns 3, GroupID becomes 3 and the start goes on. If it returns 0 or -1,
            // the workstation is freed below.
            if (_pririRixConnection.GroupID > 0)
                return true;

            UserCountCommands userCount = new UserCountCommands();
            userCount.PririRixConnection = _pririRixConnection;
            userCount.UserCountCommands_DeleteWorkstationID();
            // Only a refusal (0) shows the message; a cancel (-1) ends the start silently.
            if (_pririRixConnection.GroupID == 0)
                MessageBox.Show(MessageText.InvalidUserNamePassword, MessageText.MessageTitle);
            return false;
        }

        /// <summary>
        /// Asks for a user name and password; returns the user's group, 0 when refused, or -1 when
        /// cancelled.
        /// </summary>
        static int Login(PermissionCommands _permissionCommands)
        {
            // The using block disposes the dialog and its controls. The return at 123 reads both
            // text boxes before that happens, because the return value is computed before Dispose
            // runs.
            using (Form loginForm = new Form())
            {
                TextBox userName = new TextBox();
                TextBox password = new TextBox();
                Button ok = new Button();
                Button cancel = new Button();
                Label userLabel = new Label();
                Label passwordLabel = new Label();
                loginForm.Text = FormNames.Login;
                loginForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                loginForm.StartPosition = FormStartPosition.CenterScreen;
                loginForm.ClientSize = new System.Drawing.Size(300, 110);
                userLabel.Text = FormLabels.UserName;
                passwordLabel.Text = FormLabels.Password;
                password.UseSystemPasswordChar = true;
                ok.Text = FormLabels.OK;
                // Setting DialogResult on a button closes the modal dialog with that result, so no
                // click handler is needed.
                ok.DialogResult = DialogResult.OK;
                cancel.Text = FormLabels.Cancel;
                cancel.DialogResult = DialogResult.Cancel;
                userLabel.SetBounds(10, 12, 90, 20);
                userName.SetBounds(105, 10, 185, 20);
                passwordLabel.SetBounds(10, 42, 90, 20);
                password.SetBounds(105, 40, 185, 20);
                ok.SetBounds(130, 75, 75, 25);
                cancel.SetBounds(215, 75, 75, 25);
                loginForm.Controls.AddRange(new Control[] { userLabel, userName, passwordLabel, password, ok, cancel });
                // Enter acts as OK and Esc acts as Cancel.
                loginForm.AcceptButton = ok;
                loginForm.CancelButton = cancel;
                // Closing the dialog with the title-bar button also returns Cancel, which gives
                // -1.
                if (loginForm.ShowDialog() != DialogResult.OK)
                    return -1;
                return _permissionCommands.PermissionCommands_ValidateUser(userName.Text, password.Text);
            }
        }

        /// <summary>
        /// With reminders on, a backup or a compact is due once its number of days has passed; the
        /// reminder is for a group that may open the database maintenance form, as its menu item.
        /// </summary>
        internal static bool MaintenanceDue(ConnectionObject _pririRixConnection)
        {
            PermissionCommands permissionCommands = new PermissionCommands();
            permissionCommands.PririRixConnection = _pririRixConnection;
            // The && operators short-circuit, so the permission query runs only when reminders are
            // on and a task is due. For example, with the last backup 10 days ago and BackupDays
            // 7, the backup is due and the result depends on the group test. With BackupDays 0,
            // the backup is due at every start. A GroupID of 0 or less skips the permission check.
            return _pririRixConnection.ShowReminders &&
                (_pririRixConnection.LastBackupDate.AddDays(_pririRixConnection.BackupDays) <= DateTime.Now ||
                 _pririRixConnection.LastCompactDate.AddDays(_pririRixConnection.CompactDays) <= DateTime.Now) &&
                (_pririRixConnection.GroupID <= 0 || permissionCommands.PermissionsCommand_GetAllowed(
                    (int)FormNumbers.DatabaseMaintenanceForm, FormNames.DatabaseMaintenanceForm, PermissionCategoryConstants.utilities));
        }

        /// <summary>
        /// A database without SystemControlTable is new and gets the tables and procedures; an
        /// existing one has its procedures dropped, its tables updated and its procedures made anew.
        /// </summary>
        internal static void PrepareDatabase(ConnectionObject _pririRixConnection)
        {
            // OBJECT_ID gives NULL for a missing name, so the count is 0 when the table does not
            // exist.
            SqlCommand sqlCommand = new SqlCommand(
                "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(@TableName)",
                _pririRixConnection.SqlConnection);
            sqlCommand.Parameters.AddWithValue("@TableName", "SystemControlTable");
            // isNew is decided once, before any schema change is made.
            bool isNew = Convert.ToInt32(sqlCommand.ExecuteScalar()) == 0;

            // Show is modeless, so the RunUpdate calls below run on this thread while the bar is
            // visible. The form closes when the using block ends.
            using (Form progressForm = new Form())
            {
                ProgressBar progressBar = new ProgressBar();
                Label label = new Label();
                progressForm.Text = Application.ProductName;
                progressForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                progressForm.StartPosition = FormStartPosition.CenterScreen;
                progressForm.ClientSize = new System.Drawing.Size(360, 70);
                label.SetBounds(10, 10, 340, 20);
                progressBar.SetBounds(10, 36, 340, 22);
                progressForm.Controls.Add(label);
                progressForm.Controls.Add(progressBar);
                progressForm.Show();

                // Every step shares this one already-open connection and reports through the same
                // bar and label.
                SqlConnection sqlConnection = _pririRixConnection.SqlConnection;
                if (isNew)
                {
                    ElviTec.ElleLix.CreateDBClass createDB = new ElviTec.ElleLix.CreateDBClass();
                    createDB.SQLConnection = sqlConnection;
                    createDB.RunUpdate(progressBar, label);
                }
                else
                {
                    // The procedures are dropped before the table update and recreated only after
                    // it.
                    ElviTec.NorsaLia.DropStoredProcedureClass dropProcedures = new ElviTec.NorsaLia.DropStoredProcedureClass();
                    dropProcedures.SQLConnection = sqlConnection;
                    dropProcedures.RunUpdate(progressBar, label);

                    ElviTec.ElleLix.UpdateDBClass updateDB = new ElviTec.ElleLix.UpdateDBClass();
                    updateDB.SQLConnection = sqlConnection;
                    updateDB.RunUpdate(progressBar, label);
                }
                // This step runs on both paths, so a new database and an updated one both end with
                // the same procedure-creation step.
                ElviTec.ValroRia.CreateStoredProcedureClass createProcedures = new ElviTec.ValroRia.CreateStoredProcedureClass();
                createProcedures.SQLConnection = sqlConnection;
                createProcedures.RunUpdate(progressBar, label);
            }
        }

        /// <summary>
        /// The single-workstation check, then the trial. Returns why the start is refused, or null;
        /// an ended trial frees this workstation again.
        /// </summary>
        internal static string ValidateStart(ConnectionObject _pririRixConnection)
        {
            UserCountCommands userCount = new UserCountCommands();
            userCount.PririRixConnection = _pririRixConnection;
            // A workstation refusal returns at once, skipping the trial check, and does not free
            // the workstation.
            if (!userCount.UserCountCommands_ValidateWorkstationID())
                return MessageText.SingleUserSystemErrorMessage;

            ValidateDemo validateDemo = new ValidateDemo();
            validateDemo.PririRixConnection = _pririRixConnection;
            if (!validateDemo.IsDemoValid())
            {
                // Only the ended-trial path releases the workstation ID before refusing.
                userCount.UserCountCommands_DeleteWorkstationID();
                return MessageText.TrialPeriodEnded;
            }
            // Null tells Main that the start may go on.
            return null;
        }
    }
}
