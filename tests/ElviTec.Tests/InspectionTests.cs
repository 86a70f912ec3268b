using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.SQLCommands.InspectionTables;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.SWMdiForm;
using Xunit;
using FormNumbers = ElviTec.Core.Shared.Constants.FormNumbers;

namespace ElviTec.Tests
{
    /// <summary>
    /// The inspection jobs (parts 008, 009) as the main window opens them, driven through the forms'
    /// own browse and edit handlers. The create and post dialogs are not shown: the tests take the
    /// steps their browse controls take once the dialog answers Yes.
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

        /// <summary>Closes the windows, so none is left for the finalizer (Mono's ToolStrip fails there).</summary>
        public void Dispose()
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
        static void Run(object _owner, string _method)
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

        /// <summary>Types values into an edit control's fields and lets their bindings write them to the row.</summary>
        static void Type(object _edit, params object[] _fieldsAndValues)
        {
            for (int i = 0; i < _fieldsAndValues.Length; i += 2)
            {
                Control control = (Control)Get(_edit, (string)_fieldsAndValues[i]);
                Binding binding = control.DataBindings[0];
                control.GetType().GetProperty(binding.PropertyName).SetValue(control, _fieldsAndValues[i + 1]);
                binding.WriteValue();
            }
        }

        /// <summary>Opens a form from the main window's menu.</summary>
        StandardForm Open(FormNumbers _number)
        {
            MainWindowTests.WithoutDialogs(delegate { mdiForm.CreateNewForm(_number); });
            return (StandardForm)mdiForm.MdiChildren.Last();
        }

        static void Tab(object _edit, string _tabControl, string _tab)
        {
            MainWindowTests.WithoutDialogs(delegate { ((TabControl)Get(_edit, _tabControl)).SelectedTab = (TabPage)Get(_edit, _tab); });
        }

        /// <summary>New or Edit on a tab's list, then its fields, then Save.</summary>
        static void SubSave(object _edit, string _subControl, string _action, params object[] _fieldsAndValues)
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

