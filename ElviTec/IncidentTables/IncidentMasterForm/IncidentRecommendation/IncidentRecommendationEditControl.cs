/*
 * Edit control for one recommendation record of an incident. The base class raises the events
 * wired in the constructor. The bind handler creates the employee lookup and binds every input to
 * a column of FormData.DataRowBind. Choosing an employee copies that employee's name, job title,
 * email and phones into the form. Before a save, the handler writes the parent incident key and
 * the job title code into the current row. The code-changed handler relies on the bind handler
 * having run first, because the lookup object is created there.
 */
using ElviTec.Core.DataProvider;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.MasterTables;
using ElviTec.Core.Standard.EditControl;
using System;
using System.Windows.Forms;

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentRecommendation
{
    public partial class IncidentRecommendationEditControl : StandardEditControl
    {
        /// <summary>
        /// Stays null until the bind event fires, so employee lookups cannot run before binding.
        /// </summary>
        private EmployeeTableCommands employeeTableCommands;

        public IncidentRecommendationEditControl()
        {
            InitializeComponent();

            BindControlsEvent += IncidentRecommendationEditControl_BindControlsEvent;
            BeforeSaveRecordEvent += IncidentRecommendationEditControl_BeforeSaveRecordEvent;
            EditControlDisplayedEvent += IncidentRecommendationEditControl_EditControlDisplayedEvent;
            InitializeControls += IncidentRecommendationEditControl_InitializeControls;
            Resize += IncidentRecommendationEditControl_Resize;
            listEmployeeCode.SelectedCodeChanged += listEmployeeCode_SelectedCodeChanged;
            checkCompleted.CheckedChanged += checkCompleted_CheckedChanged;
        }

        private void checkCompleted_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled follows EnableControls, set in the displayed handler, so when editing is
            // off, a Completed value loaded from the bound row does not change the completed date.
            if (checkCompleted.Enabled)
            {
                if (checkCompleted.Checked)
                {
                    // Checking the box stamps the current time; unchecking it leaves the stored
                    // completed date unchanged.
                    dateCompletedDate.DateValue = DateTime.Now;
                }
            }
        }

        private void listEmployeeCode_SelectedCodeChanged(object sender, EventArgs e)
        {
            if (listEmployeeCode.Enabled)
            {
                // Loads the selected employee's row into the command object, whose properties the
                // following lines read. Any name, email or phone typed by hand is overwritten.
                employeeTableCommands.GetEmployeeTable(listEmployeeCode.PrimaryKey);

                textFirstName.Text = employeeTableCommands.FirstName;
                textLastName.Text = employeeTableCommands.LastName;
                // Job title is set by key; the list's text that results is what the before-save
                // handler stores as JobTitleCode.
                listJobTitle.PrimaryKey = employeeTableCommands.JobTitleID;
                textEmail.Text = employeeTableCommands.Email;
                phoneWork.Text = employeeTableCommands.WorkPhone;
                phoneCell.Text = employeeTableCommands.CellPhone;
            }
        }

        private void IncidentRecommendationEditControl_BeforeSaveRecordEvent(object sender, EventArgs e)
        {
            // JobTitleCode has no binding, so both parent key and code are written directly into
            // the row here; Convert.ToInt32 turns a null foreign key into 0.
            FormData.CurrentRow["IncidentMasterID"] = Convert.ToInt32(FormData.ForeignKey);
            FormData.CurrentRow["JobTitleCode"] = listJobTitle.Text;
        }

        private void IncidentRecommendationEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            employeeTableCommands = new EmployeeTableCommands
            {
                PririRixConnection = FormData.PririRixConnection
            };

            listEmployeeCode.InitializeControl(FormData.PririRixConnection, FormNumbers.EMPLOYEE_TABLE);
            listJobTitle.InitializeControl(FormData.PririRixConnection, FormNumbers.JOB_TITLE);

            // OnValidation pushes a control's value into the row only when the control validates,
            // not on every change.
            dateRecommendationDate.DataBindings.Add("DateValue", FormData.DataRowBind, "RecommendationDateTime", true, DataSourceUpdateMode.OnValidation);
            checkCompleted.DataBindings.Add("Checked", FormData.DataRowBind, "Completed", true, DataSourceUpdateMode.OnValidation);
            dateCompletedDate.DataBindings.Add("DateValue", FormData.DataRowBind, "CompletedDateTime", true, DataSourceUpdateMode.OnValidation);
            listEmployeeCode.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "EmployeeID", true, DataSourceUpdateMode.OnValidation);
            textFirstName.DataBindings.Add("Text", FormData.DataRowBind, "FirstName", true, DataSourceUpdateMode.OnValidation);
            textLastName.DataBindings.Add("Text", FormData.DataRowBind, "LastName", true, DataSourceUpdateMode.OnValidation);
            listJobTitle.DataBindings.Add("PrimaryKey", FormData.DataRowBind, "JobTitleID", true, DataSourceUpdateMode.OnValidation);
            textEmail.DataBindings.Add("Text", FormData.DataRowBind, "Email", true, DataSourceUpdateMode.OnValidation);
            phoneWork.DataBindings.Add("Text", FormData.DataRowBind, "WorkPhone", true, DataSourceUpdateMode.OnValidation);
            phoneCell.DataBindings.Add("Text", FormData.DataRowBind, "CellPhone", true, DataSourceUpdateMode.OnValidation);
            textRecommendation.DataBindings.Add("Text", FormData.DataRowBind, "IncidentRecommendation", true, DataSourceUpdateMode.OnValidation);
        }

        private void IncidentRecommendationEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            // One flag drives every input, so a new input must be added here to follow read-only
            // mode.
            bool isEnable = EnableControls;

            dateRecommendationDate.Enabled = isEnable;
            checkCompleted.Enabled = isEnable;
            dateCompletedDate.Enabled = isEnable;
            listEmployeeCode.Enabled = isEnable;
            textFirstName.Enabled = isEnable;
            textLastName.Enabled = isEnable;
            listJobTitle.Enabled = isEnable;
            textEmail.Enabled = isEnable;
            phoneWork.Enabled = isEnable;
            phoneCell.Enabled = isEnable;
            textRecommendation.Enabled = isEnable;
        }

        private void IncidentRecommendationEditControl_InitializeControls(object sender, EventArgs e)
        {
            labelRecommendationDate.Text = FormLabels.RecommendationDateTime;
            labelCompleted.Text = FormLabels.Completed;
            labelCompletedDate.Text = FormLabels.CompletedDateTime;
            labelEmployeeCode.Text = FormLabels.EmployeeCode;
            labelResponsiblePerson.Text = FormLabels.ResponsiblePerson;
            labelJobTitle.Text = FormLabels.JobTitle;
            labelEmail.Text = FormLabels.Email;
            labelWorkPhone.Text = FormLabels.WorkPhone;
            labelCellPhone.Text = FormLabels.CellPhone;
            labelRecommendation.Text = FormLabels.Recommendation;

            // These limits replace the designer's value of 30 once InitializeControls fires, for
            // example allowing 40 characters of email.
            textFirstName.MaxLength = 15;
            textLastName.MaxLength = 20;
            textEmail.MaxLength = 40;
            textRecommendation.MaxLength = 999999;
            textRecommendation.ScrollBars = ScrollBars.Vertical;
        }

        private void IncidentRecommendationEditControl_Resize(object sender, EventArgs e)
        {

            // The recommendation box grows with the control: at the designer size of 1192 by 502
            // it becomes 972 by 157.
            textRecommendation.Width = Width - 220;
            textRecommendation.Height = Height - 345;
        }
    }
}
#pragma warning restore 1591
