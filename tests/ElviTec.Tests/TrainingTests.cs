using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard;
using ElviTec.Core.SWMdiForm;
using Xunit;
using static ElviTec.Tests.InspectionTests;
using static ElviTec.Tests.MasterCodeTests;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Tests
{
    /// <summary>The training forms (016) and reports (017), opened from the main window.</summary>
    [Collection("StandIn")]
    public class TrainingTests : IDisposable
    {
        readonly ConnectionObject connection;
        readonly PririRixMdiForm mdiForm;

        /// <summary>Each test starts on a new database with the main window shown, as the start leaves it.</summary>
        public TrainingTests(StandInFixture _standIn)
        {
            mdiForm = MainWindowTests.MainWindow(_standIn, out connection);
        }

        public void Dispose() { CloseWindows(); }

        /// <summary>Opens the schedule form from the main window and adds one class, its codes typed into their boxes.</summary>
        StandardForm OpenWithSchedule()
        {
            StandardForm form = MainWindowTests.Open(mdiForm, Constants.FormNumbers.TrainingScheduleForm);
            MainWindowTests.WithoutDialogs(delegate
            {
                Browse(form, "New");
                Save(form, "listTrainingClassCode", "UNKNOWN", "listLocationCode", "UNKNOWN", "listEmployeeCode", "UNKNOWN", "textNotes", "FORKLIFT SAFETY");
            });
            return form;
        }

        /// <summary>Shows a sub-tab as the user does (its handler fills the tab's list), adds a row on it with its New and Save, and returns its provider.</summary>
        static FormDataProvider AddOnTab(StandardForm _form, string _tab, string _control, params object[] _fieldsAndValues)
        {
            object edit = Field(_form, "EditControl");
            Tab(edit, "tabTrainingClass", _tab);
            SubSave(edit, _control, "browseContextMenu_NewMenuItemClickEvent", _fieldsAndValues);
            return (FormDataProvider)Field(Field(edit, _control), "FormData");
        }

        /// <summary>An employee added on the employee form opened from the main window; returns its key.</summary>
        int AddEmployee(string _code, string _lastName)
        {
            StandardForm form = MainWindowTests.Open(mdiForm, Constants.FormNumbers.EmployeeMasterForm);
            MainWindowTests.WithoutDialogs(delegate { Browse(form, "New"); Save(form, "textEmployeeCode", _code, "textLastName", _lastName); });
            int employeeID = Data(form).PrimaryKey;
            form.Close();
            return employeeID;
        }

        /// <summary>Enrolls one employee, saves the class from its first tab, and posts it with the schedule list's button, its question answered Yes.</summary>
        static void Archive(StandardForm _schedule, string _notes)
        {
            AddOnTab(_schedule, "tabTrainingEmployee", "EmployeeControl", "listEmployeeCode", 1, "textNotes", _notes);
            object edit = Field(_schedule, "EditControl");
            Tab(edit, "tabTrainingClass", "tabClassInformation");
            Run(edit, "editContextMenuControl1_SaveMenuItemClickEvent");
            Special(Field(_schedule, "BrowseControl"), "MessageBoxForm", dialog => Click(dialog, "Yes"));
            _schedule.Close();
        }

        [Fact]
        public void ATrainingScheduleWithAnEmployeeAndAPDF()
        {
            StandardForm form = OpenWithSchedule();
            FormDataProvider data = Data(form);
            Assert.Equal(new TimeSpan(9, 0, 0), ((DateTime)data.CurrentRow["StartDateTime"]).TimeOfDay);
            Assert.Equal(FormLabels.TrainingScheduleID, ((System.Windows.Forms.Label)Field(Field(form, "EditControl"), "labelTrainingScheduleID")).Text);

            // The participants list has no report, so its empty list offers no Preview either.
            object edit = Field(form, "EditControl");
            Tab(edit, "tabTrainingClass", "tabTrainingEmployee");
            object participants = Field(Field(edit, "EmployeeControl"), "browseControl");
            Assert.False(((System.Windows.Forms.ToolStripItem)Field(Field(participants, "browseToolStripControl"), "toolStripPreviewButton")).Available);
            Assert.False(((System.Windows.Forms.ToolStripItem)Field(Field(participants, "browseContextMenu"), "toolStripPreviewMenuItem")).Available);

            FormDataProvider employees = AddOnTab(form, "tabTrainingEmployee", "EmployeeControl", "listEmployeeCode", 1);
            Assert.Equal(data.PrimaryKey, (int)employees.SqlDataTable.Rows.Cast<DataRow>().Single()["TrainingScheduleID"]);

            FormDataProvider pdfs = AddOnTab(form, "tabPDF_Files", "PDFControl", "textPDFFileName", "/tmp/test.pdf");
            DataRow pdf = pdfs.SqlDataTable.Rows.Cast<DataRow>().Single();
            Assert.Equal("/tmp/test.pdf", pdf["PDFFileName"]);
            Assert.Equal(Constants.PDF_FileTypes.ClassTest, pdf["PDFType"]);
        }

        /// <summary>A class posted from the schedule list is found by the history form's search, and its edit is saved.</summary>
        [Fact]
        public void ATrainingHistoryRowIsEdited()
        {
            Archive(OpenWithSchedule(), "SMITH");
            Assert.Equal(0, (int)new SqlCommand("Select Count(*) From TrainingEmployeeTable", connection.SqlConnection).ExecuteScalar());

            StandardForm form = MainWindowTests.Open(mdiForm, Constants.FormNumbers.TrainingHistoryForm);
            Search(form, "");
            Assert.Equal("FORKLIFT SAFETY", Data(form).SqlDataTable.Rows.Cast<DataRow>().Single()["ClassNotes"]);

            object edit = Field(form, "EditControl");
            Run(Field(form, "BrowseControl"), "browseContextMenu_EditMenuItemClickEvent");
            Assert.Equal(FormLabels.TrainingScheduleID, ((System.Windows.Forms.Label)Field(edit, "labelTrainingScheduleID")).Text);
            Type(edit, "textEmployeeNotes", "RETAKE IN MAY");
            Run(edit, "editContextMenuControl1_SaveMenuItemClickEvent");
            Assert.Equal("RETAKE IN MAY", new SqlCommand("Select EmployeeNotes From TrainingHistoryTable", connection.SqlConnection).ExecuteScalar());
        }

        [Fact]
        public void TheTrainingScheduleReportListsEachEnrolledEmployee()
        {
            int smith = AddEmployee("JSMITH", "SMITH");
            int jones = AddEmployee("MJONES", "JONES");
            StandardForm schedule = OpenWithSchedule();
            AddOnTab(schedule, "tabTrainingEmployee", "EmployeeControl", "listEmployeeCode", smith);
            AddOnTab(schedule, "tabTrainingEmployee", "EmployeeControl", "listEmployeeCode", jones);
            schedule.Close();

            DataTable rows = Preview(mdiForm, Constants.FormNumbers.TrainingScheduleListReport);
            Assert.Equal(new[] { "FORKLIFT SAFETY" }, rows.Rows.Cast<DataRow>().Select(row => row["Notes"]).Distinct().ToArray());
            Assert.Equal(new[] { "JONES", "SMITH" }, rows.Rows.Cast<DataRow>().Select(row => (string)row["LastName"]).OrderBy(name => name).ToArray());
        }

        [Fact]
        public void TheTrainingHistoryReportListsTheArchivedClass()
        {
            Archive(OpenWithSchedule(), "PASSED THE TEST");

            DataTable rows = Preview(mdiForm, Constants.FormNumbers.TrainingHistoryListReport);
            Assert.Equal("PASSED THE TEST", rows.Rows.Cast<DataRow>().Single()["EmployeeNotes"]);
        }
    }
}
