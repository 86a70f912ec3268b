using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.DataProvider;
using ElviTec.Core.HelpSystem;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.SWMdiForm;
using ElviTec.DataProviders.Utilities.SecurityGroup;
using ElviTec.DataProviders.Utilities.SecurityUser;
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

        /// <summary>Stores a row through the form's data provider as its Save does; returns its key.</summary>
        static int Add(FormDataProvider _data, ConnectionObject _connection, FormNumbers _number, params object[] _columnsAndValues)
        {
            _data.InitializeFormDataProvider(_connection, _number);
            _data.CreateNewRow();
            for (int i = 0; i < _columnsAndValues.Length; i += 2)
                _data.CurrentRow[(string)_columnsAndValues[i]] = _columnsAndValues[i + 1];
            SQLResult transaction = _data.CreateSQLTransaction();
            _data.UpdateTable();
            if (transaction == SQLResult.Success)
                _data.CommitSQLTransaction();
            return _data.PrimaryKey;
        }

        internal static int AddGroup(ConnectionObject _connection, string _code)
        {
            return Add(new SecurityGroupFormDataProvider(), _connection, FormNumbers.GroupForm, "GroupCode", _code);
        }

        internal static void AddUser(ConnectionObject _connection, string _name, string _password, int _groupID)
        {
            Add(new SecurityUserFormDataProvider(), _connection, FormNumbers.UserForm, "UserCode", _name, "UserName", _name, "Password", _password, "GroupID", _groupID);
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

        [Fact]
        public void GroupPermissionsSetInTheGroupFormAreFollowedByTheMainWindowMenus()
        {
            ConnectionObject connection = standIn.NewDatabase();
            int groupID = AddGroup(connection, "INSPECTORS");
            // The group's first login records its permissions.
            PririRixMdiForm firstLogin = MainWindowTests.LogIn(connection, groupID);
            try
            {
                StandardForm form;
                Dictionary<int, DataRowView> byNumber = EditGroup(firstLogin, groupID, out form);
                Assert.Equal(PermissionCategoryConstants.incidentTables, byNumber[(int)FormNumbers.IncidentMasterForm]["PermissionCategory"]);
                Assert.Equal(PermissionCategoryConstants.inspectionReports, byNumber[(int)FormNumbers.PostedInspectionListReport]["PermissionCategory"]);
                Assert.Equal(PermissionCategoryConstants.trainingTables, byNumber[(int)FormNumbers.TrainingScheduleForm]["PermissionCategory"]);
                foreach (FormNumbers number in new[] { FormNumbers.IncidentMasterForm, FormNumbers.InspectionScheduleForm,
                    FormNumbers.TrainingHistoryListReport, FormNumbers.DatabaseMaintenanceForm })
                    byNumber[(int)number]["Allowed"] = false;
                byNumber[(int)FormNumbers.UserForm]["ReadOnly"] = true;
                Assert.True(Edit(form).SaveRecord());
                form.Close();

                // Log in again on a connection of its own: a main window disposes its connection.
                PririRixMdiForm secondLogin = MainWindowTests.LogIn(standIn.Open(connection.InitialCatalog), groupID);
                foreach (string name in new[] { "incidentFormMenu", "buttonIncidentMasterForm", "inspectionScheduleMenuItem",
                    "buttonInspectionScheduleForm", "trainingHistoryReportMenuItem", "databaseMaintenanceFormMenuItem" })
                    Assert.False(MainWindowTests.Item(secondLogin, name).Enabled, name);
                foreach (string name in new[] { "incidentMasterListMenuItem", "activeInspectionMenuItem", "buttonActiveInspectionForm",
                    "postedInspectionListMenuItem", "trainingScheduleFormMenuItem", "buttonTrainingScheduleForm", "securityUserTableMenuItem" })
                    Assert.True(MainWindowTests.Item(secondLogin, name).Enabled, name);
                Assert.True(MainWindowTests.Open(secondLogin, FormNumbers.UserForm).IsReadOnly);
                Assert.False(MainWindowTests.Open(secondLogin, FormNumbers.GroupForm).IsReadOnly);
                secondLogin.Dispose();
            }
            finally { firstLogin.Dispose(); }
        }

        [Fact]
        public void TheGroupListPreviewsTheGroupsPermissionsAndDeletesThemWithIt()
        {
            ConnectionObject connection = standIn.NewDatabase();
            int groupID = AddGroup(connection, "CLERKS");
            PririRixMdiForm mdiForm = MainWindowTests.LogIn(connection, groupID);
            try
            {
                StandardForm form;
                EditGroup(mdiForm, groupID, out form)[(int)FormNumbers.DatabaseMaintenanceForm]["Allowed"] = false;
                Assert.True(Edit(form).SaveRecord());
                DataTable reported = PreviewRows(delegate { Browse(form, "Preview"); });
                Assert.Equal("CLERKS", reported.Rows.Cast<DataRow>().Select(row => row["GroupCode"]).Distinct().Single());
                Assert.Equal((int)FormNumbers.DatabaseMaintenanceForm, reported.Select("Allowed = false").Single()["PermissionNumber"]);

                // Delete on the browse list, its question answered OK: a group no user belongs to goes with its permissions.
                Assert.Single(MainWindowTests.Answering(delegate { Browse(form, "Delete"); }, dialog => dialog.Controls.OfType<Button>().First().PerformClick()));
                Search(form, "");
                Assert.Equal(0, Data(form).RowCount);
                GroupRptClass report = new GroupRptClass { ReportNumber = FormNumbers.GROUPS, PririRixConnection = connection, FirstIntegerCriteria = groupID };
                Assert.Equal(0, PreviewRows(report.PreviewReport).Rows.Count);
            }
            finally { mdiForm.Dispose(); }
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

        [Fact]
        public void AUserOfAGroupLogsInWithItsPasswordOnlyAndIsListed()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            PermissionCommands login = new PermissionCommands { PririRixConnection = connection };
            Assert.False(login.PermissionCommands_HasSecurity());
            int groupID = AddGroup(connection, "MANAGERS");

            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.UserForm);
            Browse(form, "New");
            Find<Control>(Edit(form), "textUserCode").Text = "JSMITH";
            Find<Control>(Edit(form), "textUserName").Text = "JOHN";
            Find<Control>(Edit(form), "textPassword").Text = "SECRET";
            Find<ListBoxStandard>(Edit(form), "listGroupCode").PrimaryKey = groupID;
            Assert.True(Edit(form).SaveRecord());

            Assert.True(login.PermissionCommands_HasSecurity());
            Assert.Equal(groupID, login.PermissionCommands_ValidateUser("JOHN", "SECRET"));
            Assert.Equal("JSMITH", login.UserCode);
            // The login asks for the user name, not the code; a wrong password is refused with 0.
            Assert.Equal(0, login.PermissionCommands_ValidateUser("JSMITH", "SECRET"));
            Assert.Equal(0, login.PermissionCommands_ValidateUser("JOHN", "WRONG"));

            DataTable reported = PreviewRows(new UserRptClass { ReportNumber = FormNumbers.SecurityUserReport, PririRixConnection = connection }.PreviewReport);
            Assert.Equal("MANAGERS", reported.Select("UserCode = 'JSMITH'").Single()["GroupCode"]);
            mdiForm.Dispose();
        }

        [Fact]
        public void TheUsersListShowsEachUsersGroupCode()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            AddUser(connection, "JOHN", "SECRET", AddGroup(connection, "MANAGERS"));
            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.UserForm);
            Search(form, "");
            DataGridView grid = (DataGridView)Field(Field(form, "BrowseControl"), "dataGridControl");
            Assert.Equal("MANAGERS", grid.Rows.Cast<DataGridViewRow>().Single().Cells["GroupCode"].FormattedValue);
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

        [Fact]
        public void BackupWritesTheChosenFileAndBackupAndShrinkStampTheirDates()
        {
            // The backup and shrink procedures name the program's own catalog; the dates go a year back.
            ConnectionObject connection = standIn.Open("ElviTec");
            ElviTec.Startup.Program.PrepareDatabase(connection);
            PririRixMdiForm mdiForm = MainWindowTests.LogIn(connection, 0);
            SqlCommand command = new SqlCommand("Update SystemControlTable Set LastBackupDate = @Date, LastCompactDate = @Date", connection.SqlConnection);
            command.Parameters.AddWithValue("@Date", DateTime.Now.AddYears(-1));
            command.ExecuteNonQuery();
            connection.LoadSystemControlTable();
            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.DatabaseMaintenanceForm);

            // The save dialog gets the file name in its name box and its Save button; the message box its OK.
            string backup = Path.Combine(Path.GetTempPath(), "ElviTecBackup-" + Guid.NewGuid().ToString("N") + ".bak");
            List<string> dialogs = MainWindowTests.Answering(delegate { Find<Button>(form, "buttnBackup").PerformClick(); }, dialog =>
            {
                ComboBox fileName = All(dialog).OfType<ComboBox>().FirstOrDefault(box => box.Text.StartsWith("ElviTecBackup-"));
                if (fileName != null)
                {
                    fileName.Text = backup;
                    dialog.AcceptButton.PerformClick();
                }
                else
                    dialog.Controls.OfType<Button>().First().PerformClick();
            });
            Assert.Equal(2, dialogs.Count);
            Assert.Equal("MessageBoxForm: " + MessageText.PririRixLite + " | OK", dialogs[1]);
            Assert.True(new FileInfo(backup).Length > 0);
            File.Delete(backup);

            command.CommandText = "Select LastBackupDate From SystemControlTable";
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
        public void ACancelledBackupIsNotReportedAsDone()
        {
            ConnectionObject connection;
            PririRixMdiForm mdiForm = MainWindowTests.MainWindow(standIn, out connection);
            StandardForm form = MainWindowTests.Open(mdiForm, FormNumbers.DatabaseMaintenanceForm);
            // The save dialog is cancelled: no other dialog follows.
            List<string> dialogs = MainWindowTests.Answering(delegate { Find<Button>(form, "buttnBackup").PerformClick(); }, dialog => dialog.Close());
            mdiForm.Dispose();
            Assert.Single(dialogs);
            Assert.StartsWith("DialogForm: ", dialogs[0]);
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
