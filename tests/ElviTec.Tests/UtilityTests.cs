using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.HelpSystem;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.SWMdiForm;
using ElviTec.Utilities;
using ElviTec.Utilities.SecurityForms.GroupCodeForm;
using ElviTec.Utilities.SecurityForms.SecurityUserForm;
using Xunit;
using static ElviTec.Tests.MasterCodeTests;

namespace ElviTec.Tests
{
    /// <summary>The utilities (part 019) as the main window opens them, on the SQL Server stand-in.</summary>
    [Collection("StandIn")]
    public class UtilityTests
    {
        readonly StandInFixture standIn;
        public UtilityTests(StandInFixture _standIn) { standIn = _standIn; }

        /// <summary>A group added on the group form opened from the main window: New, its code typed, Save. Returns its key.</summary>
        internal static int AddGroup(PririRixMdiForm _mdiForm, string _code)
        {
            StandardForm form = MainWindowTests.Open(_mdiForm, FormNumbers.GroupForm);
            MainWindowTests.WithoutDialogs(delegate { Browse(form, "New"); Save(form, "textGroupCode", _code); });
            int groupID = Data(form).PrimaryKey;
            form.Close();
            return groupID;
        }

        /// <summary>A user added on the user form opened from the main window, its group code typed into the group box; the form stays open.</summary>
        internal static StandardForm AddUser(PririRixMdiForm _mdiForm, string _code, string _name, string _password, string _groupCode)
        {
            StandardForm form = MainWindowTests.Open(_mdiForm, FormNumbers.UserForm);
            MainWindowTests.WithoutDialogs(delegate
            {
                Browse(form, "New");
                Save(form, "textUserCode", _code, "textUserName", _name, "textPassword", _password, "listGroupCode", _groupCode);
            });
            return form;
        }

        static T Find<T>(Control _parent, string _name) where T : Control
        {
            return (T)_parent.Controls.Find(_name, true).Single();
        }

