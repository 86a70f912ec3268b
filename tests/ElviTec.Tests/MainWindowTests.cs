using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.SWMdiForm;
using ElviTec.Startup;
using Xunit;

namespace ElviTec.Tests
{
    /// <summary>The main window as the start shows it, opening every form and report of its menus.</summary>
    [Collection("StandIn")]
    public class MainWindowTests
    {
        readonly StandInFixture standIn;
        public MainWindowTests(StandInFixture _standIn) { standIn = _standIn; }

        /// <summary>
        /// Runs the action while a timer closes any dialog the program opens (an error form or a
        /// message box), and fails with the dialog's text: a dialog would block the run.
        /// </summary>
        public static void WithoutDialogs(Action _action)
        {
            Assert.Empty(Answering(_action, dialog => dialog.Close()));
        }

        /// <summary>
        /// Runs the action while a timer gives each dialog the program opens the answer; returns
        /// each dialog's type and texts, in the order they came.
        /// </summary>
        public static List<string> Answering(Action _action, Action<Form> _answer)
        {
            List<string> dialogs = new List<string>();
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Modal && !before.Contains(form))
                    {
                        dialogs.Add(form.GetType().Name + ": " + string.Join(" | ", AllTexts(form)));
                        _answer(form);
                    }
            };
            timer.Start();
            try { _action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return dialogs;
        }

