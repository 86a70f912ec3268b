using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.SWMdiForm;
using Xunit;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;

namespace ElviTec.Tests
{
    /// <summary>
    /// The inspection jobs (parts 008, 009) as the main window opens them, driven through the forms'
    /// own browse and edit handlers, typing into their boxes and answering their dialogs through the dialogs' controls.
    /// </summary>
    [Collection("StandIn")]
    public class InspectionTests : IDisposable
    {
        readonly ConnectionObject connection;
        readonly PririRixMdiForm mdiForm;

        /// <summary>Each test starts on a new database with the main window shown, as the start leaves it.</summary>
        public InspectionTests(StandInFixture _standIn)
        {
            mdiForm = MainWindowTests.MainWindow(_standIn, out connection);
        }

        public void Dispose() { CloseWindows(); }

        /// <summary>Closes the windows, so none is left for the finalizer (Mono's ToolStrip fails there).</summary>
        public static void CloseWindows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.MdiParent == null).ToList())
                form.Dispose();
        }

        static IEnumerable<Control> All(Control _control)
        {
            foreach (Control child in _control.Controls)
                foreach (Control c in new[] { child }.Concat(All(child)))
                    yield return c;
        }

        static object Get(object _owner, string _field)
        {
            for (Type t = _owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(_field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field.GetValue(_owner);
            }
            throw new MissingFieldException(_field);
        }

        /// <summary>Runs a private handler of a browse or edit control, as its button would.</summary>
        public static void Run(object _owner, string _method)
        {
            for (Type t = _owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo method = t.GetMethod(_method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (method != null)
                {
                    MainWindowTests.WithoutDialogs(delegate
                    {
                        method.Invoke(_owner, method.GetParameters().Length == 0 ? null : new object[] { _owner, EventArgs.Empty });
                        Application.DoEvents();
                    });
                    return;
                }
            }
            throw new MissingMethodException(_method);
        }

        /// <summary>Types values into an edit control's boxes (Text, PrimaryKey, Value, Checked); its Save validates them into the row.</summary>
        public static void Type(object _edit, params object[] _fieldsAndValues)
        {
            for (int i = 0; i < _fieldsAndValues.Length; i += 2)
            {
                Control control = (Control)Get(_edit, (string)_fieldsAndValues[i]);
                control.GetType().GetProperty(control.DataBindings[0].PropertyName).SetValue(control, _fieldsAndValues[i + 1]);
            }
        }

        /// <summary>
        /// Presses a browse list's first special button on its tool strip and answers the dialog it
        /// opens (named by its type) through the dialog's own controls, then closes the error dialog
        /// named, when one is expected; any other dialog fails the test.
        /// </summary>
        public static void Special(object _browse, string _dialog, Action<Form> _answer, string _error = null)
        {
            ToolStripButton button = (ToolStripButton)Get(Get(_browse, "browseToolStripControl"), "toolStripSpecialButton1");
            Assert.True(button.Enabled);
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            List<Form> shown = new List<Form>();
            List<string> wrong = new List<string>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !before.Contains(f) && !shown.Contains(f)).ToArray())
                {
                    shown.Add(dialog);
                    try { if (dialog.GetType().Name == _dialog) _answer(dialog); else if (dialog.GetType().Name == _error) dialog.Close(); else throw new Exception(string.Join(" | ", All(dialog).Select(c => c.Text))); }
                    catch (Exception e) { wrong.Add(dialog.GetType().Name + ": " + e.Message); dialog.Close(); }
                }
            };
            timer.Start();
            try { button.PerformClick(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.Empty(wrong);
            Assert.Equal(new[] { _dialog, _error }.Where(name => name != null), shown.Select(f => f.GetType().Name).ToArray());
        }

        /// <summary>Clicks a dialog's button: a form's by its field name, a message box's by its text.</summary>
        public static void Click(Form _dialog, string _button)
        {
            (_dialog is StandardForm ? (Button)Get(_dialog, _button) : All(_dialog).OfType<Button>().Single(b => b.Text == _button)).PerformClick();
        }

        /// <summary>Opens a form from the main window's menu.</summary>
        StandardForm Open(FormNumbers _number)
        {
            MainWindowTests.WithoutDialogs(delegate { mdiForm.CreateNewForm(_number); });
            return (StandardForm)mdiForm.MdiChildren.Last();
        }

        public static void Tab(object _edit, string _tabControl, string _tab)
        {
            MainWindowTests.WithoutDialogs(delegate { ((TabControl)Get(_edit, _tabControl)).SelectedTab = (TabPage)Get(_edit, _tab); });
        }

        /// <summary>New or Edit on a tab's list, then its fields, then Save.</summary>
        internal static void SubSave(object _edit, string _subControl, string _action, params object[] _fieldsAndValues)
        {
            object sub = Get(_edit, _subControl);
            Run(Get(sub, "browseControl"), _action);
            Type(Get(sub, "editControl"), _fieldsAndValues);
            Run(Get(sub, "editControl"), "editContextMenuControl1_SaveMenuItemClickEvent");
        }

        DataTable Rows(string _sql)
        {
            DataTable table = new DataTable();
            new SqlDataAdapter(new SqlCommand(_sql, connection.SqlConnection, connection.SqlTransaction)).Fill(table);
            return table;
        }

        /// <summary>A schedule with one check list item, entered on the schedule form; the form stays open.</summary>
        StandardForm Schedule(string _notes)
        {
            StandardForm form = Open(FormNumbers.InspectionScheduleForm);
            object edit = Get(form, "EditControl");
            Run(Get(form, "BrowseControl"), "browseContextMenu_NewMenuItemClickEvent");
            Type(edit, "listEmployeeCode", 1, "listLocationCode", 1, "numberScheduleDays", 30.0, "textNotes", _notes);
            // The check list tab saves the new schedule first.
            Tab(edit, "tabInspectionScheduleControl", "tabCheckList");
            SubSave(edit, "InspectionCheckListControl", "browseContextMenu_NewMenuItemClickEvent",
                "numberItemNumber", 1.0, "textItemDescription", "EXITS CLEAR", "textNotes", _notes);
            Tab(edit, "tabInspectionScheduleControl", "tabInspectionSchedule");
            Run(edit, "editContextMenuControl1_SaveMenuItemClickEvent");
            return form;
        }

        /// <summary>The schedule list's Create Active Inspection button, answered with the dialog's Create button.</summary>
        static void CreateActive(StandardForm _scheduleForm, string _error = null)
        {
            Special(Get(_scheduleForm, "BrowseControl"), "CreateActiveInspectionForm", dialog => Click(dialog, "buttonCreateActiveInspection"), _error);
        }

        /// <summary>The active inspection form with its list filled (a search with empty criteria).</summary>
        StandardForm ListActive()
        {
            StandardForm form = Open(FormNumbers.ActiveInspectionTableForm);
            Run(Get(Get(form, "BrowseControl"), "searchControl1"), "ValidateCriteria");
            return form;
        }

        StandardForm EditActive()
        {
            StandardForm form = ListActive();
            Run(Get(form, "BrowseControl"), "browseContextMenu_EditMenuItemClickEvent");
            return form;
        }

        /// <summary>The active list's Post Active Inspection button, answered with the completion date and the dialog's Post button.</summary>
        static void Post(StandardForm _activeForm, DateTime _completed, string _error = null)
        {
            Special(Get(_activeForm, "BrowseControl"), "PostActiveInspectionForm", dialog =>
            {
                ((ElviTec.Core.Controls.DateTimeStandard)Get(dialog, "dateTimeCompleted")).DateValue = _completed;
                Click(dialog, "buttonPostActiveInspection");
            }, _error);
        }

        [Fact]
        public void ScheduleIsSavedWithItsCheckListItem()
        {
            StandardForm form = Schedule("FIRE EXITS");
            DataGridView items = (DataGridView)Get(Get(Get(Get(form, "EditControl"), "InspectionCheckListControl"), "browseControl"), "dataGridControl");
            Assert.Equal("EXITS CLEAR", items.Rows[0].Cells["ItemDescription"].Value);

            DataTable schedule = Rows("Select ScheduleDays, Notes From InspectionScheduleTable");
            Assert.Equal(30, schedule.Rows[0]["ScheduleDays"]);
            Assert.Equal("FIRE EXITS", schedule.Rows[0]["Notes"]);
            DataTable item = Rows("Select InspectionScheduleID, ItemDescription From InspectionCheckListTable");
            Assert.Equal(1, item.Rows[0]["InspectionScheduleID"]);
            Assert.Equal("EXITS CLEAR", item.Rows[0]["ItemDescription"]);
        }

        /// <summary>
        /// Edit, typing and Save on a schedule this form has already saved: the typed notes are
        /// stored. Leaving the days box shows the next date, or none for days past the calendar.
        /// </summary>
        [Fact]
        public void EditOfASavedScheduleStoresTheTypedNotes()
        {
            StandardForm form = Schedule("FIRE EXITS");
            ContainerControl edit = (ContainerControl)Get(form, "EditControl");
            Run(Get(form, "BrowseControl"), "browseContextMenu_EditMenuItemClickEvent");
            DateStandard nextDate = (DateStandard)Get(edit, "dateNextDate");
            Type(edit, "numberScheduleDays", 9999999.0);
            MainWindowTests.WithoutDialogs(delegate { edit.ValidateChildren(); });
            Assert.Null(nextDate.DateValue);
            Type(edit, "numberScheduleDays", 60.0);
            MainWindowTests.WithoutDialogs(delegate { edit.ValidateChildren(); });
            Assert.Equal(((DateTime)((DateStandard)Get(edit, "dateLastDate")).DateValue).AddDays(60), nextDate.DateValue);
            ((Control)Get(edit, "textNotes")).Text = "EXITS BLOCKED";
            Run(edit, "editContextMenuControl1_SaveMenuItemClickEvent");

            Assert.Equal("EXITS BLOCKED", Rows("Select Notes From InspectionScheduleTable").Rows[0][0]);
        }

        [Fact]
        public void ActiveInspectionIsCreatedFromTheScheduleWithItsCheckList()
        {
            CreateActive(Schedule("FIRE EXITS"));

            DataTable active = Rows("Select InspectionScheduleID, InspectionStatus, Notes From ActiveInspectionTable");
            Assert.Equal(1, active.Rows[0]["InspectionScheduleID"]);
            Assert.Equal("OPEN", active.Rows[0]["InspectionStatus"]);
            Assert.Equal("FIRE EXITS", active.Rows[0]["Notes"]);
            DataTable items = Rows("Select ItemDescription, Passed From ActiveInspectionCheckListTable");
            Assert.Equal("EXITS CLEAR", items.Rows[0]["ItemDescription"]);
            Assert.Equal(true, items.Rows[0]["Passed"]);
        }

        /// <summary>Active inspections made from one schedule; the first is edited with a row on each of its tabs. The form stays open.</summary>
        StandardForm ActiveWithTabs(int _inspections)
        {
            StandardForm schedule = Schedule("FIRE EXITS");
            for (int i = 0; i < _inspections; i++)
                CreateActive(schedule);
            StandardForm form = EditActive();
            object edit = Get(form, "EditControl");
            Tab(edit, "tabActiveInspectionControl", "tabCheckList");
            SubSave(edit, "CheckListControl", "browseContextMenu_EditMenuItemClickEvent", "checkPassed", false);
            Tab(edit, "tabActiveInspectionControl", "tabRecommendations");
            SubSave(edit, "RecommendationControl", "browseContextMenu_NewMenuItemClickEvent", "textRecommendation", "UNBLOCK EXIT");
            Tab(edit, "tabActiveInspectionControl", "tabPictures");
            SubSave(edit, "PictureControl", "browseContextMenu_NewMenuItemClickEvent", "textPictureDescription", "EXIT", "textPictureFileName", "/tmp/exit.jpg");
            Tab(edit, "tabActiveInspectionControl", "tabPDF_Files");
            SubSave(edit, "PDFControl", "browseContextMenu_NewMenuItemClickEvent", "textPDFDescription", "PLAN", "textPDFFileName", "/tmp/plan.pdf");
            Tab(edit, "tabActiveInspectionControl", "tabActiveInspection");
            Type(edit, "textNotes", "EXIT BLOCKED");
            Run(edit, "editContextMenuControl1_SaveMenuItemClickEvent");
            return form;
        }

        [Fact]
        public void ActiveInspectionTabsSaveCheckListRecommendationPictureAndPDF()
        {
            ActiveWithTabs(1);

            Assert.Equal("EXIT BLOCKED", Rows("Select Notes From ActiveInspectionTable").Rows[0][0]);
            Assert.Equal(false, Rows("Select Passed From ActiveInspectionCheckListTable").Rows[0][0]);
            Assert.Equal("UNBLOCK EXIT", Rows("Select ActiveInspectionRecommendation From ActiveInspectionRecommendationTable").Rows[0][0]);
            Assert.Equal("/tmp/exit.jpg", Rows("Select PictureFileName From ActiveInspectionPictureTable").Rows[0][0]);
            Assert.Equal("/tmp/plan.pdf", Rows("Select PDFFileName From ActiveInspectionPDFTable").Rows[0][0]);
        }

        /// <summary>Posting the first of two inspections stores it with the typed date, shows its rows on the posted tabs and leaves the second active.</summary>
        [Fact]
        public void PostingStoresTheInspectionAndLeavesTheOther()
        {
            Post(ActiveWithTabs(2), new DateTime(2026, 3, 1, 10, 0, 0));

            DataTable posted = Rows("Select InspectionScheduleID, CompletedDate, Notes From PostedInspectionTable");
            Assert.Equal(new DateTime(2026, 3, 1, 10, 0, 0), posted.Rows[0]["CompletedDate"]);
            Assert.Equal("EXIT BLOCKED", posted.Rows[0]["Notes"]);
            Assert.Equal(2, Rows("Select ActiveInspectionID From ActiveInspectionTable").Rows.Cast<DataRow>().Single()[0]);
            Assert.Equal(2, Rows("Select ActiveInspectionID From ActiveInspectionCheckListTable").Rows.Cast<DataRow>().Single()[0]);

            StandardForm form = Open(FormNumbers.PostedInspectionForm);
            Run(Get(Get(form, "BrowseControl"), "searchControl1"), "ValidateCriteria");
            Run(Get(form, "BrowseControl"), "browseContextMenu_ViewMenuItemClickEvent");
            object view = Get(form, "EditControl");
            string[,] tabs = { { "tabCheckList", "CheckList", "Passed", "False" }, { "tabRecommendations", "Recommendation", "PostedInspectionRecommendation", "UNBLOCK EXIT" },
                { "tabPictures", "Picture", "PictureFileName", "/tmp/exit.jpg" }, { "tabPDF_Files", "PDF", "PDFFileName", "/tmp/plan.pdf" } };
            for (int i = 0; i < tabs.GetLength(0); i++)
            {
                Tab(view, "tabPostedInspectionControl", tabs[i, 0]);
                DataRowView row = ((FormDataProvider)Get(Get(view, tabs[i, 1] + "Control"), "FormData")).CurrentRow;
                Assert.Equal(tabs[i, 3], row[tabs[i, 2]].ToString());
            }
        }

        /// <summary>
        /// A post or create that fails once its transaction began (the listed row was changed since)
        /// shows the error and rolls all of its work back, leaving no transaction open for later work.
        /// </summary>
        [Fact]
        public void AFailedPostOrCreateIsRolledBackWhole()
        {
            StandardForm schedule = Schedule("FIRE EXITS");
            CreateActive(schedule);
            StandardForm active = ListActive();
            new SqlCommand("Update ActiveInspectionTable Set InspectionStatus = 'CLOSED'; Update InspectionScheduleTable Set ScheduleDays = 60", connection.SqlConnection).ExecuteNonQuery();

            Post(active, DateTime.Now, "ErrorMessageForm");
            Assert.Null(connection.SqlTransaction);
            Assert.Equal(0, Rows("Select * From PostedInspectionTable").Rows.Count);

            CreateActive(schedule, "ErrorMessageForm");
            Assert.Null(connection.SqlTransaction);
            Assert.Equal(1, Rows("Select * From ActiveInspectionTable").Rows.Count);
        }

        [Fact]
        public void ReportsListTheInspections()
        {
            CreateActive(Schedule("FIRE EXITS"));

            Assert.Equal("FIRE EXITS", Preview(mdiForm, FormNumbers.InspectionScheduleListReport).Rows[0]["Notes"]);
            Assert.Equal("EXITS CLEAR", Preview(mdiForm, FormNumbers.ActiveInspectionListReport).Rows[0]["ItemDescription"]);
            Post(ListActive(), DateTime.Now);
            Assert.Equal("FIRE EXITS", Preview(mdiForm, FormNumbers.PostedInspectionListReport).Rows[0]["Notes"]);
        }

        /// <summary>The active inspection list's range runs on active inspection numbers, which pass the schedules' numbers.</summary>
        [Fact]
        public void ActiveInspectionReportRangeReachesAnInspectionNumberedAboveTheSchedules()
        {
            StandardForm schedule = Schedule("FIRE EXITS");
            CreateActive(schedule);
            CreateActive(schedule);
            MainWindowTests.WithoutDialogs(delegate { mdiForm.CreateNewReportForm(FormNumbers.ActiveInspectionListReport); });
            // Both boxes typed as the user types them; leaving them validates the code.
            Form report = mdiForm.MdiChildren.Last();
            foreach (string box in new[] { "listBoxFirst", "listBoxLast" })
                ((TextBox)Get(Get(report, box), "textListBox")).Text = "2";
            MainWindowTests.WithoutDialogs(delegate { report.ValidateChildren(); });
            Assert.Equal("2", ((Control)Get(report, "listBoxLast")).Text);

            Assert.Equal(2, Preview(mdiForm, null).Rows.Cast<DataRow>().Single()["ActiveInspectionID"]);
        }

        /// <summary>Opens a report from the main window's menu (or takes the open one), presses Preview and reads the viewer's rows.</summary>
        public static DataTable Preview(PririRixMdiForm _mdiForm, FormNumbers? _number)
        {
            MainWindowTests.WithoutDialogs(delegate
            {
                if (_number != null)
                    _mdiForm.CreateNewReportForm(_number.Value);
                ((ToolStripButton)Get(_mdiForm.MdiChildren.Last(), "toolStripPreviewButton")).PerformClick();
            });
            Form viewer = Application.OpenForms.OfType<ReportViewer>().Last();
            DataTable rows = (DataTable)All(viewer).OfType<DataGridView>().First().DataSource;
            viewer.Close();
            return rows;
        }
    }
}