        static IEnumerable<Control> All(Control _parent)
        {
            return _parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        static StandardEditControl Edit(StandardForm _form)
        {
            return (StandardEditControl)Field(_form, "EditControl");
        }

        /// <summary>The group form opened from the main window, on the group's permissions.</summary>
        static Dictionary<int, DataRowView> EditGroup(PririRixMdiForm _mdiForm, int _groupID, out StandardForm _form)
        {
            _form = MainWindowTests.Open(_mdiForm, FormNumbers.GroupForm);
            Search(_form, "");
            Data(_form).BindSource.Position = Data(_form).BindSource.Find("GroupID", _groupID);
            Browse(_form, "Edit");
            BindingSource rows = (BindingSource)Find<DataGridView>(Edit(_form), "gridPermissions").DataSource;
            return rows.Cast<DataRowView>().ToDictionary(row => (int)row["PermissionNumber"]);
        }

        /// <summary>The rows the report viewer shows after the preview.</summary>
        static DataTable PreviewRows(Action _preview)
        {
            _preview();
            ReportViewer viewer = Application.OpenForms.OfType<ReportViewer>().Last();
            DataTable rows = (DataTable)All(viewer).OfType<DataGridView>().Single().DataSource;
            viewer.Close();
            return rows;
        }

        /// <summary>
        /// Permissions set in the group form are previewed from its list and followed by the main
        /// window's menus at the group's next login; Delete then takes the group with its permissions.
        /// </summary>
        [Fact]
        public void GroupPermissionsSetInTheGroupFormArePreviewedAndFollowedByTheMainWindowMenus()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            string catalog = connection.InitialCatalog;
            int groupID = AddGroup(mdiForm, "INSPECTORS");
            mdiForm.Dispose();
            // The group's first login records its permissions; a main window disposes its
            // connection, so each login opens one of its own.
            PririRixMdiForm firstLogin = MainWindowTests.LogIn(standIn.Open(catalog), groupID);
            try
            {
                StandardForm form;
                Dictionary<int, DataRowView> byNumber = EditGroup(firstLogin, groupID, out form);
                Assert.Equal(PermissionCategoryConstants.incidentTables, byNumber[(int)FormNumbers.IncidentMasterForm]["PermissionCategory"]);
                Assert.Equal(PermissionCategoryConstants.inspectionReports, byNumber[(int)FormNumbers.PostedInspectionListReport]["PermissionCategory"]);
                Assert.Equal(PermissionCategoryConstants.trainingTables, byNumber[(int)FormNumbers.TrainingScheduleForm]["PermissionCategory"]);
                int[] refused = { (int)FormNumbers.IncidentMasterForm, (int)FormNumbers.InspectionScheduleForm,
                    (int)FormNumbers.TrainingHistoryListReport, (int)FormNumbers.DatabaseMaintenanceForm };
                foreach (int number in refused)
                    byNumber[number]["Allowed"] = false;
                byNumber[(int)FormNumbers.UserForm]["ReadOnly"] = true;
                Assert.True(Edit(form).SaveRecord());

                DataTable reported = PreviewRows(delegate { Browse(form, "Preview"); });
                Assert.Equal("INSPECTORS", reported.Rows.Cast<DataRow>().Select(row => row["GroupCode"]).Distinct().Single());
                Assert.Equal(refused.OrderBy(number => number), reported.Select("Allowed = false", "PermissionNumber").Select(row => (int)row["PermissionNumber"]).ToArray());
                form.Close();

                connection = standIn.Open(catalog);
                PririRixMdiForm secondLogin = MainWindowTests.LogIn(connection, groupID);
                foreach (string name in new[] { "incidentFormMenu", "buttonIncidentMasterForm", "inspectionScheduleMenuItem",
                    "buttonInspectionScheduleForm", "trainingHistoryReportMenuItem", "databaseMaintenanceFormMenuItem" })
                    Assert.False(MainWindowTests.Item(secondLogin, name).Enabled, name);
                foreach (string name in new[] { "incidentMasterListMenuItem", "activeInspectionMenuItem", "buttonActiveInspectionForm",
                    "postedInspectionListMenuItem", "trainingScheduleFormMenuItem", "buttonTrainingScheduleForm", "securityUserTableMenuItem" })
                    Assert.True(MainWindowTests.Item(secondLogin, name).Enabled, name);
                Assert.True(MainWindowTests.Open(secondLogin, FormNumbers.UserForm).IsReadOnly);
                form = MainWindowTests.Open(secondLogin, FormNumbers.GroupForm);
                Assert.False(form.IsReadOnly);

                // Delete on the browse list, its question answered OK: a group no user belongs to goes with its permissions.
                Search(form, "");
                Data(form).BindSource.Position = Data(form).BindSource.Find("GroupID", groupID);
                Assert.Single(MainWindowTests.Answering(delegate { Browse(form, "Delete"); }, dialog => dialog.Controls.OfType<Button>().First().PerformClick()));
                Search(form, "");
                Assert.Equal(0, Data(form).RowCount);
                GroupRptClass report = new GroupRptClass { ReportNumber = FormNumbers.GROUPS, PririRixConnection = connection, FirstIntegerCriteria = groupID };
                Assert.Equal(0, PreviewRows(report.PreviewReport).Rows.Count);
                secondLogin.Dispose();
            }
            finally { firstLogin.Dispose(); }
        }

