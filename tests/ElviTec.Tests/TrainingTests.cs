using System;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.TrainingForm.TrainingHistoryForm;
using ElviTec.TrainingForm.TrainingScheduleForm;
using ElviTec.TrainingReports.TrainingHistoryReport;
using ElviTec.TrainingReports.TrainingScheduleReport;
using Xunit;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Tests
{
    /// <summary>The training forms (016) and reports (017), opened as the main window opens them.</summary>
    [Collection("StandIn")]
    public class TrainingTests
    {
        readonly StandInFixture standIn;
        public TrainingTests(StandInFixture _standIn) { standIn = _standIn; }

        /// <summary>A protected or private field of the program's controls, as the form holds it.</summary>
        static T Get<T>(object _owner, string _name)
        {
            for (Type type = _owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(_owner);
            }
            throw new MissingFieldException(_owner.GetType().Name, _name);
        }

        /// <summary>Clicks New or Edit on a browse list, as the user does; the list then shows its edit control.</summary>
        static void Click(object _browse, string _button)
        {
            typeof(IntermediateBrowseControl).GetMethod("browseContextMenu_" + _button + "MenuItemClickEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(_browse, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Sets a control on an edit screen, as the user fills it in.</summary>
        static void Enter(object _edit, string _control, string _property, object _value)
        {
            object control = Get<object>(_edit, _control);
            control.GetType().GetProperty(_property).SetValue(control, _value);
        }

        static int Count(ConnectionObject _connection, string _table)
        {
            return (int)new SqlCommand("Select Count(*) From " + _table, _connection.SqlConnection, _connection.SqlTransaction).ExecuteScalar();
        }

        /// <summary>Opens the schedule form as PririRixMdiForm.CreateNewForm does and adds one class.</summary>
        static TrainingScheduleForm OpenWithSchedule(ConnectionObject _connection)
        {
            TrainingScheduleForm form = new TrainingScheduleForm();
            form.InitializeForm(Constants.FormNumbers.TrainingScheduleForm, _connection);
            form.IsReadOnly = false;
            form.Show();
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            Click(Get<object>(form, "BrowseControl"), "New");
            foreach (string list in new[] { "listTrainingClassCode", "listLocationCode", "listEmployeeCode" })
                Enter(edit, list, "PrimaryKey", 1);
            Enter(edit, "textNotes", "Text", "FORKLIFT SAFETY");
            Assert.True(edit.SaveRecord());
            return form;
        }

        /// <summary>Shows a sub-tab as the user does, adds a row on it and returns its refilled provider.</summary>
        static FormDataProvider AddOnTab(TrainingScheduleForm _form, string _tab, string _control, Action<object> _fill)
        {
            StandardEditControl edit = Get<StandardEditControl>(_form, "EditControl");
            TabControl tabs = Get<TabControl>(edit, "tabTrainingClass");
            tabs.SelectedTab = Get<TabPage>(edit, _tab);
            FormSubControl sub = Get<FormSubControl>(edit, _control);
            FormDataProvider data = Get<FormDataProvider>(sub, "FormData");
            Click(Get<object>(sub, "browseControl"), "New");
            _fill(Get<object>(sub, "editControl"));
            Assert.True(sub.SaveCurrentInfo());
            sub.GetType().GetMethod("FillTable").Invoke(sub, new object[] { Get<FormDataProvider>(_form, "FormData").PrimaryKey });
            return data;
        }

        static void AddEmployee(TrainingScheduleForm _form, string _notes)
        {
            AddOnTab(_form, "tabTrainingEmployee", "EmployeeControl", edit => { Enter(edit, "listEmployeeCode", "PrimaryKey", 1); Enter(edit, "textNotes", "Text", _notes); });
        }

        /// <summary>Enrolls one employee and posts the class with the browse list's button, answering its question Yes.</summary>
        static void Archive(TrainingScheduleForm _schedule, string _notes)
        {
            AddEmployee(_schedule, _notes);
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer answer = new Timer();
            answer.Interval = 200;
            answer.Tick += delegate
            {
                foreach (Form question in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f)).ToArray())
                    question.DialogResult = DialogResult.Yes;
            };
            answer.Start();
            object browse = Get<object>(_schedule, "BrowseControl");
            try { browse.GetType().GetMethod("TrainingScheduleBrowseControl_SpecialButtonOneClickEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browse, new object[] { null, EventArgs.Empty }); }
            finally { answer.Stop(); answer.Dispose(); }
            _schedule.Close();
        }

        /// <summary>Runs a report form as CreateNewReportForm opens it, with its default range, and returns the rows shown.</summary>
        static DataGridView Preview(ReportForm _report, Constants.FormNumbers _number, ConnectionObject _connection)
        {
            _report.InitializeForm(_number, _connection);
            _report.Show();
            // A failing report shows a modal message; the guard closes it so the test fails instead of waiting.
            bool modal = false;
            Timer guard = new Timer();
            guard.Interval = 200;
            guard.Tick += delegate { foreach (Form open in Application.OpenForms) if (open.Modal) { modal = true; open.Close(); break; } };
            guard.Start();
            foreach (Control control in _report.Controls)
                if (control is ToolStrip)
                    ((ToolStrip)control).Items["toolStripPreviewButton"].PerformClick();
            guard.Stop();
            Assert.False(modal);
            foreach (Form open in Application.OpenForms)
                if (open is ReportViewer)
                    return Grid(open);
            throw new InvalidOperationException("no report was shown");
        }

        static DataGridView Grid(Control _control)
        {
            if (_control is DataGridView)
                return (DataGridView)_control;
            foreach (Control child in _control.Controls)
                if (Grid(child) != null)
                    return Grid(child);
            return null;
        }

        [Fact]
        public void ATrainingScheduleWithAnEmployee()
        {
            ConnectionObject connection = standIn.NewDatabase();
            TrainingScheduleForm form = OpenWithSchedule(connection);
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            Assert.Equal(new TimeSpan(9, 0, 0), ((DateTime)data.CurrentRow["StartDateTime"]).TimeOfDay);
            Assert.Equal(FormLabels.TrainingScheduleID, Get<Label>(Get<object>(form, "EditControl"), "labelTrainingScheduleID").Text);

            FormDataProvider employees = AddOnTab(form, "tabTrainingEmployee", "EmployeeControl", edit => Enter(edit, "listEmployeeCode", "PrimaryKey", 1));
            Assert.Equal(1, employees.RowCount);
            Assert.Equal(data.PrimaryKey, (int)employees.CurrentRow["TrainingScheduleID"]);
            form.Close();
        }

        [Fact]
        public void ATrainingSchedulePDFRow()
        {
            ConnectionObject connection = standIn.NewDatabase();
            TrainingScheduleForm form = OpenWithSchedule(connection);
            FormDataProvider pdfs = AddOnTab(form, "tabPDF_Files", "PDFControl", edit => Enter(edit, "textPDFFileName", "Text", "/tmp/test.pdf"));
            Assert.Equal(1, pdfs.RowCount);
            Assert.Equal("/tmp/test.pdf", pdfs.CurrentRow["PDFFileName"]);
            Assert.Equal(Constants.PDF_FileTypes.ClassTest, pdfs.CurrentRow["PDFType"]);
            form.Close();
        }

        /// <summary>A class posted from the schedule list shows and saves in the history form.</summary>
        [Fact]
        public void ATrainingHistoryRowIsEdited()
        {
            ConnectionObject connection = standIn.NewDatabase();
            Archive(OpenWithSchedule(connection), "SMITH");
            Assert.Equal(0, Count(connection, "TrainingEmployeeTable"));

            TrainingHistoryForm form = new TrainingHistoryForm();
            form.InitializeForm(Constants.FormNumbers.TrainingHistoryForm, connection);
            form.IsReadOnly = false;
            form.Show();
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            data.CurrentCriteria = "";
            data.FillTable();
            Assert.Equal(1, data.RowCount);
            Assert.Equal("FORKLIFT SAFETY", data.CurrentRow["ClassNotes"]);

            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            Click(Get<object>(form, "BrowseControl"), "Edit");
            Assert.Equal(FormLabels.TrainingScheduleID, Get<Label>(edit, "labelTrainingScheduleID").Text);
            Enter(edit, "textEmployeeNotes", "Text", "RETAKE IN MAY");
            Assert.True(edit.SaveRecord());
            Assert.Equal("RETAKE IN MAY", new SqlCommand("Select EmployeeNotes From TrainingHistoryTable", connection.SqlConnection).ExecuteScalar());
            form.Close();
        }

        [Fact]
        public void TheTrainingScheduleReportListsEachEnrolledEmployee()
        {
            ConnectionObject connection = standIn.NewDatabase();
            TrainingScheduleForm schedule = OpenWithSchedule(connection);
            AddEmployee(schedule, "SMITH");
            AddEmployee(schedule, "JONES");
            schedule.Close();

            DataGridView rows = Preview(new TrainingScheduleRpt(), Constants.FormNumbers.TrainingScheduleListReport, connection);
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("FORKLIFT SAFETY", rows.Rows[0].Cells["Notes"].Value);
            rows.FindForm().Close();
        }

        [Fact]
        public void TheTrainingHistoryReportListsTheArchivedClass()
        {
            ConnectionObject connection = standIn.NewDatabase();
            Archive(OpenWithSchedule(connection), "PASSED THE TEST");

            DataGridView rows = Preview(new TrainingHistoryRpt(), Constants.FormNumbers.TrainingHistoryListReport, connection);
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("PASSED THE TEST", rows.Rows[0].Cells["EmployeeNotes"].Value);
            rows.FindForm().Close();
        }
    }
}
