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
using ElviTec.Utilities;
using ElviTec.Utilities.Reminders;
using ElviTec.Utilities.SecurityForms.GroupCodeForm;
using ElviTec.Utilities.SecurityForms.SecurityUserForm;
using ElviTec.Utilities.SystemControlTable;
using Mono.Data.Sqlite;
using Xunit;

namespace ElviTec.Tests
{
    /// <summary>The utilities (part 019) as the main window opens them, on the SQL Server stand-in.</summary>
    [Collection("StandIn")]
    public class UtilityTests
    {
        readonly StandInFixture standIn;
        public UtilityTests(StandInFixture _standIn) { standIn = _standIn; }

        // The forms keep their provider and edit control protected; these give a test the same reach.
        class GroupFormUnderTest : GroupForm
        {
            public FormDataProvider Data { get { return FormData; } }
            public StandardEditControl Edit { get { return EditControl; } }
        }

        class UserFormUnderTest : UserForm
        {
            public FormDataProvider Data { get { return FormData; } }
            public StandardEditControl Edit { get { return EditControl; } }
        }

        class SystemControlFormUnderTest : SystemControlForm
        {
            public FormDataProvider Data { get { return FormData; } }
        }

        /// <summary>As PririRixMdiForm.CreateNewForm: MdiParent, InitializeForm, IsReadOnly, Show.</summary>
        static T Open<T>(T _form, FormNumbers _formNumber, ConnectionObject _connection) where T : StandardForm
        {
            Form main = new Form { IsMdiContainer = true };
            main.Show();
            _form.MdiParent = main;
            _form.InitializeForm(_formNumber, _connection);
            _form.IsReadOnly = false;
            _form.Show();
            return _form;
        }

        static void Save(FormDataProvider _data)
        {
            SQLResult transaction = _data.CreateSQLTransaction();
            _data.UpdateTable();
            if (transaction == SQLResult.Success)
                _data.CommitSQLTransaction();
        }

        internal static int AddGroup(ConnectionObject _connection, string _code)
        {
            SecurityGroupFormDataProvider data = new SecurityGroupFormDataProvider();
            data.InitializeFormDataProvider(_connection, FormNumbers.GroupForm);
            data.CreateNewRow();
            data.CurrentRow["GroupCode"] = _code;
            Save(data);
            return data.PrimaryKey;
        }

        static T Find<T>(Control _parent, string _name) where T : Control
        {
            return (T)_parent.Controls.Find(_name, true).Single();
        }