        static IEnumerable<Control> Controls(Control _control)
        {
            return _control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child)));
        }

        static IEnumerable<string> AllTexts(Control _control)
        {
            yield return _control.Text;
            foreach (Control child in _control.Controls)
                foreach (string text in AllTexts(child))
                    if (text != "") yield return text;
        }

        /// <summary>A new database past the start's checks, and its main window, shown.</summary>
        public static PririRixMdiForm MainWindow(StandInFixture _standIn, out ConnectionObject _connection)
        {
            _connection = _standIn.NewDatabase();
            return LogIn(_connection, 0);
        }

        /// <summary>
        /// The start's checks on the database, then the main window shown to a user of the group
        /// (0: no login), as after the start's login.
        /// </summary>
        public static PririRixMdiForm LogIn(ConnectionObject _connection, int _groupID)
        {
            Assert.Null(Program.ValidateStart(_connection));
            _connection.LoadSystemControlTable();
            _connection.GroupID = _groupID;
            PririRixMdiForm mdiForm = new PririRixMdiForm();
            mdiForm.MDIFormTitle = "ElviTec";
            mdiForm.PririRixConnection = _connection;
            mdiForm.Show();
            return mdiForm;
        }

        /// <summary>Opens a form as its menu item does, and returns it.</summary>
        public static StandardForm Open(PririRixMdiForm _mdiForm, FormNumbers _number)
        {
            _mdiForm.CreateNewForm(_number);
            Application.DoEvents();
            return (StandardForm)_mdiForm.MdiChildren.Last();
        }

        /// <summary>A menu item or tool button of the main window, by its name.</summary>
        public static ToolStripItem Item(Form _mdiForm, string _name)
        {
            return _mdiForm.Controls.OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).Single(item => item.Name == _name);
        }

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection _items)
        {
            foreach (ToolStripItem item in _items)
            {
                yield return item;
                if (item is ToolStripDropDownItem)
                    foreach (ToolStripItem child in Items(((ToolStripDropDownItem)item).DropDownItems))
                        yield return child;
            }
        }

        [Fact]
        public void AGroupsFirstLoginRecordsItsPermissionsAllowedAndEnablesTheirMenus()
        {
            ConnectionObject connection;
            PririRixMdiForm mainWindow = MainWindow(standIn, out connection);
            string catalog = connection.InitialCatalog;
            int groupID = UtilityTests.AddGroup(mainWindow, "FIRSTLOGIN");
            mainWindow.Dispose();
            PririRixMdiForm mdiForm = LogIn(standIn.Open(catalog), groupID);
            try
            {
                foreach (string name in new[] { "incidentFormMenu", "buttonIncidentMasterForm", "trainingHistoryReportMenuItem",
                    "departmentCodeTableMenuItem", "locationCodeReportMenuItem", "databaseMaintenanceFormMenuItem" })
                    Assert.True(Item(mdiForm, name).Enabled, name);
            }
            finally { mdiForm.Dispose(); }
        }

        [Fact]
        public void EveryMenuFormOpensInsideTheMainWindow()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindow(standIn, out connection);
            FormNumbers[] forms =
            {
                FormNumbers.IncidentMasterForm, FormNumbers.TrainingClassCodeForm, FormNumbers.EmployeeMasterForm,
                FormNumbers.IllnessTypeForm, FormNumbers.InjuryClassForm, FormNumbers.LocationCodeForm,
                FormNumbers.InsuranceCompanyForm, FormNumbers.TrainingScheduleForm, FormNumbers.TrainingHistoryForm,
                FormNumbers.InspectionScheduleForm, FormNumbers.ActiveInspectionTableForm, FormNumbers.PostedInspectionForm,
                FormNumbers.GroupForm, FormNumbers.UserForm, FormNumbers.SystemControlForm,
                FormNumbers.DatabaseMaintenanceForm, FormNumbers.AboutPririRixForm,
                FormNumbers.DepartmentCodeForm, FormNumbers.JobCodeForm
            };
            try
            {
                WithoutDialogs(delegate
                {
                    foreach (FormNumbers form in forms)
                        mdiForm.CreateNewForm(form);
                });
                StandardForm[] children = mdiForm.MdiChildren.Cast<StandardForm>().ToArray();
                Assert.Equal(forms, children.Select(child => child.FormNumber).ToArray());
                Assert.All(children, child => Assert.False(child.IsReadOnly));
            }
            finally { mdiForm.Dispose(); }
        }

        [Fact]
        public void EveryReportFormOpensInsideTheMainWindow()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindow(standIn, out connection);
            FormNumbers[] reports =
            {
                FormNumbers.IncidentMasterListReport, FormNumbers.InjuredEmployeeList, FormNumbers.InvestigationTeamList,
                FormNumbers.WitnessStatementList, FormNumbers.IncidentRecommendationList, FormNumbers.IncidentPDFList,
                FormNumbers.IncidentPictureList, FormNumbers.ClassCodeListReport, FormNumbers.EmployeeMasterListReport,
                FormNumbers.IllnessTypeListReport, FormNumbers.InjuryClassListReport, FormNumbers.InsuranceCompanyListReport,
                FormNumbers.LocationCodeListReport, FormNumbers.InspectionScheduleListReport,
                FormNumbers.ActiveInspectionListReport, FormNumbers.PostedInspectionListReport,
                FormNumbers.TrainingScheduleListReport, FormNumbers.TrainingHistoryListReport,
                FormNumbers.DepartmentCodeListReport, FormNumbers.JobCodeListReport
            };
            try
            {
                WithoutDialogs(delegate
                {
                    foreach (FormNumbers report in reports)
                        mdiForm.CreateNewReportForm(report);
                });
                StandardForm[] children = mdiForm.MdiChildren.Cast<StandardForm>().ToArray();
                Assert.Equal(reports, children.Select(child => child.FormNumber).ToArray());

                // A new database holds only the UNKNOWN master codes: each of their lists (the eighth to
                // thirteenth; MasterCodeTests previews the department and job title lists) previews that row.
                foreach (StandardForm child in children.Skip(7).Take(6))
                {
                    WithoutDialogs(delegate { child.Controls.OfType<ToolStrip>().Single().Items["toolStripPreviewButton"].PerformClick(); });
                    ReportViewer viewer = Application.OpenForms.OfType<ReportViewer>().Last();
                    DataTable rows = (DataTable)Controls(viewer).OfType<DataGridView>().Single().DataSource;
                    Assert.Equal("UNKNOWN", rows.Rows.Cast<DataRow>().Single()[1]);
                    viewer.Close();
                }
            }
            finally { mdiForm.Dispose(); }
        }

        /// <summary>
        /// Maintenance is due with reminders on once the backup days have passed, and for a group
        /// only while it may open the database maintenance form.
        /// </summary>
        [Fact]
        public void MaintenanceIsDueOnlyWithRemindersOnDaysPassedAndTheGroupsPermission()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindow(standIn, out connection);
            try
            {
                int groupID = UtilityTests.AddGroup(mdiForm, "NOMAINTENANCE");
                // The trial stamps the backup and compact dates on the first start.
                Assert.False(Program.MaintenanceDue(connection));

                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(
                    "Update SystemControlTable Set LastBackupDate = @Date", connection.SqlConnection);
                command.Parameters.AddWithValue("@Date", DateTime.Now.AddDays(-connection.BackupDays - 1));
                command.ExecuteNonQuery();
                connection.LoadSystemControlTable();
                Assert.True(Program.MaintenanceDue(connection));

                // The group's first lookup records the permission allowed; once refused, nothing is due.
                connection.GroupID = groupID;
                Assert.True(Program.MaintenanceDue(connection));
                command.CommandText = "Update SecurityPermissionTable Set Allowed = 0 Where GroupID = @GroupID And PermissionNumber = @Number";
                command.Parameters.AddWithValue("@GroupID", groupID);
                command.Parameters.AddWithValue("@Number", (int)FormNumbers.DatabaseMaintenanceForm);
                command.ExecuteNonQuery();
                Assert.False(Program.MaintenanceDue(connection));

                connection.GroupID = 0;
                command.CommandText = "Update SystemControlTable Set ShowReminders = 0";
                command.ExecuteNonQuery();
                connection.LoadSystemControlTable();
                Assert.False(Program.MaintenanceDue(connection));
            }
            finally { mdiForm.Dispose(); }
        }
    }
}
