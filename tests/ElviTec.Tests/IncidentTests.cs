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
using ElviTec.Core.Standard.StandardReports;
using ElviTec.IncidentReports.IncidentMasterReport;
using ElviTec.IncidentReports.IncidentPDFReport;
using ElviTec.IncidentReports.IncidentPictureReport;
using ElviTec.IncidentReports.IncidentRecommendationReport;
using ElviTec.IncidentReports.InjuredEmployeeReport;
using ElviTec.IncidentReports.InvestigationTeamReport;
using ElviTec.IncidentReports.WitnessStatementReport;
using ElviTec.IncidentTables.IncidentMasterForm;
using Xunit;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.Tests
{
    /// <summary>The incident form (006) and its reports (007), opened as the main window opens them.</summary>
    [Collection("StandIn")]
    public class IncidentTests
    {
        readonly StandInFixture standIn;
        public IncidentTests(StandInFixture _standIn) { standIn = _standIn; }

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

        /// <summary>Opens the incident form as PririRixMdiForm.CreateNewForm does and starts a new incident from its list.</summary>
        static IncidentMasterForm OpenWithIncident(ConnectionObject _connection)
        {
            IncidentMasterForm form = new IncidentMasterForm();
            form.InitializeForm(Constants.FormNumbers.IncidentMasterForm, _connection);
            form.IsReadOnly = false;
            form.Show();
            Call(Get<object>(form, "BrowseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_NewMenuItemClickEvent");
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            data.CurrentRow["LocationID"] = 1;
            data.CurrentRow["IncidentDescription"] = "SLIPPED ON WET FLOOR";
            return form;
        }

        /// <summary>The list's search as the user runs it: criteria typed, Enter pressed.</summary>
        static void Search(IncidentMasterForm _form, string _criteria)
        {
            SearchControl search = Get<SearchControl>(Get<object>(_form, "BrowseControl"), "searchControl1");
            Get<ToolStripTextBox>(search, "toolStripTextCriteria").Text = _criteria;
            typeof(SearchControl).GetMethod("ValidateCriteria", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, null);
        }

        /// <summary>Shows a sub-tab as the user does, adds a row on it and returns its refilled provider.</summary>
        static FormDataProvider AddOnTab(IncidentMasterForm _form, string _tab, string _control, Action<DataRowView, StandardEditControl> _fill)
        {
            StandardEditControl edit = Get<StandardEditControl>(_form, "EditControl");
            TabControl tabs = Get<TabControl>(edit, "tabIncident");
            tabs.SelectedTab = Get<TabPage>(edit, _tab);
            FormSubControl sub = Get<FormSubControl>(edit, _control);
            FormDataProvider data = Get<FormDataProvider>(sub, "FormData");
            Call(Get<object>(sub, "browseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_NewMenuItemClickEvent");
            _fill(data.CurrentRow, Get<StandardEditControl>(sub, "editControl"));
            Assert.True(sub.SaveCurrentInfo());
            sub.GetType().GetMethod("FillTable").Invoke(sub, new object[] { Get<FormDataProvider>(_form, "FormData").PrimaryKey });
            return data;
        }

        /// <summary>What the user types (or a pick button puts) into one of the edit control's boxes.</summary>
        static void Type(StandardEditControl _edit, string _box, string _text)
        {
            Get<TextBox>(_edit, _box).Text = _text;
        }

        /// <summary>The employee and job title picked from their lists: the UNKNOWN rows a new database holds.</summary>
        static void Employee(DataRowView _row, StandardEditControl _edit)
        {
            _row["EmployeeID"] = 1;
            _row["JobTitleID"] = 1;
        }

        [Fact]
        public void AnIncidentWithAnInjuredEmployee()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            FormDataProvider injured = AddOnTab(form, "tabInjuredEmployees", "injuredEmployeesControl",
                (row, edit) => { Employee(row, edit); Type(edit, "textInjuryDescription", "SPRAINED ANKLE"); });
            Assert.Equal(1, injured.RowCount);
            Assert.Equal(data.PrimaryKey, (int)injured.CurrentRow["IncidentMasterID"]);
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            Assert.True(edit.SaveRecord());

            // Edited from the list: found, opened, changed and saved again.
            Search(form, "1");
            Call(Get<object>(form, "BrowseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_EditMenuItemClickEvent");
            data.CurrentRow["IncidentDescription"] = "SLIPPED ON ICE";
            Assert.True(edit.SaveRecord());
            Search(form, "1");
            Assert.Equal("SLIPPED ON ICE", data.CurrentRow["IncidentDescription"]);
            form.Close();
        }

        [Fact]
        public void AWitnessStatement()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            FormDataProvider witnesses = AddOnTab(form, "tabWitnessStatements", "witnessStatementControl",
                (row, edit) => { Employee(row, edit); Type(edit, "textStatement", "SAW HIM FALL"); });
            Assert.Equal("SAW HIM FALL", witnesses.CurrentRow["WitnessStatement"]);
            form.Close();
        }

        [Fact]
        public void AnInvestigationTeamMember()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            FormDataProvider team = AddOnTab(form, "tabInvestigationTeam", "investigationTeamControl",
                (row, edit) => { Employee(row, edit); Type(edit, "textStatement", "FLOOR WAS WET"); });
            Assert.Equal(1, team.RowCount);
            Assert.Equal(Get<FormDataProvider>(form, "FormData").PrimaryKey, (int)team.CurrentRow["IncidentMasterID"]);
            Assert.Equal(1, (int)team.CurrentRow["EmployeeID"]);
            Assert.Equal("FLOOR WAS WET", team.CurrentRow["InvestigatorStatement"]);
            form.Close();
        }

        [Fact]
        public void ARecommendation()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            FormDataProvider recommendations = AddOnTab(form, "tabRecommendations", "incidentRecommendationControl",
                (row, edit) => { Employee(row, edit); Type(edit, "textRecommendation", "MOP FLOORS DRY"); });
            Assert.Equal("MOP FLOORS DRY", recommendations.CurrentRow["IncidentRecommendation"]);
            form.Close();
        }

        [Fact]
        public void APicture()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "floor" + Guid.NewGuid().ToString("N") + ".bmp");
            new System.Drawing.Bitmap(4, 4).Save(file);
            // The pick button's dialog cannot run here: its text box gets the path the dialog gives.
            FormDataProvider data = AddOnTab(form, "tabPictures", "incidentPictureControl",
                (row, edit) => Type(edit, "textPictureFileName", file));
            Assert.Equal(1, data.RowCount);

            // Viewing the row shows the picture from the stored path.
            FormSubControl pictures = Get<FormSubControl>(Get<StandardEditControl>(form, "EditControl"), "incidentPictureControl");
            Call(Get<object>(pictures, "browseControl"), typeof(IntermediateBrowseControl), "browseContextMenu_ViewMenuItemClickEvent");
            Assert.NotNull(Get<PictureBox>(Get<StandardEditControl>(pictures, "editControl"), "pictureBox1").Image);
            form.Close();
            System.IO.File.Delete(file);
        }

        [Fact]
        public void APDF()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            FormDataProvider pdfs = AddOnTab(form, "tabPDF_Files", "incidentPDFControl",
                (row, edit) => { Get<ComboBox>(edit, "comboPDFType").SelectedIndex = 1; Type(edit, "textPDFFileName", "/tmp/note.pdf"); });
            Assert.Equal("PHYSICIAN STATEMENT", pdfs.CurrentRow["PDFType"]);
            Assert.Equal("/tmp/note.pdf", pdfs.CurrentRow["PDFFileName"]);
            form.Close();
        }

        [Fact]
        public void ClosingAnIncident()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            Assert.True(Get<StandardEditControl>(form, "EditControl").SaveRecord());
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            Assert.Equal(Constants.ControlModeEnum.NORMAL_STATUS, data.FormControlMode);

            // The list's close button asks these in CloseIncidentForm (shown here without ShowDialog)
            // and writes them into the incident as its handler does.
            CloseIncidentForm close = new CloseIncidentForm();
            close.Show();
            Get<TextBox>(close, "textCompletedBy").Text = "JANE ROE";
            Get<Button>(close, "buttonCloseIncident").PerformClick();
            Assert.Equal(DialogResult.OK, close.DialogResult);
            data.CurrentRow["IncidentStatus"] = "CLOSED";
            data.CurrentRow["CompletedDate"] = close.CompleteDate;
            data.CurrentRow["CompletedBy"] = close.CompletedBy;
            data.CurrentRow["CompletedByTitle"] = close.CompletedByTitle;
            data.CurrentRow["CompletedByPhone"] = close.CompletedByPhone;
            data.UpdateTable();

            Search(form, "1");
            Assert.Equal(1, data.RowCount);
            Assert.Equal("CLOSED", data.CurrentRow["IncidentStatus"]);
            Assert.Equal("JANE ROE", data.CurrentRow["CompletedBy"]);
            Assert.Equal(DateTime.Today, ((DateTime)data.CurrentRow["CompletedDate"]).Date);
            Assert.Equal(Constants.ControlModeEnum.CLOSED_RECORD, data.FormControlMode);
            form.Close();
        }

        [Fact]
        public void TheSevenReportsGetTheIncidentsRows()
        {
            ConnectionObject connection = standIn.NewDatabase();
            IncidentMasterForm form = OpenWithIncident(connection);
            AddOnTab(form, "tabInjuredEmployees", "injuredEmployeesControl", Employee);
            AddOnTab(form, "tabWitnessStatements", "witnessStatementControl", Employee);
            AddOnTab(form, "tabInvestigationTeam", "investigationTeamControl", Employee);
            AddOnTab(form, "tabRecommendations", "incidentRecommendationControl", Employee);
            AddOnTab(form, "tabPictures", "incidentPictureControl", (row, edit) => Type(edit, "textPictureFileName", "/tmp/a.jpg"));
            AddOnTab(form, "tabPDF_Files", "incidentPDFControl", (row, edit) => Type(edit, "textPDFFileName", "/tmp/a.pdf"));
            Assert.True(Get<StandardEditControl>(form, "EditControl").SaveRecord());
            form.Close();

            // As PririRixMdiForm.CreateNewReportForm creates them, then the Preview button.
            ReportForm[] reports = { new IncidentMasterRpt(), new InjuredEmployeeRpt(), new InvestigationTeamRpt(),
                new WitnessStatementRpt(), new IncidentRecommendationRpt(), new IncidentPDFRpt(), new IncidentPictureRpt() };
            Constants.FormNumbers[] numbers = { Constants.FormNumbers.IncidentMasterListReport, Constants.FormNumbers.InjuredEmployeeList,
                Constants.FormNumbers.InvestigationTeamList, Constants.FormNumbers.WitnessStatementList,
                Constants.FormNumbers.IncidentRecommendationList, Constants.FormNumbers.IncidentPDFList, Constants.FormNumbers.IncidentPictureList };
            for (int i = 0; i < reports.Length; i++)
            {
                reports[i].InitializeForm(numbers[i], connection);
                reports[i].Show();
                Get<ToolStripButton>(reports[i], "toolStripPreviewButton").PerformClick();
                BaseReportClass report = Get<BaseReportClass>(reports[i], "ReportClass");
                DataTable rows = Get<ReportDataProvider>(report, "rptDataProvider").SqlDataTable;
                Assert.True(1 == rows.Rows.Count, reports[i].Text);
                reports[i].Close();
            }
        }

        [Fact]
        public void TypingALocationCodeCopiesTheLocationIntoTheIncident()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            data.CurrentRow["LocationID"] = 0;
            ListBoxStandard location = Get<ListBoxStandard>(edit, "listLocationCode");
            location.Focus();
            typeof(ListBoxStandard).GetMethod("ProcessKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(location, new object[] { 'U' });
            Assert.Equal("UNKNOWN", Get<TextBox>(edit, "textLocationContact").Text);
            Assert.True(edit.SaveRecord());
            Assert.Equal(1, (int)data.CurrentRow["LocationID"]);
            Assert.Equal("UNKNOWN", data.CurrentRow["LocationCode"]);
            Assert.Equal("UNKNOWN", data.CurrentRow["LocationContact"]);
            form.Close();
        }

        [Fact]
        public void ALocationPickedWithTheBrowseButtonIsKeptWhenATabSwitchSaves()
        {
            IncidentMasterForm form = OpenWithIncident(standIn.NewDatabase());
            StandardEditControl edit = Get<StandardEditControl>(form, "EditControl");
            FormDataProvider data = Get<FormDataProvider>(form, "FormData");
            data.CurrentRow["LocationID"] = 0;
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
            form.Close();
        }
    }
}
