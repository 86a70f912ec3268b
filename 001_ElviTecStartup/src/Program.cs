using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;

namespace ElviTec.Startup
{
    /// <summary>
    /// The start: opens the database named in App.config, creates or updates it, then runs the
    /// workstation and trial checks before anything else is shown.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ConnectionObject pririRixConnection = new ConnectionObject();
            pririRixConnection.DataSource = ConfigurationManager.AppSettings["DataSource"];
            pririRixConnection.InitialCatalog = ConfigurationManager.AppSettings["InitialCatalog"];
            pririRixConnection.IntegratedSecurity = false;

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

            string refusal = ValidateStart(pririRixConnection);
            if (refusal != null)
            {
                MessageBox.Show(refusal, ElviTec.Core.ResourceFiles.MessageText.MessageTitle);
                return;
            }

            MessageBox.Show("The database is ready.", Application.ProductName);
        }

        /// <summary>
        /// A database without SystemControlTable is new and gets the tables and procedures; an
        /// existing one has its procedures dropped, its tables updated and its procedures made anew.
        /// </summary>
        internal static void PrepareDatabase(ConnectionObject _pririRixConnection)
        {
            SqlCommand sqlCommand = new SqlCommand(
                "SELECT COUNT(*) FROM sys.objects WHERE object_id = OBJECT_ID(@TableName)",
                _pririRixConnection.SqlConnection);
            sqlCommand.Parameters.AddWithValue("@TableName", "SystemControlTable");
            bool isNew = Convert.ToInt32(sqlCommand.ExecuteScalar()) == 0;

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

                SqlConnection sqlConnection = _pririRixConnection.SqlConnection;
                if (isNew)
                {
                    ElviTec.ElleLix.CreateDBClass createDB = new ElviTec.ElleLix.CreateDBClass();
                    createDB.SQLConnection = sqlConnection;
                    createDB.RunUpdate(progressBar, label);
                }
                else
                {
                    ElviTec.NorsaLia.DropStoredProcedureClass dropProcedures = new ElviTec.NorsaLia.DropStoredProcedureClass();
                    dropProcedures.SQLConnection = sqlConnection;
                    dropProcedures.RunUpdate(progressBar, label);

                    ElviTec.ElleLix.UpdateDBClass updateDB = new ElviTec.ElleLix.UpdateDBClass();
                    updateDB.SQLConnection = sqlConnection;
                    updateDB.RunUpdate(progressBar, label);
                }
                ElviTec.ValroRia.CreateStoredProcedureClass createProcedures = new ElviTec.ValroRia.CreateStoredProcedureClass();
                createProcedures.SQLConnection = sqlConnection;
                createProcedures.RunUpdate(progressBar, label);
            }
        }

        /// <summary>
        /// The single-workstation check, then the trial. Returns why the start is refused, or null.
        /// </summary>
        internal static string ValidateStart(ConnectionObject _pririRixConnection)
        {
            UserCountCommands userCount = new UserCountCommands();
            userCount.PririRixConnection = _pririRixConnection;
            if (!userCount.UserCountCommands_ValidateWorkstationID())
                return ElviTec.Core.ResourceFiles.MessageText.SingleUserSystemErrorMessage;

            ValidateDemo validateDemo = new ValidateDemo();
            validateDemo.PririRixConnection = _pririRixConnection;
            if (!validateDemo.IsDemoValid())
                return "The trial period of this program has ended.";
            return null;
        }
    }
}