        /// <summary>What the schedule browse's Create Active Inspection button does on Yes.</summary>
        static void CreateActive(StandardForm _scheduleForm)
        {
            FormDataProvider data = (FormDataProvider)Get(_scheduleForm, "FormData");
            data.CreateSQLTransaction();
            InspectionScheduleCommands commands = new InspectionScheduleCommands();
            commands.PririRixConnection = data.PririRixConnection;
            commands.CreateActiveInspection(Convert.ToInt32(data.CurrentRow["InspectionScheduleID"]));
            data.CurrentRow["LastDate"] = DateTime.Now;
            data.UpdateTable();
            data.CommitSQLTransaction();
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

        /// <summary>What the active browse's Post Active Inspection button does on Yes.</summary>
        static void Post(StandardForm _activeForm, DateTime _completed)
        {
            FormDataProvider data = (FormDataProvider)Get(_activeForm, "FormData");
            data.CreateSQLTransaction();
            ActiveInspectionCommands commands = new ActiveInspectionCommands();
            commands.PririRixConnection = data.PririRixConnection;
            commands.PostActiveInspection(Convert.ToInt32(data.CurrentRow["ActiveInspectionID"]), _completed);
            data.DeleteRow();
            data.CommitSQLTransaction();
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

        /// <summary>Edit, typing and Save on a schedule this form has already saved: the typed notes are stored.</summary>
        [Fact]
        public void EditOfASavedScheduleStoresTheTypedNotes()
        {
            StandardForm form = Schedule("FIRE EXITS");
            object edit = Get(form, "EditControl");
            Run(Get(form, "BrowseControl"), "browseContextMenu_EditMenuItemClickEvent");
            ((Control)Get(edit, "textNotes")).Text = "EXITS BLOCKED";
            Run(edit, "editContextMenuControl1_SaveMenuItemClickEvent");

            Assert.Equal("EXITS BLOCKED", Rows("Select Notes From InspectionScheduleTable").Rows[0][0]);
        }

        [Fact]
        public void ActiveInspectionIsCreatedFromTheScheduleWithItsCheckList()
        {
            CreateActive(Schedule("FIRE EXITS"));

            DataTable active = Rows("Select InspectionScheduleID, InspectionStatus, Notes From ActiveInspectionTable");
            Assert.Equal("OPEN", active.Rows[0]["InspectionStatus"]);
            Assert.Equal("FIRE EXITS", active.Rows[0]["Notes"]);
            DataTable items = Rows("Select ItemDescription, Passed From ActiveInspectionCheckListTable");
            Assert.Equal("EXITS CLEAR", items.Rows[0]["ItemDescription"]);
            Assert.Equal(true, items.Rows[0]["Passed"]);
        }

        /// <summary>An active inspection made from a schedule, with a row entered on each of its tabs; the form stays open.</summary>
        StandardForm ActiveWithTabs()
        {
            CreateActive(Schedule("FIRE EXITS"));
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
            ActiveWithTabs();

            Assert.Equal("EXIT BLOCKED", Rows("Select Notes From ActiveInspectionTable").Rows[0][0]);
            Assert.Equal(false, Rows("Select Passed From ActiveInspectionCheckListTable").Rows[0][0]);
            Assert.Equal("UNBLOCK EXIT", Rows("Select ActiveInspectionRecommendation From ActiveInspectionRecommendationTable").Rows[0][0]);
            Assert.Equal("/tmp/exit.jpg", Rows("Select PictureFileName From ActiveInspectionPictureTable").Rows[0][0]);
            Assert.Equal("/tmp/plan.pdf", Rows("Select PDFFileName From ActiveInspectionPDFTable").Rows[0][0]);
        }

        [Fact]
        public void PostedInspectionShowsWhatWasPosted()
        {
            Post(ActiveWithTabs(), new DateTime(2026, 3, 1, 10, 0, 0));

            StandardForm posted = Open(FormNumbers.PostedInspectionForm);
            Run(Get(Get(posted, "BrowseControl"), "searchControl1"), "ValidateCriteria");
            Run(Get(posted, "BrowseControl"), "browseContextMenu_ViewMenuItemClickEvent");
            Assert.Equal(new DateTime(2026, 3, 1, 10, 0, 0), ((FormDataProvider)Get(posted, "FormData")).CurrentRow["CompletedDate"]);
            object view = Get(posted, "EditControl");
            string[,] tabs = { { "tabCheckList", "CheckList" }, { "tabRecommendations", "Recommendation" }, { "tabPictures", "Picture" }, { "tabPDF_Files", "PDF" } };
            for (int i = 0; i < tabs.GetLength(0); i++)
            {
                Tab(view, "tabPostedInspectionControl", tabs[i, 0]);
                Assert.Equal(1, ((FormDataProvider)Get(Get(view, tabs[i, 1] + "Control"), "FormData")).RowCount);
                Assert.Equal(0, Rows("Select * From ActiveInspection" + tabs[i, 1] + "Table").Rows.Count);
            }
        }

        [Fact]
        public void ReportsListTheInspections()
        {
            CreateActive(Schedule("FIRE EXITS"));

            Assert.Equal(1, Preview(FormNumbers.InspectionScheduleListReport).Rows.Count);
            Assert.Equal("EXITS CLEAR", Preview(FormNumbers.ActiveInspectionListReport).Rows[0]["ItemDescription"]);
            Post(ListActive(), DateTime.Now);
            Assert.Equal("FIRE EXITS", Preview(FormNumbers.PostedInspectionListReport).Rows[0]["Notes"]);
        }

        /// <summary>Opens a report from the main window's menu, presses Preview and reads the viewer's rows.</summary>
        DataTable Preview(FormNumbers _number)
        {
            MainWindowTests.WithoutDialogs(delegate
            {
                mdiForm.CreateNewReportForm(_number);
                ((ToolStripButton)Get(mdiForm.MdiChildren.Last(), "toolStripPreviewButton")).PerformClick();
            });
            Form viewer = Application.OpenForms.OfType<ReportViewer>().Last();
            DataTable rows = (DataTable)All(viewer).OfType<DataGridView>().First().DataSource;
            viewer.Close();
            return rows;
        }

        [Fact]
        public void PostingMovesOnlyThatInspectionsRows()
        {
            StandardForm schedule = Schedule("FIRE EXITS");
            CreateActive(schedule);
            CreateActive(schedule);

            Post(ListActive(), DateTime.Now);

            Assert.Equal(1, Rows("Select PostedInspectionID From PostedInspectionCheckListTable").Rows.Count);
            Assert.Equal(2, Rows("Select ActiveInspectionID From ActiveInspectionTable").Rows[0][0]);
            Assert.Equal(2, Rows("Select ActiveInspectionID From ActiveInspectionCheckListTable").Rows[0][0]);
            Assert.Equal(1, Rows("Select * From ActiveInspectionCheckListTable").Rows.Count);
        }
    }
}