        [Fact]
        public void AnEmptyGroupOfAUserIsCheckedWithoutAnErrorDialog()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.UserForm);
            Browse(form, "New");
            Find<Control>(Edit(form), "textUserCode").Text = "NOGROUP";
            // Save validates the edit panel first: there is no unknown group to look up for the empty box.
            MainWindowTests.WithoutDialogs(delegate { Edit(form).ValidateChildren(); });
            mdiForm.Dispose();
        }

        /// <summary>A user added on the user form logs in with its user name and password only, and its group's code shows on the list and the report.</summary>
        [Fact]
        public void AUserOfAGroupLogsInWithItsPasswordOnlyAndIsListedWithItsGroupCode()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            PermissionCommands login = new PermissionCommands { PririRixConnection = connection };
            Assert.False(login.PermissionCommands_HasSecurity());
            int groupID = AddGroup(mdiForm, "MANAGERS");
            StandardForm form = AddUser(mdiForm, "JSMITH", "JOHN", "SECRET", "managers");

            Assert.True(login.PermissionCommands_HasSecurity());
            Assert.Equal(groupID, login.PermissionCommands_ValidateUser("JOHN", "SECRET"));
            Assert.Equal("JSMITH", login.UserCode);
            // The login asks for the user name, not the code; a wrong password is refused with 0.
            Assert.Equal(0, login.PermissionCommands_ValidateUser("JSMITH", "SECRET"));
            Assert.Equal(0, login.PermissionCommands_ValidateUser("JOHN", "WRONG"));

            Search(form, "");
            DataGridView grid = (DataGridView)Field(Field(form, "BrowseControl"), "dataGridControl");
            Assert.Equal("MANAGERS", grid.Rows.Cast<DataGridViewRow>().Single().Cells["GroupCode"].FormattedValue);
            DataTable reported = PreviewRows(new UserRptClass { ReportNumber = FormNumbers.SecurityUserReport, PririRixConnection = connection }.PreviewReport);
            Assert.Equal("MANAGERS", reported.Select("UserCode = 'JSMITH'").Single()["GroupCode"]);
            mdiForm.Dispose();
        }

        [Fact]
        public void SystemControlEditsTheCompanyAndRemindersAndReportsThem()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            SingleRecordEditControl edit = MainWindowTests.Open(mdiForm, FormNumbers.SystemControlForm).Controls.OfType<SingleRecordEditControl>().Single();

            edit.ContextMenuStrip.Items["editMenuItem"].PerformClick();
            Assert.True(Find<Control>(edit, "textCompanyName").Enabled);
            Find<Control>(edit, "textCompanyName").Text = "ACME SAFETY";
            Find<NumberStandard>(edit, "numberBackupDays").NumberValue = 7;
            Find<CheckBox>(edit, "checkShowReminders").Checked = false;
            edit.ContextMenuStrip.Items["saveMenuItem"].PerformClick();

            connection.LoadSystemControlTable();
            Assert.Equal("ACME SAFETY", connection.CompanyName);
            Assert.Equal(7, connection.BackupDays);
            Assert.False(connection.ShowReminders);

            DataTable reported = PreviewRows(edit.ContextMenuStrip.Items["previewMenuItem"].PerformClick);
            Assert.Equal("ACME SAFETY", reported.Rows.Cast<DataRow>().Single()["CompanyName"]);
            mdiForm.Dispose();
        }

        /// <summary>
        /// The Backup button writes the file named in its save dialog and stamps the backup date, a
        /// cancelled dialog neither; the Shrink button stamps the shrink date.
        /// </summary>
        [Fact]
        public void BackupWritesTheChosenFileAndBackupAndShrinkStampTheirDates()
        {
            // The backup and shrink procedures name the program's own catalog; the dates go a year back.
            ConnectionObject connection = standIn.Open("ElviTec");
            ElviTec.Startup.Program.PrepareDatabase(connection);
            PririRixMdiForm mdiForm = MainWindowTests.LogIn(connection, 0);
            DateTime yearAgo = DateTime.Now.Date.AddYears(-1);
            SqlCommand command = new SqlCommand("Update SystemControlTable Set LastBackupDate = @Date, LastCompactDate = @Date", connection.SqlConnection);
            command.Parameters.AddWithValue("@Date", yearAgo);
            command.ExecuteNonQuery();
            connection.LoadSystemControlTable();
            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.DatabaseMaintenanceForm);
            command.CommandText = "Select LastBackupDate From SystemControlTable";

            // The save dialog gets the file name in its name box, then its Save button (or its
            // Cancel button); the message box its OK.
            string backup = Path.Combine(Path.GetTempPath(), "ElviTecBackup-" + Guid.NewGuid().ToString("N") + ".bak");
            Func<bool, List<string>> backUp = save => MainWindowTests.Answering(delegate { Find<Button>(form, "buttnBackup").PerformClick(); }, dialog =>
            {
                ComboBox fileName = All(dialog).OfType<ComboBox>().FirstOrDefault(box => box.Text.StartsWith("ElviTecBackup-"));
                if (fileName != null)
                {
                    fileName.Text = backup;
                    (save ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
                }
                else
                    dialog.Controls.OfType<Button>().First().PerformClick();
            });
            Assert.Single(backUp(false));
            Assert.False(File.Exists(backup));
            Assert.Equal(yearAgo, (DateTime)command.ExecuteScalar());

            List<string> dialogs = backUp(true);
            Assert.Equal(2, dialogs.Count);
            Assert.Equal("MessageBoxForm: " + MessageText.PririRixLite + " | OK", dialogs[1]);
            Assert.True(new FileInfo(backup).Length > 0);
            File.Delete(backup);

            DateTime backedUp = (DateTime)command.ExecuteScalar();
            Assert.True((DateTime.Now - backedUp).Duration() < TimeSpan.FromMinutes(5));
            Assert.Equal(FormLabels.LastBackupDateMessage + backedUp, Find<Label>(form, "labelLastBackup").Text);

            // The Shrink button stamps the shrink date; its message box gets its OK.
            MainWindowTests.Answering(delegate { Find<Button>(form, "buttonShrink").PerformClick(); }, dialog => dialog.Controls.OfType<Button>().First().PerformClick());
            command.CommandText = "Select LastCompactDate From SystemControlTable";
            DateTime shrunk = (DateTime)command.ExecuteScalar();
            Assert.True((DateTime.Now - shrunk).Duration() < TimeSpan.FromMinutes(5));
            Assert.Equal(FormLabels.LastShrinkDateMessage + shrunk, Find<Label>(form, "labelLastShrink").Text);
            mdiForm.Dispose();
        }

        [Fact]
        public void AWrongSoftwareKeyIsRefusedAndCleared()
        {
            ConnectionObject connection = standIn.NewDatabase();
            SqlCommand store = new SqlCommand("SystemControl_UpdateSoftwareKey", connection.SqlConnection);
            store.CommandType = CommandType.StoredProcedure;
            store.Parameters.AddWithValue("@SoftwareKey", "WRONGKEY-0000-0000");
            store.ExecuteNonQuery();
            connection.LoadSystemControlTable();

            // Outside the trial every key is checked; the form shows the stored one.
            connection.IsDemo = false;
            SoftwareKeyForm form = new SoftwareKeyForm { PririRixConnection = connection };
            Assert.Equal("WRONGKEY-0000-0000", Find<TextBox>(form, "textSoftwareKey").Text);
            Assert.False(connection.ValidateSoftwareKey(null));
            connection.LoadSystemControlTable();
            Assert.Equal("", connection.SoftwareKey);
            form.Dispose();
        }

        [Fact]
        public void AboutShowsTheVersionAndHelpOpensWithoutAnError()
        {
            // Read first: without SWShared's copyright attribute this throws, and the form would
            // stop on an error dialog instead.
            ProgramAttributes attributes = new ProgramAttributes();
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.AboutPririRixForm);
            Assert.Equal(FormNames.AboutPririRixForm, form.Text);
            Assert.Equal(attributes.Copyright, Find<Label>(form, "lblCopyRight").Text);

            MainWindowTests.WithoutDialogs(delegate { new HelpSystemClass().ShowHelp(form, ""); });
            mdiForm.Dispose();
        }
    }
}
