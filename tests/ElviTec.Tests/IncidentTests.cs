using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElviTec.Core.Controls;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.SWMdiForm;
using ElviTec.IncidentTables.IncidentMasterForm;
using Xunit;
using static ElviTec.Tests.InspectionTests;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Tests
{
    /// <summary>The incident form (006) and its reports (007), opened as the main window opens them.</summary>
    [Collection("StandIn")]
    public class IncidentTests : IDisposable
    {
        readonly PririRixMdiForm mdiForm;

        /// <summary>Each test starts on a new database with the main window shown, as the start leaves it.</summary>
        public IncidentTests(StandInFixture _standIn)
        {
            ConnectionObject connection;
            mdiForm = MainWindowTests.MainWindow(_standIn, out connection);
        }

        public void Dispose() { CloseWindows(); }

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

        static void Call(object _owner, Type _type, string _method)
        {
            _type.GetMethod(_method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_owner, new object[] { _owner, EventArgs.Empty });
        }

        /// <summary>Opens the incident form from the main window and starts a new incident from its list, its description typed; no location yet.</summary>
        IncidentMasterForm OpenWithNewIncident()
        {
            MainWindowTests.WithoutDialogs(delegate { mdiForm.CreateNewForm(Constants.FormNumbers.IncidentMasterForm); });
            IncidentMasterForm form = (IncidentMasterForm)mdiForm.MdiChildren.Last();
            Call(Get<object>(form, "BrowseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_NewMenuItemClickEvent");
            Describe(Get<StandardEditControl>(form, "EditControl"), "SLIPPED ON WET FLOOR");
            return form;
        }

        /// <summary>A new incident with its description and location typed into its boxes.</summary>
        IncidentMasterForm OpenWithIncident()
        {
            IncidentMasterForm form = OpenWithNewIncident();
            Type(Get<StandardEditControl>(form, "EditControl"), "listLocationCode", 1);
            return form;
        }

        /// <summary>The description typed on its tab; the user then goes back to the first tab.</summary>
        static void Describe(StandardEditControl _edit, string _description)
        {
            Tab(_edit, "tabIncident", "tabIncidentDescription");
            Type(_edit, "textIncidentDescription", _description);
            Tab(_edit, "tabIncident", "tabIncidentLocation");
        }

        /// <summary>The list's search as the user runs it: criteria typed, Enter pressed.</summary>
        static void Search(IncidentMasterForm _form, string _criteria)
        {
            SearchControl search = Get<SearchControl>(Get<object>(_form, "BrowseControl"), "searchControl1");
            Get<ToolStripTextBox>(search, "toolStripTextCriteria").Text = _criteria;
            typeof(SearchControl).GetMethod("ValidateCriteria", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, null);
        }

        /// <summary>Shows a sub-tab as the user does (its handler fills the tab's list), adds a row on it, typed into its boxes, and returns its provider.</summary>
        static FormDataProvider AddOnTab(IncidentMasterForm _form, string _tab, string _control, Action<StandardEditControl> _fill)
        {
            StandardEditControl edit = Get<StandardEditControl>(_form, "EditControl");
            Tab(edit, "tabIncident", _tab);
            FormSubControl sub = Get<FormSubControl>(edit, _control);
            MainWindowTests.WithoutDialogs(delegate
            {
                Call(Get<object>(sub, "browseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_NewMenuItemClickEvent");
                _fill(Get<StandardEditControl>(sub, "editControl"));
                Assert.True(sub.SaveCurrentInfo());
            });
            return Get<FormDataProvider>(sub, "FormData");
        }

        /// <summary>The employee and job title typed into their boxes (the UNKNOWN rows a new database holds), then a statement.</summary>
        static Action<StandardEditControl> Employee(string _box, string _text)
        {
            return edit => Type(edit, "listEmployeeCode", 1, "listJobTitle", 1, _box, _text);
        }

        [Fact]
        public void AnIncidentIsEditedFromItsList()
        {
            IncidentMasterForm form = OpenWithIncident();
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            Assert.True(edit.SaveRecord());

            // Found, opened with Edit, retyped and saved again.
            Search(form, "1");
            Call(Get<object>(form, "BrowseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_EditMenuItemClickEvent");
            Describe(edit, "SLIPPED ON ICE");
            Assert.True(edit.SaveRecord());
            Search(form, "1");
            Assert.Equal("SLIPPED ON ICE", Get<FormDataProvider>(form, "FormData").CurrentRow["IncidentDescription"]);
        }

        /// <summary>
        /// The list's Close Open Incident button: on the open incident it asks the completion details in
        /// CloseIncidentForm and closes it; on the closed one it asks to reopen it; reopened, it closes again.
        /// </summary>
        [Fact]
        public void TheCloseOpenIncidentButtonClosesAndReopensTheIncident()
        {
            IncidentMasterForm form = OpenWithIncident();
            Run(Get<object>(form, "EditControl"), "editContextMenuControl1_SaveMenuItemClickEvent");
            object browse = Get<object>(form, "BrowseControl");
            Search(form, "1");
            // What the list reads back once searched again.
            Func<object[]> stored = delegate
            {
                Search(form, "1");
                DataRowView row = Get<FormDataProvider>(form, "FormData").CurrentRow;
                return new[] { "IncidentStatus", "CompletedDate", "CompletedBy", "CompletedByTitle", "CompletedByPhone" }.Select(c => row[c]).ToArray();
            };
            Action<Form> close = dialog =>
            {
                Get<DateTimeStandard>(dialog, "dateCompleted").DateValue = new DateTime(2026, 3, 2);
                Get<TextBox>(dialog, "textCompletedBy").Text = "JANE ROE";
                Get<TextBox>(dialog, "textTitle").Text = "FOREMAN";
                Get<TextBox>(dialog, "phoneCompletedBy").Text = "5551234567";
                Click(dialog, "buttonCloseIncident");
            };
            Special(browse, "CloseIncidentForm", close);
            Assert.Equal(new object[] { "CLOSED", new DateTime(2026, 3, 2), "JANE ROE", "FOREMAN", "(555) 123-4567" }, stored());

            Special(browse, "MessageBoxForm", dialog => Click(dialog, "OK"));
            Assert.Equal(new object[] { "OPEN", DBNull.Value, "", "", "" }, stored());

            Special(browse, "CloseIncidentForm", close);
            Assert.Equal("CLOSED", stored()[0]);
        }

        /// <summary>
        /// The seven incident reports, opened from the main window's menu and previewed, each show what
        /// its tab stored; viewing the picture row shows the picture from the stored path.
        /// </summary>
        [Fact]
        public void TheSevenReportsShowTheIncidentsRows()
        {
            IncidentMasterForm form = OpenWithIncident();
            string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "floor" + Guid.NewGuid().ToString("N") + ".bmp");
            new System.Drawing.Bitmap(4, 4).Save(picture);
            AddOnTab(form, "tabInjuredEmployees", "injuredEmployeesControl", edit =>
            {
                Type(edit, "listEmployeeCode", 1, "listJobTitle", 1);
                Tab(edit, "tabControlEmployeeInjury", "tabInjuryInfo");
                Type(edit, "textInjuryDescription", "SPRAINED ANKLE");
            });
            AddOnTab(form, "tabWitnessStatements", "witnessStatementControl", Employee("textStatement", "SAW HIM FALL"));
            AddOnTab(form, "tabInvestigationTeam", "investigationTeamControl", Employee("textStatement", "FLOOR WAS WET"));
            AddOnTab(form, "tabRecommendations", "incidentRecommendationControl", Employee("textRecommendation", "MOP FLOORS DRY"));
            // The pick button's dialog cannot run here: its text box gets the path the dialog gives.
            AddOnTab(form, "tabPictures", "incidentPictureControl", edit => Type(edit, "textPictureFileName", picture));
            FormSubControl pictures = Get<FormSubControl>(Get<StandardEditControl>(form, "EditControl"), "incidentPictureControl");
            Call(Get<object>(pictures, "browseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_ViewMenuItemClickEvent");
            Assert.NotNull(Get<PictureBox>(Get<StandardEditControl>(pictures, "editControl"), "pictureBox1").Image);
            AddOnTab(form, "tabPDF_Files", "incidentPDFControl", edit => { Get<ComboBox>(edit, "comboPDFType").SelectedIndex = 1; Type(edit, "textPDFFileName", "/tmp/a.pdf"); });
            Assert.True(Get<StandardEditControl>(form, "EditControl").SaveRecord());

            object[,] reports =
            {
                { Constants.FormNumbers.IncidentMasterListReport, "IncidentDescription", "SLIPPED ON WET FLOOR" },
                { Constants.FormNumbers.InjuredEmployeeList, "InjuryDescription", "SPRAINED ANKLE" },
                { Constants.FormNumbers.InvestigationTeamList, "InvestigatorStatement", "FLOOR WAS WET" },
                { Constants.FormNumbers.WitnessStatementList, "WitnessStatement", "SAW HIM FALL" },
                { Constants.FormNumbers.IncidentRecommendationList, "IncidentRecommendation", "MOP FLOORS DRY" },
                { Constants.FormNumbers.IncidentPDFList, "PDFType", "PHYSICIAN STATEMENT" },
                { Constants.FormNumbers.IncidentPDFList, "PDFFileName", "/tmp/a.pdf" },
                { Constants.FormNumbers.IncidentPictureList, "PictureFileName", picture }
            };
            for (int i = 0; i < reports.GetLength(0); i++)
                Assert.Equal(reports[i, 2], Preview(mdiForm, (Constants.FormNumbers)reports[i, 0]).Rows.Cast<DataRow>().Single()[(string)reports[i, 1]]);
            System.IO.File.Delete(picture);
        }

        [Fact]
        public void TypingALocationCodeCopiesTheLocationIntoTheIncident()
        {
            IncidentMasterForm form = OpenWithNewIncident();
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            ListBoxStandard location = Get<ListBoxStandard>(edit, "listLocationCode");
            location.Focus();
            typeof(ListBoxStandard).GetMethod("ProcessKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(location, new object[] { 'U' });
            Assert.Equal("UNKNOWN", Get<TextBox>(edit, "textLocationContact").Text);
            Assert.True(edit.SaveRecord());
            Assert.Equal(1, (int)data.CurrentRow["LocationID"]);
            Assert.Equal("UNKNOWN", data.CurrentRow["LocationCode"]);
            Assert.Equal("UNKNOWN", data.CurrentRow["LocationContact"]);
        }

        [Fact]
        public void ALocationPickedWithTheBrowseButtonIsKeptWhenATabSwitchSaves()
        {
            IncidentMasterForm form = OpenWithNewIncident();
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            // The browse list opens on its first location, UNKNOWN, and the user closes it there.
            Timer pick = new Timer { Interval = 200 };
            pick.Tick += delegate { foreach (ListBrowseForm browse in Application.OpenForms.OfType<ListBrowseForm>().ToArray()) browse.Close(); };
            pick.Start();
            Call(Get<ListBoxStandard>(edit, "listLocationCode"), typeof(ListBoxStandard), "buttonBrowse_Click");
            pick.Stop();
            Assert.Equal("UNKNOWN", Get<TextBox>(edit, "textLocationContact").Text);

            // A tab switch saves the new incident with what the boxes hold.
            Get<TabControl>(edit, "tabIncident").SelectedTab = Get<TabPage>(edit, "tabInjuredEmployees");
            Assert.False(data.AddingRecord);
            Assert.Equal("UNKNOWN", data.CurrentRow["LocationContact"]);
            Assert.Equal("UNKNOWN", Get<TextBox>(edit, "textLocationContact").Text);
        }
    }
}