        static IEnumerable<Control> All(Control _parent)
        {
            return _parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        /// <summary>The rows the report viewer shows after PreviewReport.</summary>
        static DataTable PreviewRows(BaseReportClass _report)
        {
            return PreviewRows(_report.PreviewReport);
        }

        static DataTable PreviewRows(Action _preview)
        {
            _preview();
            ReportViewer viewer = Application.OpenForms.OfType<ReportViewer>().Last();
            DataTable rows = (DataTable)All(viewer).OfType<DataGridView>().Single().DataSource;
            viewer.Close();
            return rows;
        }

        [Fact]
        public void GroupPermissionsSavedInTheGroupFormEnableAndDisableTheMainWindowMenus()
        {
            ConnectionObject connection = standIn.NewDatabase();
            int groupID = AddGroup(connection, "CLERKS");

            // The main window's first lookups for the group record its utility permissions.
            connection.GroupID = groupID;
            PermissionCommands permissions = new PermissionCommands { PririRixConnection = connection };
            foreach (int index in permissions.UtilitiesDictionary.Keys)
                permissions.PermissionsCommand_GetAllowed(index, permissions.UtilitiesDictionary[index], "20 - UTILITIES");

            GroupFormUnderTest form = Open(new GroupFormUnderTest(), FormNumbers.GroupForm, connection);
            form.Data.CurrentCriteria = "";
            form.Data.FillTable();
            form.Data.BindSource.Position = form.Data.BindSource.Find("GroupID", groupID);
            form.Edit.OnEditControlDisplayed();
            BindingSource rows = (BindingSource)Find<DataGridView>(form.Edit, "gridPermissions").DataSource;
            Assert.Equal(5, rows.Count);
            foreach (DataRowView row in rows)
            {
                if ((int)row["PermissionNumber"] == (int)FormNumbers.DatabaseMaintenanceForm) row["Allowed"] = false;
                if ((int)row["PermissionNumber"] == (int)FormNumbers.UserForm) row["ReadOnly"] = true;
            }
            Assert.True(form.Edit.SaveRecord());

            Assert.False(permissions.PermissionsCommand_GetAllowed((int)FormNumbers.DatabaseMaintenanceForm, FormNames.DatabaseMaintenanceForm, "20 - UTILITIES"));
            Assert.True(permissions.PermissionsCommand_GetAllowed((int)FormNumbers.GroupForm, FormNames.SecurityGroupForm, "20 - UTILITIES"));
            Assert.True(permissions.PermissionCommands_GetReadOnly((int)FormNumbers.UserForm, FormNames.SecurityUserForm, "20 - UTILITIES"));
            Assert.False(permissions.PermissionCommands_GetReadOnly((int)FormNumbers.GroupForm, FormNames.SecurityGroupForm, "20 - UTILITIES"));

            GroupRptClass report = new GroupRptClass { ReportNumber = FormNumbers.GROUPS, PririRixConnection = connection, FirstIntegerCriteria = groupID };
            DataTable reported = PreviewRows(report);
            Assert.Equal(5, reported.Rows.Count);
            Assert.Equal(1, reported.Select("Allowed = false").Length);

            // Delete on the browse list: a group no user belongs to goes with its permissions.
            form.Data.CreateSQLTransaction();
            form.Data.DeleteRow();
            form.Data.CommitSQLTransaction();
            Assert.Equal(0, PreviewRows(report).Rows.Count);
            Assert.False(permissions.PermissionsCommand_GetAllowed((int)FormNumbers.GroupForm, null, "20 - UTILITIES"));
            form.Close();
        }

        [Fact]
        public void IncidentInspectionAndTrainingPermissionsAreRecordedUnderTheirOwnSectionsAndFollowedByTheMenus()
        {
            ConnectionObject connection = standIn.NewDatabase();
            int groupID = AddGroup(connection, "INSPECTORS");
            // The group's first login records its permissions.
            PririRixMdiForm firstLogin = MainWindowTests.LogIn(connection, groupID);

            try
            {
                GroupFormUnderTest form = Open(new GroupFormUnderTest(), FormNumbers.GroupForm, connection);
                form.Data.CurrentCriteria = "";
                form.Data.FillTable();
                form.Data.BindSource.Position = form.Data.BindSource.Find("GroupID", groupID);
                form.Edit.OnEditControlDisplayed();
                BindingSource rows = (BindingSource)Find<DataGridView>(form.Edit, "gridPermissions").DataSource;
                Dictionary<int, DataRowView> byNumber = rows.Cast<DataRowView>().ToDictionary(row => (int)row["PermissionNumber"]);
                Assert.Equal(PermissionCategoryConstants.incidentTables, byNumber[(int)FormNumbers.IncidentMasterForm]["PermissionCategory"]);
                Assert.Equal(PermissionCategoryConstants.inspectionReports, byNumber[(int)FormNumbers.PostedInspectionListReport]["PermissionCategory"]);
                Assert.Equal(PermissionCategoryConstants.trainingTables, byNumber[(int)FormNumbers.TrainingScheduleForm]["PermissionCategory"]);
                foreach (FormNumbers number in new[] { FormNumbers.IncidentMasterForm, FormNumbers.InspectionScheduleForm, FormNumbers.TrainingHistoryListReport })
                    byNumber[(int)number]["Allowed"] = false;
                Assert.True(form.Edit.SaveRecord());
                form.Close();

                // Log in again on a connection of its own: a main window disposes its connection.
                PririRixMdiForm secondLogin = MainWindowTests.LogIn(standIn.Open(connection.InitialCatalog), groupID);
                foreach (string name in new[] { "incidentFormMenu", "buttonIncidentMasterForm", "inspectionScheduleMenuItem",
                    "buttonInspectionScheduleForm", "trainingHistoryReportMenuItem" })
                    Assert.False(MainWindowTests.Item(secondLogin, name).Enabled, name);
                foreach (string name in new[] { "incidentMasterListMenuItem", "activeInspectionMenuItem", "buttonActiveInspectionForm",
                    "postedInspectionListMenuItem", "trainingScheduleFormMenuItem", "buttonTrainingScheduleForm" })
                    Assert.True(MainWindowTests.Item(secondLogin, name).Enabled, name);
                secondLogin.Dispose();
            }
            finally { firstLogin.Dispose(); }
        }

        [Fact]
        public void AnEmptyGroupOfAUserIsCheckedWithoutAnErrorDialog()
        {
            ConnectionObject connection = standIn.NewDatabase();
            UserFormUnderTest form = Open(new UserFormUnderTest(), FormNumbers.UserForm, connection);
            form.Data.CreateNewRow();
            form.Edit.Visible = true;
            form.Edit.Enabled = true;
            form.Edit.OnEditControlDisplayed();
            Find<Control>(form.Edit, "textUserCode").Text = "NOGROUP";
            // Save validates the edit panel first: there is no unknown group to look up for the empty box.
            MainWindowTests.WithoutDialogs(delegate { form.Edit.ValidateChildren(); });
            form.Close();
        }

        [Fact]
        public void AUserOfAGroupLogsInWithItsPasswordOnlyAndIsListed()
        {
            ConnectionObject connection = standIn.NewDatabase();
            PermissionCommands login = new PermissionCommands { PririRixConnection = connection };
            Assert.False(login.PermissionCommands_HasSecurity());
            int groupID = AddGroup(connection, "MANAGERS");

            UserFormUnderTest form = Open(new UserFormUnderTest(), FormNumbers.UserForm, connection);
            // New on the browse list: a new row, and the edit panel shown in place of the list.
            form.Data.CreateNewRow();
            form.Edit.Visible = true;
            form.Edit.Enabled = true;
            form.Edit.OnEditControlDisplayed();
            Find<Control>(form.Edit, "textUserCode").Text = "JSMITH";
            Find<Control>(form.Edit, "textUserName").Text = "JOHN";
            Find<Control>(form.Edit, "textPassword").Text = "SECRET";
            Find<ListBoxStandard>(form.Edit, "listGroupCode").PrimaryKey = groupID;
            Assert.True(form.Edit.SaveRecord());
            form.Close();

            Assert.True(login.PermissionCommands_HasSecurity());
            Assert.Equal(groupID, login.PermissionCommands_ValidateUser("JOHN", "SECRET"));
            Assert.Equal("JSMITH", login.UserCode);
            // The login asks for the user name, not the code; a wrong password is refused with 0.
            Assert.Equal(0, login.PermissionCommands_ValidateUser("JSMITH", "SECRET"));
            Assert.Equal(0, login.PermissionCommands_ValidateUser("JOHN", "WRONG"));

            DataTable reported = PreviewRows(new UserRptClass { ReportNumber = FormNumbers.SecurityUserReport, PririRixConnection = connection });
            Assert.Equal("MANAGERS", reported.Select("UserCode = 'JSMITH'").Single()["GroupCode"]);
        }

        [Fact]
        public void SystemControlEditsTheCompanyAndRemindersAndReportsThem()
        {
            ConnectionObject connection = standIn.NewDatabase();
            SystemControlFormUnderTest form = Open(new SystemControlFormUnderTest(), FormNumbers.SystemControlForm, connection);
            SingleRecordEditControl edit = form.Controls.OfType<SingleRecordEditControl>().Single();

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
            form.Close();
        }

        [Fact]
        public void DatabaseMaintenanceBacksUpToAFileAndShrinks()
        {
            // The backup and shrink procedures name the program's own catalog.
            ConnectionObject connection = standIn.Open("ElviTec");
            ElviTec.Startup.Program.PrepareDatabase(connection);
            int groupID = AddGroup(connection, "BACKED UP");
            DatabaseMaintenanceForm form = Open(new DatabaseMaintenanceForm(), FormNumbers.DatabaseMaintenanceForm, connection);
            Assert.Equal(FormNames.DatabaseMaintenanceForm, form.Text);

            string backup = Path.Combine(Path.GetTempPath(), "ElviTecBackup-" + Guid.NewGuid().ToString("N") + ".bak");
            DatabaseCommands commands = new DatabaseCommands { PririRixConnection = connection, BackupFileName = backup };
            commands.DatabaseCommands_BackupCommand();
            commands.DatabaseCommands_ShrinkDatabase();
            form.Close();

            // The backup is a copy of the database: it holds the row written before it.
            using (SqliteConnection copy = new SqliteConnection("Data Source=" + backup))
            {
                copy.Open();
                SqliteCommand select = new SqliteCommand("Select GroupCode From SecurityGroupTable Where GroupID = @GroupID", copy);
                select.Parameters.AddWithValue("@GroupID", groupID);
                Assert.Equal("BACKED UP", select.ExecuteScalar());
            }
            File.Delete(backup);
            connection.LoadSystemControlTable();
            Assert.True((DateTime.Now - connection.LastBackupDate).Duration() < TimeSpan.FromMinutes(5));
            Assert.True((DateTime.Now - connection.LastCompactDate).Duration() < TimeSpan.FromMinutes(5));
        }

        [Fact]
        public void ACancelledBackupIsNotReportedAsDone()
        {
            ConnectionObject connection = standIn.NewDatabase();
            DatabaseMaintenanceForm form = Open(new DatabaseMaintenanceForm(), FormNumbers.DatabaseMaintenanceForm, connection);
            // A timer cancels the save dialog and keeps the text of any other dialog.
            List<string> dialogs = new List<string>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(open => open.Modal).ToArray())
                {
                    if (dialog.GetType().DeclaringType != typeof(CommonDialog))
                        dialogs.Add(string.Join(" | ", new[] { dialog }.Concat(All(dialog)).Select(control => control.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            try { Find<Button>(form, "buttnBackup").PerformClick(); }
            finally { timer.Stop(); timer.Dispose(); form.Close(); }
            Assert.Empty(dialogs);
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
            ConnectionObject connection = standIn.NewDatabase();
            AboutPririRixForm form = Open(new AboutPririRixForm(), FormNumbers.AboutPririRixForm, connection);
            Assert.Equal(FormNames.AboutPririRixForm, form.Text);
            Assert.Equal(attributes.Copyright, Find<Label>(form, "lblCopyRight").Text);

            MainWindowTests.WithoutDialogs(delegate { new HelpSystemClass().ShowHelp(form, ""); });
            form.Close();
        }
    }
}
