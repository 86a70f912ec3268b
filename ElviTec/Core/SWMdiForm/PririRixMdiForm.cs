/*
 * Hosts every table and report form in one MDI window and enables its menus according to the
 * user's group permissions. Assigning PririRixConnection runs SetMenuItems, which sets the menu
 * and toolbar captions and attaches their Click handlers. The Load handler then restores the saved
 * window geometry and builds the title. For a GroupID above zero it also creates permissionClass
 * and calls SetMenuSecurity to enable or disable items area by area. Each click goes through
 * LoadForm or LoadReportForm, which bring an open child with the same FormNumber forward or build
 * a new one in CreateNewForm or CreateNewReportForm. Closing saves the geometry and deletes this
 * workstation's count entry.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ElviTec.Core.HelpSystem;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.SQLCommands.UtilityCommands;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.SWMdiForm.Properties;
using ElviTec.InspectionModule.ActiveInspectionForm;
using ElviTec.InspectionModule.InspectionScheduleForm;
using ElviTec.InspectionModule.PostedInspectionForm;
using ElviTec.InspectionReports.ActiveInspectionReport;
using ElviTec.InspectionReports.IncspectionScheduleReport;
using ElviTec.InspectionReports.PostedInspectionReport;
using ElviTec.IncidentReports.IncidentMasterReport;
using ElviTec.IncidentReports.IncidentPDFReport;
using ElviTec.IncidentReports.IncidentPictureReport;
using ElviTec.IncidentReports.IncidentRecommendationReport;
using ElviTec.IncidentReports.InjuredEmployeeReport;
using ElviTec.IncidentReports.InvestigationTeamReport;
using ElviTec.IncidentReports.WitnessStatementReport;
using ElviTec.IncidentTables.IncidentMasterForm;
using ElviTec.MasterReports.BasicReport;
using ElviTec.MasterReports.ClassReport;
using ElviTec.MasterReports.EmployeeMasterReports;
using ElviTec.MasterReports.IllnessTypeReport;
using ElviTec.MasterReports.InjuryClassReport;
using ElviTec.MasterReports.InsuranceCompanyReport;
using ElviTec.MasterReports.LocationReport;
using ElviTec.MasterTables.BasicForm;
using ElviTec.MasterTables.ClassForm;
using ElviTec.MasterTables.EmployeeMasterForm;
using ElviTec.MasterTables.IllnessTypeForm;
using ElviTec.MasterTables.InjuryClassForm;
using ElviTec.MasterTables.InsuranceCompanyForm;
using ElviTec.MasterTables.LocationForm;
using ElviTec.TrainingForm.TrainingHistoryForm;
using ElviTec.TrainingForm.TrainingScheduleForm;
using ElviTec.TrainingReports.TrainingHistoryReport;
using ElviTec.TrainingReports.TrainingScheduleReport;
using ElviTec.Utilities;
using ElviTec.Utilities.Reminders;
using ElviTec.Utilities.SecurityForms.GroupCodeForm;
using ElviTec.Utilities.SecurityForms.SecurityUserForm;
using ElviTec.Utilities.SystemControlTable;

#endregion

namespace ElviTec.Core.SWMdiForm
{
    /// <summary>
    ///     The Main container to the rest of the project
    ///     Requires a ConnectionObject so that all data processing and
    ///     communication to the database can be handled by the other forms
    ///     and/or class files.
    /// </summary>
    public class PririRixMdiForm : Form
    {
        /// <summary>
        /// Stays null unless the Load handler sees a GroupID greater than zero; the Security_
        /// methods and the read-only check in CreateNewForm read it, so both only work after that
        /// point.
        /// </summary>
        private PermissionCommands permissionClass;

        /// <summary>
        /// Each area is set on its own, and each Security_ method catches its own errors, so a
        /// failure in one area leaves the remaining areas to be processed.
        /// </summary>
        private void SetMenuSecurity()
        {
            // The calls touch separate sets of controls, so their order does not change the final
            // Enabled states; only the timing of any error dialog depends on it.
            Security_SetIncidentTables();
            Security_SetIncidentReports();

            Security_SetInspectionTables();
            Security_SetInspectionReports();

            Security_SetTrainingTables();
            Security_SetTrainingReports();

            // Unlike the other areas, the master and utilities methods pass their section as
            // literal text instead of a PermissionCategoryConstants value.
            Security_SetMasterTables();
            Security_SetMasterReports();

            Security_SetUtilitiesTables();
        }


        #region Set Menu Items

        /// <summary>
        /// Walks every key of the incident tables dictionary, asks permissionClass whether that
        /// form is allowed, and copies the answer to the matching toolbar button and menu item.
        /// </summary>
        private void Security_SetIncidentTables()
        {
            bool _Flag;
            string _FormName;

            try
            {
                // If the dictionary is empty the loop never runs, so every control keeps the
                // Enabled state it already had, which after start-up is the designer default of
                // true.
                _Flag = false;
                _FormName = "";
                // The keys, the form names and the section all come from the incident tables set.
                foreach (int index in permissionClass.IncidentTableDictionary.Keys)
                {
                    // TryGetValue always overwrites _FormName, so it carries no value from the
                    // previous key.
                    permissionClass.IncidentTableDictionary.TryGetValue(index, out _FormName);
                    // This answer is the only input to Enabled. An exception here leaves the loop
                    // at once, so keys after the failing one keep their old state and the catch
                    // below reports the error.
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        PermissionCategoryConstants.incidentTables);

                    // Keys with no case here are evaluated but change no control.
                    switch (index)
                    {
                        case (int)FormNumbers.IncidentMasterForm:
                            // The toolbar button and the menu item take the same flag, so both
                            // entry points to the incident form are switched together.
                            buttonIncidentMasterForm.Enabled = _Flag;
                            incidentFormMenu.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                // The error form is shown modally, so the remaining Security_ calls in
                // SetMenuSecurity wait until the user closes it.
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetIncidentTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Report items have no toolbar buttons, so each case sets a single menu item, and each of
        /// these items opens its report through LoadReportForm.
        /// </summary>
        private void Security_SetIncidentReports()
        {
            bool _Flag;
            string _FormName;

            // Setting these two before the try makes no difference here, because both are
            // overwritten for every key before they are read.
            _Flag = false;
            _FormName = "";
            try
            {
                // The report keys are resolved against their own dictionary and section.
                foreach (int index in permissionClass.IncidentTableReportDictionary.Keys)
                {
                    permissionClass.IncidentTableReportDictionary.TryGetValue(index, out _FormName);
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        PermissionCategoryConstants.incidentReports);

                    switch (index)
                    {
                        // These report numbers are the same ones the Click handlers pass to
                        // LoadReportForm, so the key that disables an item is the number that item
                        // would open.
                        case (int)FormNumbers.IncidentMasterListReport:
                            incidentMasterListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.InjuredEmployeeList:
                            injuredEmployeeListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.InvestigationTeamList:
                            investigationTeamListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.WitnessStatementList:
                            witnessStatementListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.IncidentRecommendationList:
                            incidentRecommendationListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.IncidentPDFList:
                            incidentPDFListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.IncidentPictureList:
                            incidentPictureListMenuItem.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetIncidentTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Schedule and active inspection each have a toolbar button and a menu item, while posted
        /// inspection has only a menu item, so its case sets one control.
        /// </summary>
        private void Security_SetInspectionTables()
        {
            bool _Flag;
            string _FormName;

            try
            {
                _Flag = false;
                _FormName = "";
                foreach (int index in permissionClass.InspectionTableDictionary.Keys)
                {
                    permissionClass.InspectionTableDictionary.TryGetValue(index, out _FormName);
                    // Each area passes its own section value together with the key and the name
                    // looked up from that area's dictionary.
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        PermissionCategoryConstants.inspectionTables);

                    switch (index)
                    {
                        case (int)FormNumbers.InspectionScheduleForm:
                            // buttonInspectionScheduleForm runs the same Click handler as
                            // inspectionScheduleMenuItem, so enabling them together keeps the two
                            // routes consistent.
                            buttonInspectionScheduleForm.Enabled = _Flag;
                            inspectionScheduleMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.ActiveInspectionTableForm:
                            // The active inspection button also shares its menu item's handler, so
                            // it is switched with the same flag.
                            buttonActiveInspectionForm.Enabled = _Flag;
                            activeInspectionMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.PostedInspectionForm:
                            postedInspectionMenuItem.Enabled = _Flag;
                            break;
                        // This form number is read but enables nothing.
                        case (int)FormNumbers.InspectionHistoryForm:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetInspectionTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the three inspection report menu items from the inspection report dictionary; like
        /// the other report areas it touches no toolbar button.
        /// </summary>
        private void Security_SetInspectionReports()
        {
            bool _Flag;
            string _FormName;

            try
            {
                _Flag = false;
                _FormName = "";
                foreach (int index in permissionClass.InspectionTableReportDictionary.Keys)
                {
                    permissionClass.InspectionTableReportDictionary.TryGetValue(index, out _FormName);
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        PermissionCategoryConstants.inspectionReports);

                    switch (index)
                    {
                        case (int)FormNumbers.InspectionScheduleListReport:
                            inspectionScheduleListMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.ActiveInspectionListReport:
                            activeInspectionListMenuItem.Enabled = _Flag;

                            break;
                        case (int)FormNumbers.PostedInspectionListReport:
                            postedInspectionListMenuItem.Enabled = _Flag;

                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetInspectionTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Training schedule is the only training form with a toolbar button; the history form can
        /// be reached only from its menu item.
        /// </summary>
        private void Security_SetTrainingTables()
        {
            bool _Flag;
            string _FormName;

            try
            {
                _Flag = false;
                _FormName = "";
                foreach (int index in permissionClass.TrainingTableDictionary.Keys)
                {
                    permissionClass.TrainingTableDictionary.TryGetValue(index, out _FormName);
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        PermissionCategoryConstants.trainingTables);

                    switch (index)
                    {
                        case (int)FormNumbers.TrainingScheduleForm:
                            buttonTrainingScheduleForm.Enabled = _Flag;
                            trainingScheduleFormMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.TrainingHistoryForm:
                            trainingHistoryFormMenuItem.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetIncidentTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Keys and names both come from TraininTableReportDictionary, and the two training report
        /// items are the only ones set here.
        /// </summary>
        private void Security_SetTrainingReports()
        {
            bool _Flag;
            string _FormName;

            try
            {
                _Flag = false;
                _FormName = "";
                foreach (int index in permissionClass.TraininTableReportDictionary.Keys)
                {
                    permissionClass.TraininTableReportDictionary.TryGetValue(index, out _FormName);
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        PermissionCategoryConstants.trainingReports);

                    switch (index)
                    {
                        case (int)FormNumbers.TrainingScheduleListReport:
                            trainingScheduleReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.TrainingHistoryListReport:
                            trainingHistoryReportMenuItem.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetIncidentTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the eight master table menu items, none of which has a toolbar button. The
        /// department and job code numbers have no case of their own in CreateNewForm, so the items
        /// enabled here open its default BasicForm.
        /// </summary>
        private void Security_SetMasterTables()
        {
            bool _Flag;
            string _FormName;

            try
            {
                _Flag = false;
                _FormName = "";
                // Here the key, the name lookup and the section all refer to the master tables
                // set.
                foreach (int index in permissionClass.MasterTableDictionary.Keys)
                {
                    permissionClass.MasterTableDictionary.TryGetValue(index, out _FormName);
                    // CreateNewForm passes the same literal for master table forms when it asks
                    // for read-only rights, so this check and that one name the same section.
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        "10 - MASTER TABLES");

                    switch (index)
                    {
                        // The training class code table is grouped with the master tables, so its
                        // permission is read from this area and not from the training area.
                        case (int)FormNumbers.TrainingClassCodeForm:
                            TrainingClassCodeTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.DepartmentCodeForm:
                            departmentCodeTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.IllnessTypeForm:
                            illnessTypeCodeTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.InjuryClassForm:
                            InjuryClassCodeTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.JobCodeForm:
                            jobCodeTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.EmployeeMasterForm:
                            employeeMasterTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.LocationCodeForm:
                            locationCodeTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.InsuranceCompanyForm:
                            insuranceCompanyTableMenuItem.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("515", "Security_SetMasterTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the eight master report menu items from the master reports dictionary.
        /// </summary>
        private void Security_SetMasterReports()
        {
            bool _Flag;
            string _FormName;

            try
            {
                _Flag = false;
                _FormName = "";
                foreach (int index in permissionClass.MasterTableReportsDictionary.Keys)
                {
                    // The name comes from the reports dictionary itself, and the section string is
                    // "11 - MASTER REPORTS".
                    permissionClass.MasterTableReportsDictionary.TryGetValue(index, out _FormName);
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        "11 - MASTER REPORTS");

                    switch (index)
                    {
                        // ClassCodeListReport is the number TrainingClassCodeReportMenuItem_Click
                        // passes to LoadReportForm, so this key governs that item.
                        case (int)FormNumbers.ClassCodeListReport:
                            TrainingClassCodeReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.DepartmentCodeListReport:
                            departmentCodeReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.IllnessTypeListReport:
                            illnessTypeCodeReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.InjuryClassListReport:
                            InjuryClassCodeReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.InsuranceCompanyListReport:
                            insuranceCompanyReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.JobCodeListReport:
                            jobCodeReportMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.EmployeeMasterListReport:
                            employeeMasterReportsMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.LocationCodeListReport:
                            locationCodeReportMenuItem.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("653", "Security_SetMasterReports", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the five utilities menu items, including the security group and user forms; when
        /// GetAllowed returns false for them, the items that open those forms are disabled.
        /// </summary>
        private void Security_SetUtilitiesTables()
        {
            bool _Flag;
            string _FormName;

            try
            {
                // set button and menus
                _Flag = false;
                _FormName = "";
                foreach (int index in permissionClass.UtilitiesDictionary.Keys)
                {
                    // The name comes from the utilities dictionary, and the section string is "20
                    // - UTILITIES".
                    permissionClass.UtilitiesDictionary.TryGetValue(index, out _FormName);
                    // CreateNewForm uses this same literal for the utility forms' read-only check.
                    _Flag = permissionClass.PermissionsCommand_GetAllowed(index, _FormName,
                        "20 - UTILITIES");

                    switch (index)
                    {
                        case (int)FormNumbers.DatabaseMaintenanceForm:
                            databaseMaintenanceFormMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.GroupForm:
                            securityGroupTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.UserForm:
                            securityUserTableMenuItem.Enabled = _Flag;
                            break;
                        case (int)FormNumbers.SystemControlForm:
                            systemControlTableMenuItem.Enabled = _Flag;
                            break;
                        // The software key item does not go through LoadForm; its handler opens a
                        // modal dialog, so disabling the item here is the only permission gate
                        // this window applies to that dialog.
                        case (int)FormNumbers.SoftwareKeyEntryForm:
                            softwareKeyFormMenuItem.Enabled = _Flag;
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("1513", "Security_SetUtilitiesTables", exc);
                _ErrorForm.ShowDialog();
            }
        }

        #endregion //Set Menu Items

        #region Form Methods

        /// <summary>
        ///     Create New Form Basic Call
        /// </summary>
        /// <param name="_FormNumber">Form Number for the Form</param>
        public void CreateNewForm(FormNumbers _FormNumber)
        {
            //Set the MouseCursor to WaitCursor
            Cursor = Cursors.WaitCursor;
            // The cursor is reset in finally, so it returns to the default even when creating the
            // form throws.
            try
            {
                // _FormToLoad is typed as StandardForm, so every form created in the switch has to
                // derive from it for the assignments to compile.
                string _FormName;
                StandardForm _FormToLoad;

                // _FormName is the permission section passed to the read-only check. Any number
                // without a case here opens a BasicForm under "10 - MASTER TABLES".
                switch (_FormNumber)
                {
                    // The incident master form is the only one filed under the incident tables
                    // section.
                    case FormNumbers.IncidentMasterForm:
                        _FormToLoad = new IncidentMasterForm();
                        _FormName = "00 - INCIDENT TABLES";
                        break;

                    // TrainingClassCodeForm is checked under master tables, the same area
                    // Security_SetMasterTables reads for its menu item.
                    case FormNumbers.TrainingClassCodeForm:
                        _FormToLoad = new ClassForm();
                        _FormName = "10 - MASTER TABLES";
                        break;

                    case FormNumbers.EmployeeMasterForm:
                        _FormToLoad = new EmployeeForm();
                        _FormName = "10 - MASTER TABLES";
                        break;

                    case FormNumbers.IllnessTypeForm:
                        _FormToLoad = new IllnessTypeForm();
                        _FormName = "10 - MASTER TABLES";
                        break;

                    case FormNumbers.InjuryClassForm:
                        _FormToLoad = new InjuryClassForm();
                        _FormName = "10 - MASTER TABLES";
                        break;

                    case FormNumbers.LocationCodeForm:
                        _FormToLoad = new LocationForm();
                        _FormName = "10 - MASTER TABLES";
                        break;

                    case FormNumbers.InsuranceCompanyForm:
                        _FormToLoad = new InsuranceCompanyForm();
                        _FormName = "10 - MASTER TABLES";
                        break;

                    // Both training forms share one section text, as the inspection and utility
                    // forms do below.
                    case FormNumbers.TrainingScheduleForm:
                        _FormToLoad = new TrainingScheduleForm();
                        _FormName = "05 - TRAINING TABLES";
                        break;

                    case FormNumbers.TrainingHistoryForm:
                        _FormToLoad = new TrainingHistoryForm();
                        _FormName = "05 - TRAINING TABLES";
                        break;

                    case FormNumbers.InspectionScheduleForm:
                        _FormToLoad = new InspectionScheduleForm();
                        _FormName = "02 - INSPECTION TABLES";
                        break;

                    case FormNumbers.ActiveInspectionTableForm:
                        _FormToLoad = new ActiveInspectionForm();
                        _FormName = "02 - INSPECTION TABLES";
                        break;

                    case FormNumbers.PostedInspectionForm:
                        _FormToLoad = new PostedInspectionForm();
                        _FormName = "02 - INSPECTION TABLES";
                        break;

                    // Group and user maintenance forms open like any other MDI child and get the
                    // same read-only check under the utilities section.
                    case FormNumbers.GroupForm:
                        _FormToLoad = new GroupForm();
                        _FormName = "20 - UTILITIES";
                        break;

                    case FormNumbers.UserForm:
                        _FormToLoad = new UserForm();
                        _FormName = "20 - UTILITIES";
                        break;

                    case FormNumbers.SystemControlForm:
                        _FormToLoad = new SystemControlForm();
                        _FormName = "20 - UTILITIES";
                        break;

                    case FormNumbers.DatabaseMaintenanceForm:
                        _FormToLoad = new DatabaseMaintenanceForm();
                        _FormName = "20 - UTILITIES";
                        break;

                    // The about form also goes through this path, so it becomes an MDI child, is
                    // reused by LoadForm and receives a read-only flag like the data forms.
                    case FormNumbers.AboutPririRixForm:
                        _FormToLoad = new AboutPririRixForm();
                        _FormName = "20 - UTILITIES";
                        break;

                    // The department and job code menu items reach this branch, because their
                    // numbers have no case above.
                    default:
                        _FormToLoad = new BasicForm();
                        _FormName = "10 - MASTER TABLES";
                        break;
                }

                // MdiParent must be set before Show, so the form opens inside this window.
                _FormToLoad.MdiParent = this;
                // The caption is captured before InitializeForm, so the permission lookup uses the
                // form's initial Text.
                string _CheckFormName = _FormToLoad.Text;
                // Every child gets the same connection object that this window holds and later
                // disposes.
                _FormToLoad.InitializeForm(_FormNumber, PririRixConnection);
                // Group 0 always gets full edit rights. Any other group, including a negative one,
                // is checked, and that check needs permissionClass, which Load creates only for
                // GroupID greater than zero.
                if (PririRixConnection.GroupID != 0)
                {
                    // Worked case: a user in group 3 opening the location form passes the
                    // LocationCodeForm number as an int, the caption captured above and "10 -
                    // MASTER TABLES".
                    _FormToLoad.IsReadOnly =
                        permissionClass.PermissionCommands_GetReadOnly((int) _FormNumber, _CheckFormName, _FormName);
                }
                else
                {
                    _FormToLoad.IsReadOnly = false;
                }
                // IsReadOnly is assigned before Show, so the form is already restricted when it
                // first appears.
                _FormToLoad.Show();
            }
            catch (Exception exc)
            {
                // Because finally runs after this catch, the wait cursor stays until the user
                // dismisses the error dialog.
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  108",
                    "ElviTec.Core.SWMdiForm.PririRixMdiForm - CreateNewForm", exc);
                _ErrorForm.ShowDialog();
            }
            finally
            {
                //Set the mouse cursor back to default to let user know the
                //process has finished.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        ///     Create New Form Report Basic Call
        /// </summary>
        /// <param name="_FormNumber">Form Number for the Form</param>
        public void CreateNewReportForm(FormNumbers _FormNumber)
        {
            // Unlike CreateNewForm, this path sets no wait cursor and applies no read-only check;
            // report access depends only on the Enabled states SetMenuSecurity gives the menu
            // items.
            ReportForm _FormToLoad;

            try
            {
                // Numbers without a case fall back to BasicReportForm. Because of that, the
                // department and job code report numbers open the generic report.
                switch (_FormNumber)
                {
                    // Each incident report number has its own report class here.
                    case FormNumbers.IncidentMasterListReport:
                        _FormToLoad = new IncidentMasterRpt();
                        break;

                    case FormNumbers.InjuredEmployeeList:
                        _FormToLoad = new InjuredEmployeeRpt();
                        break;

                    case FormNumbers.InvestigationTeamList:
                        _FormToLoad = new InvestigationTeamRpt();
                        break;

                    case FormNumbers.WitnessStatementList:
                        _FormToLoad = new WitnessStatementRpt();
                        break;

                    case FormNumbers.IncidentRecommendationList:
                        _FormToLoad = new IncidentRecommendationRpt();
                        break;

                    case FormNumbers.IncidentPDFList:
                        _FormToLoad = new IncidentPDFRpt();
                        break;

                    case FormNumbers.IncidentPictureList:
                        _FormToLoad = new IncidentPictureRpt();
                        break;

                    // ClassCodeListReport opens the training class code report, the one
                    // TrainingClassCodeReportMenuItem_Click asks for.
                    case FormNumbers.ClassCodeListReport:
                        _FormToLoad = new TrainingClassCodeReportForm();
                        break;

                    case FormNumbers.EmployeeMasterListReport:
                        _FormToLoad = new EmployeeMasterReportForm();
                        break;

                    case FormNumbers.IllnessTypeListReport:
                        _FormToLoad = new IllnessTypeCodeReportForm();
                        break;

                    case FormNumbers.InjuryClassListReport:
                        _FormToLoad = new InjuryClassCodeReportForm();
                        break;

                    case FormNumbers.InsuranceCompanyListReport:
                        _FormToLoad = new InsuranceCompanyReportForm();
                        break;

                    case FormNumbers.LocationCodeListReport:
                        _FormToLoad = new LocationCodeReportForm();
                        break;

                    // The three inspection list reports map one to one onto their report classes.
                    case FormNumbers.InspectionScheduleListReport:
                        _FormToLoad = new InspectionScheduleRpt();
                        break;

                    case FormNumbers.ActiveInspectionListReport:
                        _FormToLoad = new ActiveInspectionRpt();
                        break;

                    case FormNumbers.PostedInspectionListReport:
                        _FormToLoad = new PostedInspectionRpt();
                        break;

                    case FormNumbers.TrainingScheduleListReport:
                        _FormToLoad = new TrainingScheduleRpt();
                        break;

                    case FormNumbers.TrainingHistoryListReport:
                        _FormToLoad = new TrainingHistoryRpt();
                        break;

                    default:
                        _FormToLoad = new BasicReportForm();
                        break;
                }

                // The report is initialised before MdiParent is set, which is the reverse of the
                // order used in CreateNewForm.
                _FormToLoad.InitializeForm(_FormNumber, PririRixConnection);
                // Show still comes after MdiParent is set, so the report opens inside this window.
                _FormToLoad.MdiParent = this;
                _FormToLoad.Show();
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  144",
                    "ElviTec.Core.SWMdiForm.PririRixMdiForm - CreateNewReportForm", exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        ///     Load Form Basic Call
        /// </summary>
        /// <param name="_FormNumber"></param>
        public void LoadForm(FormNumbers _FormNumber)
        {
            // _DoWeNeedToLoad starts true and is cleared by the first child whose FormNumber
            // matches, which also ends the search.
            bool _DoWeNeedToLoad;
            StandardForm _CheckForm;


            try
            {
                _DoWeNeedToLoad = true;
                // At most one child per form number is kept: an open match is brought to the front
                // instead of opening another. Every MDI child is cast to StandardForm, so a child
                // of any other type throws inside the try block.
                foreach (StandardForm _Form in MdiChildren
                    )													   // 'Search existing MDI child forms to see if this form has been opened previously
                {
                    _CheckForm = _Form;										 // 'If match is found, then don't open a new form
                    // Only the form number is compared, so any child with an equal number counts
                    // as the match, whatever its caption or state.
                    if (_CheckForm.FormNumber != _FormNumber) continue;
                    // The existing child is only brought forward. InitializeForm is not called
                    // again, so it keeps its data and its read-only state.
                    _Form.BringToFront();
                    _DoWeNeedToLoad = false;
                    break;
                }

                if (_DoWeNeedToLoad)
                {
                    // CreateNewForm catches its own exceptions, so failures while building the
                    // form are reported there and not by the catch below.
                    CreateNewForm(_FormNumber);
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  177", "ElviTec.Core.SWMdiForm.PririRixMdiForm - LoadForm",
                    exc);
                _ErrorForm.ShowDialog();
            }
        }

        /// <summary>
        ///     Load Form Report Basic Call
        /// </summary>
        /// <param name="_FormNumber"></param>
        public void LoadReportForm(FormNumbers _FormNumber)
        {
            // Mirrors LoadForm but hands a miss to CreateNewReportForm, so reports are also
            // limited to one open child per number.
            bool _DoWeNeedToLoad;
            StandardForm _CheckForm;

            try
            {
                _DoWeNeedToLoad = true;
                // Report forms are found by casting to StandardForm as well, so a ReportForm that
                // is not a StandardForm would throw here and never be reused.
                foreach (StandardForm _Form in MdiChildren)									// 'Search existing MDI child forms to see if this form has been opened previously
                {
                    _CheckForm = _Form;										 // 'If match is found, then don't open a new form
                    // Table forms and report forms share one child list, so a report request is
                    // checked against table forms too, and only an equal FormNumber counts.
                    if (_CheckForm.FormNumber != _FormNumber) continue;
                    _Form.BringToFront();
                    _DoWeNeedToLoad = false;
                    break;
                }
                if (_DoWeNeedToLoad)
                {
                    // CreateNewReportForm has its own catch, so its failures are reported under
                    // its own label.
                    CreateNewReportForm(_FormNumber);
                }
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  212",
                    "ElviTec.Core.SWMdiForm.PririRixMdiForm - LoadReportForm", exc);
                _ErrorForm.ShowDialog();
            }
        }

        #endregion //Form Methods

        #region Dispose Method

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, never from a
            // finalizer.
            if (disposing)
            {
                // components holds designer parts created with it, such as the ToolTip, and
                // disposing it releases them.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            //clean up the connection
            if (disposing)
            {
                // This form owns the connection and disposes it along with the window. It assumes
                // the connection was set, because a null connection throws here.
                PririRixConnection.Dispose();
            }
            // base.Dispose runs last, after the connection has been disposed, and releases the
            // form's own controls.
            base.Dispose(disposing);
        }

        #endregion //Dispose Method

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PririRixMdiForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.incidentTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.incidentFormMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.incidentReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.incidentMasterListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.incidentPDFListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.incidentPictureListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.incidentRecommendationListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.injuredEmployeeListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.investigationTeamListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.witnessStatementListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inspectionModuleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inspectionScheduleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.activeInspectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.postedInspectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inspectionReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inspectionScheduleListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.activeInspectionListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.postedInspectionListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingModuleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingScheduleFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingHistoryFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingScheduleReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.trainingHistoryReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.masterTablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.departmentCodeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.employeeMasterTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSepDepartment = new System.Windows.Forms.ToolStripSeparator();
			this.illnessTypeCodeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InjuryClassCodeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insuranceCompanyTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.jobCodeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.locationCodeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.TrainingClassCodeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSepMasterReports = new System.Windows.Forms.ToolStripSeparator();
			this.MasterTablesReportMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.departmentCodeReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.employeeMasterReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSepDepartmentCode = new System.Windows.Forms.ToolStripSeparator();
			this.illnessTypeCodeReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InjuryClassCodeReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.insuranceCompanyReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.jobCodeReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.locationCodeReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TrainingClassCodeReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.utilitiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.databaseMaintenanceFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSepDatabaseMaintenance = new System.Windows.Forms.ToolStripSeparator();
			this.securityGroupTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.securityUserTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.softwareKeyFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.systemControlTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutPririRixMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.buttonIncidentMasterForm = new System.Windows.Forms.ToolStripButton();
			this.toolBarSepUnitMaseter = new System.Windows.Forms.ToolStripSeparator();
			this.buttonInspectionScheduleForm = new System.Windows.Forms.ToolStripButton();
			this.toolBarSepRepairOrders = new System.Windows.Forms.ToolStripSeparator();
			this.buttonActiveInspectionForm = new System.Windows.Forms.ToolStripButton();
			this.toolBarSepFuelTickets = new System.Windows.Forms.ToolStripSeparator();
			this.buttonTrainingScheduleForm = new System.Windows.Forms.ToolStripButton();
			this.menuStrip.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incidentTableMenuItem,
            this.inspectionModuleMenuItem,
            this.trainingModuleMenuItem,
            this.masterTablesMenuItem,
            this.utilitiesMenuItem,
            this.helpToolStripMenu});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
			this.menuStrip.Size = new System.Drawing.Size(1444, 24);
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "MenuStrip";
			// 
			// incidentTableMenuItem
			// 
			this.incidentTableMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incidentFormMenu,
            this.toolStripSeparator2,
            this.incidentReportsMenuItem});
			this.incidentTableMenuItem.Name = "incidentTableMenuItem";
			this.incidentTableMenuItem.Size = new System.Drawing.Size(146, 20);
			this.incidentTableMenuItem.Text = "incidentTableMenuItem";
			// 
			// incidentFormMenu
			// 
			this.incidentFormMenu.Name = "incidentFormMenu";
			this.incidentFormMenu.Size = new System.Drawing.Size(212, 22);
			this.incidentFormMenu.Text = "incidentFormMenuItem";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(209, 6);
			// 
			// incidentReportsMenuItem
			// 
			this.incidentReportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.incidentMasterListMenuItem,
            this.toolStripSeparator3,
            this.incidentPDFListMenuItem,
            this.incidentPictureListMenuItem,
            this.incidentRecommendationListMenuItem,
            this.injuredEmployeeListMenuItem,
            this.investigationTeamListMenuItem,
            this.witnessStatementListMenuItem});
			this.incidentReportsMenuItem.Name = "incidentReportsMenuItem";
			this.incidentReportsMenuItem.Size = new System.Drawing.Size(212, 22);
			this.incidentReportsMenuItem.Text = "incidentReportsMenuItem";
			// 
			// incidentMasterListMenuItem
			// 
			this.incidentMasterListMenuItem.Name = "incidentMasterListMenuItem";
			this.incidentMasterListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.incidentMasterListMenuItem.Text = "incidentMasterListMenuItem";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(282, 6);
			// 
			// incidentPDFListMenuItem
			// 
			this.incidentPDFListMenuItem.Name = "incidentPDFListMenuItem";
			this.incidentPDFListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.incidentPDFListMenuItem.Text = "incidentPDFListMenuItem";
			// 
			// incidentPictureListMenuItem
			// 
			this.incidentPictureListMenuItem.Name = "incidentPictureListMenuItem";
			this.incidentPictureListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.incidentPictureListMenuItem.Text = "incidentPictureListMenuItem";
			// 
			// incidentRecommendationListMenuItem
			// 
			this.incidentRecommendationListMenuItem.Name = "incidentRecommendationListMenuItem";
			this.incidentRecommendationListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.incidentRecommendationListMenuItem.Text = "incidentRecommendationListMenuItem";
			// 
			// injuredEmployeeListMenuItem
			// 
			this.injuredEmployeeListMenuItem.Name = "injuredEmployeeListMenuItem";
			this.injuredEmployeeListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.injuredEmployeeListMenuItem.Text = "injuredEmployeeListMenuItem";
			// 
			// investigationTeamListMenuItem
			// 
			this.investigationTeamListMenuItem.Name = "investigationTeamListMenuItem";
			this.investigationTeamListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.investigationTeamListMenuItem.Text = "investigationTeamListMenuItem";
			// 
			// witnessStatementListMenuItem
			// 
			this.witnessStatementListMenuItem.Name = "witnessStatementListMenuItem";
			this.witnessStatementListMenuItem.Size = new System.Drawing.Size(285, 22);
			this.witnessStatementListMenuItem.Text = "witnessStatementListMenuItem";
			// 
			// inspectionModuleMenuItem
			// 
			this.inspectionModuleMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inspectionScheduleMenuItem,
            this.activeInspectionMenuItem,
            this.postedInspectionMenuItem,
            this.inspectionReportsMenuItem});
			this.inspectionModuleMenuItem.Name = "inspectionModuleMenuItem";
			this.inspectionModuleMenuItem.Size = new System.Drawing.Size(170, 20);
			this.inspectionModuleMenuItem.Text = "inspectionModuleMenuItem";
			// 
			// inspectionScheduleMenuItem
			// 
			this.inspectionScheduleMenuItem.Name = "inspectionScheduleMenuItem";
			this.inspectionScheduleMenuItem.Size = new System.Drawing.Size(232, 22);
			this.inspectionScheduleMenuItem.Text = "inspectionScheduleMenuItem";
			// 
			// activeInspectionMenuItem
			// 
			this.activeInspectionMenuItem.Name = "activeInspectionMenuItem";
			this.activeInspectionMenuItem.Size = new System.Drawing.Size(232, 22);
			this.activeInspectionMenuItem.Text = "activeInspectionMenuItem";
			// 
			// postedInspectionMenuItem
			// 
			this.postedInspectionMenuItem.Name = "postedInspectionMenuItem";
			this.postedInspectionMenuItem.Size = new System.Drawing.Size(232, 22);
			this.postedInspectionMenuItem.Text = "postedInspectionMenuItem";
			// 
			// inspectionReportsMenuItem
			// 
			this.inspectionReportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inspectionScheduleListMenuItem,
            this.activeInspectionListMenuItem,
            this.postedInspectionListMenuItem});
			this.inspectionReportsMenuItem.Name = "inspectionReportsMenuItem";
			this.inspectionReportsMenuItem.Size = new System.Drawing.Size(232, 22);
			this.inspectionReportsMenuItem.Text = "inspectionReportsMenuItem";
			// 
			// inspectionScheduleListMenuItem
			// 
			this.inspectionScheduleListMenuItem.Name = "inspectionScheduleListMenuItem";
			this.inspectionScheduleListMenuItem.Size = new System.Drawing.Size(250, 22);
			this.inspectionScheduleListMenuItem.Text = "inspectionScheduleListMenuItem";
			// 
			// activeInspectionListMenuItem
			// 
			this.activeInspectionListMenuItem.Name = "activeInspectionListMenuItem";
			this.activeInspectionListMenuItem.Size = new System.Drawing.Size(250, 22);
			this.activeInspectionListMenuItem.Text = "activeInspectionListMenuItem";
			// 
			// postedInspectionListMenuItem
			// 
			this.postedInspectionListMenuItem.Name = "postedInspectionListMenuItem";
			this.postedInspectionListMenuItem.Size = new System.Drawing.Size(250, 22);
			this.postedInspectionListMenuItem.Text = "postedInspectionListMenuItem";
			// 
			// trainingModuleMenuItem
			// 
			this.trainingModuleMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trainingScheduleFormMenuItem,
            this.trainingHistoryFormMenuItem,
            this.trainingReportsMenuItem});
			this.trainingModuleMenuItem.Name = "trainingModuleMenuItem";
			this.trainingModuleMenuItem.Size = new System.Drawing.Size(156, 20);
			this.trainingModuleMenuItem.Text = "trainingModuleMenuItem";
			// 
			// trainingScheduleFormMenuItem
			// 
			this.trainingScheduleFormMenuItem.Name = "trainingScheduleFormMenuItem";
			this.trainingScheduleFormMenuItem.Size = new System.Drawing.Size(246, 22);
			this.trainingScheduleFormMenuItem.Text = "trainingScheduleFormMenuItem";
			// 
			// trainingHistoryFormMenuItem
			// 
			this.trainingHistoryFormMenuItem.Name = "trainingHistoryFormMenuItem";
			this.trainingHistoryFormMenuItem.Size = new System.Drawing.Size(246, 22);
			this.trainingHistoryFormMenuItem.Text = "trainingHistoryFormMenuItem";
			// 
			// trainingReportsMenuItem
			// 
			this.trainingReportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trainingScheduleReportMenuItem,
            this.trainingHistoryReportMenuItem});
			this.trainingReportsMenuItem.Name = "trainingReportsMenuItem";
			this.trainingReportsMenuItem.Size = new System.Drawing.Size(246, 22);
			this.trainingReportsMenuItem.Text = "trainingReportsMenuItem";
			// 
			// trainingScheduleReportMenuItem
			// 
			this.trainingScheduleReportMenuItem.Name = "trainingScheduleReportMenuItem";
			this.trainingScheduleReportMenuItem.Size = new System.Drawing.Size(253, 22);
			this.trainingScheduleReportMenuItem.Text = "trainingScheduleReportMenuItem";
			// 
			// trainingHistoryReportMenuItem
			// 
			this.trainingHistoryReportMenuItem.Name = "trainingHistoryReportMenuItem";
			this.trainingHistoryReportMenuItem.Size = new System.Drawing.Size(253, 22);
			this.trainingHistoryReportMenuItem.Text = "trainingHistoryReportMenuItem";
			// 
			// masterTablesMenuItem
			// 
			this.masterTablesMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.departmentCodeTableMenuItem,
            this.employeeMasterTableMenuItem,
            this.toolStripSepDepartment,
            this.illnessTypeCodeTableMenuItem,
            this.InjuryClassCodeTableMenuItem,
            this.insuranceCompanyTableMenuItem,
            this.toolStripSeparator6,
            this.jobCodeTableMenuItem,
            this.locationCodeTableMenuItem,
            this.toolStripSeparator5,
            this.TrainingClassCodeTableMenuItem,
            this.toolStripSepMasterReports,
            this.MasterTablesReportMenu});
			this.masterTablesMenuItem.Name = "masterTablesMenuItem";
			this.masterTablesMenuItem.Size = new System.Drawing.Size(144, 20);
			this.masterTablesMenuItem.Text = "masterTablesMenuItem";
			// 
			// departmentCodeTableMenuItem
			// 
			this.departmentCodeTableMenuItem.Name = "departmentCodeTableMenuItem";
			this.departmentCodeTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.departmentCodeTableMenuItem.Text = "departmentCodeTableMenuItem";
			// 
			// employeeMasterTableMenuItem
			// 
			this.employeeMasterTableMenuItem.Name = "employeeMasterTableMenuItem";
			this.employeeMasterTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.employeeMasterTableMenuItem.Text = "employeeMasterTableMenuItem";
			// 
			// toolStripSepDepartment
			// 
			this.toolStripSepDepartment.Name = "toolStripSepDepartment";
			this.toolStripSepDepartment.Size = new System.Drawing.Size(258, 6);
			// 
			// illnessTypeCodeTableMenuItem
			// 
			this.illnessTypeCodeTableMenuItem.Name = "illnessTypeCodeTableMenuItem";
			this.illnessTypeCodeTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.illnessTypeCodeTableMenuItem.Text = "illnessTypeCodeTableMenuItem";
			// 
			// InjuryClassCodeTableMenuItem
			// 
			this.InjuryClassCodeTableMenuItem.Name = "InjuryClassCodeTableMenuItem";
			this.InjuryClassCodeTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.InjuryClassCodeTableMenuItem.Text = "InjuryClassCodeTableMenuItem";
			// 
			// insuranceCompanyTableMenuItem
			// 
			this.insuranceCompanyTableMenuItem.Name = "insuranceCompanyTableMenuItem";
			this.insuranceCompanyTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.insuranceCompanyTableMenuItem.Text = "insuranceCompanyTableMenuItem";
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(258, 6);
			// 
			// jobCodeTableMenuItem
			// 
			this.jobCodeTableMenuItem.Name = "jobCodeTableMenuItem";
			this.jobCodeTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.jobCodeTableMenuItem.Text = "jobCodeTableMenuItem";
			// 
			// locationCodeTableMenuItem
			// 
			this.locationCodeTableMenuItem.Name = "locationCodeTableMenuItem";
			this.locationCodeTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.locationCodeTableMenuItem.Text = "locationCodeTableMenuItem";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(258, 6);
			// 
			// TrainingClassCodeTableMenuItem
			// 
			this.TrainingClassCodeTableMenuItem.Name = "TrainingClassCodeTableMenuItem";
			this.TrainingClassCodeTableMenuItem.Size = new System.Drawing.Size(261, 22);
			this.TrainingClassCodeTableMenuItem.Text = "trainingClassCodeTableMenuItem";
			// 
			// toolStripSepMasterReports
			// 
			this.toolStripSepMasterReports.Name = "toolStripSepMasterReports";
			this.toolStripSepMasterReports.Size = new System.Drawing.Size(258, 6);
			// 
			// MasterTablesReportMenu
			// 
			this.MasterTablesReportMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.departmentCodeReportMenuItem,
            this.employeeMasterReportsMenuItem,
            this.toolStripSepDepartmentCode,
            this.illnessTypeCodeReportMenuItem,
            this.InjuryClassCodeReportMenuItem,
            this.insuranceCompanyReportMenuItem,
            this.toolStripSeparator4,
            this.jobCodeReportMenuItem,
            this.locationCodeReportMenuItem,
            this.toolStripSeparator1,
            this.TrainingClassCodeReportMenuItem});
			this.MasterTablesReportMenu.Name = "MasterTablesReportMenu";
			this.MasterTablesReportMenu.Size = new System.Drawing.Size(261, 22);
			this.MasterTablesReportMenu.Text = "MasterTablesReportMenu";
			// 
			// departmentCodeReportMenuItem
			// 
			this.departmentCodeReportMenuItem.Name = "departmentCodeReportMenuItem";
			this.departmentCodeReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.departmentCodeReportMenuItem.Text = "departmentCodeReportMenuItem";
			// 
			// employeeMasterReportsMenuItem
			// 
			this.employeeMasterReportsMenuItem.Name = "employeeMasterReportsMenuItem";
			this.employeeMasterReportsMenuItem.Size = new System.Drawing.Size(267, 22);
			this.employeeMasterReportsMenuItem.Text = "employeeMasterReportsMenuItem";
			// 
			// toolStripSepDepartmentCode
			// 
			this.toolStripSepDepartmentCode.Name = "toolStripSepDepartmentCode";
			this.toolStripSepDepartmentCode.Size = new System.Drawing.Size(264, 6);
			// 
			// illnessTypeCodeReportMenuItem
			// 
			this.illnessTypeCodeReportMenuItem.Name = "illnessTypeCodeReportMenuItem";
			this.illnessTypeCodeReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.illnessTypeCodeReportMenuItem.Text = "illnessTypeCodeReportMenuItem";
			// 
			// InjuryClassCodeReportMenuItem
			// 
			this.InjuryClassCodeReportMenuItem.Name = "InjuryClassCodeReportMenuItem";
			this.InjuryClassCodeReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.InjuryClassCodeReportMenuItem.Text = "InjuryClassCodeReportMenuItem";
			// 
			// insuranceCompanyReportMenuItem
			// 
			this.insuranceCompanyReportMenuItem.Name = "insuranceCompanyReportMenuItem";
			this.insuranceCompanyReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.insuranceCompanyReportMenuItem.Text = "insuranceCompanyReportMenuItem";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(264, 6);
			// 
			// jobCodeReportMenuItem
			// 
			this.jobCodeReportMenuItem.Name = "jobCodeReportMenuItem";
			this.jobCodeReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.jobCodeReportMenuItem.Text = "jobCodeReportMenuItem";
			// 
			// locationCodeReportMenuItem
			// 
			this.locationCodeReportMenuItem.Name = "locationCodeReportMenuItem";
			this.locationCodeReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.locationCodeReportMenuItem.Text = "locationCodeReportMenuItem";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(264, 6);
			// 
			// TrainingClassCodeReportMenuItem
			// 
			this.TrainingClassCodeReportMenuItem.Name = "TrainingClassCodeReportMenuItem";
			this.TrainingClassCodeReportMenuItem.Size = new System.Drawing.Size(267, 22);
			this.TrainingClassCodeReportMenuItem.Text = "trainingClassCodeReportMenuItem";
			// 
			// utilitiesMenuItem
			// 
			this.utilitiesMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseMaintenanceFormMenuItem,
            this.toolStripSepDatabaseMaintenance,
            this.securityGroupTableMenuItem,
            this.securityUserTableMenuItem,
            this.softwareKeyFormMenuItem,
            this.systemControlTableMenuItem});
			this.utilitiesMenuItem.Name = "utilitiesMenuItem";
			this.utilitiesMenuItem.Size = new System.Drawing.Size(58, 20);
			this.utilitiesMenuItem.Text = "Utilities";
			// 
			// databaseMaintenanceFormMenuItem
			// 
			this.databaseMaintenanceFormMenuItem.Name = "databaseMaintenanceFormMenuItem";
			this.databaseMaintenanceFormMenuItem.Size = new System.Drawing.Size(235, 22);
			this.databaseMaintenanceFormMenuItem.Text = "databaseMaintenanceForm";
			// 
			// toolStripSepDatabaseMaintenance
			// 
			this.toolStripSepDatabaseMaintenance.Name = "toolStripSepDatabaseMaintenance";
			this.toolStripSepDatabaseMaintenance.Size = new System.Drawing.Size(232, 6);
			// 
			// securityGroupTableMenuItem
			// 
			this.securityGroupTableMenuItem.Name = "securityGroupTableMenuItem";
			this.securityGroupTableMenuItem.Size = new System.Drawing.Size(235, 22);
			this.securityGroupTableMenuItem.Text = "securityGroupTableMenuItem";
			// 
			// securityUserTableMenuItem
			// 
			this.securityUserTableMenuItem.Name = "securityUserTableMenuItem";
			this.securityUserTableMenuItem.Size = new System.Drawing.Size(235, 22);
			this.securityUserTableMenuItem.Text = "securityUserTableMenuItem";
			// 
			// softwareKeyFormMenuItem
			// 
			this.softwareKeyFormMenuItem.Name = "softwareKeyFormMenuItem";
			this.softwareKeyFormMenuItem.Size = new System.Drawing.Size(235, 22);
			this.softwareKeyFormMenuItem.Text = "softwareKeyFormMenuItem";
			// 
			// systemControlTableMenuItem
			// 
			this.systemControlTableMenuItem.Name = "systemControlTableMenuItem";
			this.systemControlTableMenuItem.Size = new System.Drawing.Size(235, 22);
			this.systemControlTableMenuItem.Text = "systemControlTableMenuItem";
			// 
			// helpToolStripMenu
			// 
			this.helpToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutPririRixMenuItem});
			this.helpToolStripMenu.Name = "helpToolStripMenu";
			this.helpToolStripMenu.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenu.Text = "Help";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
			this.helpToolStripMenuItem.Text = "toolStripHelpMenuItem";
			// 
			// aboutPririRixMenuItem
			// 
			this.aboutPririRixMenuItem.Name = "aboutPririRixMenuItem";
			this.aboutPririRixMenuItem.Size = new System.Drawing.Size(199, 22);
			this.aboutPririRixMenuItem.Text = "toolStripMenuItem2";
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonIncidentMasterForm,
            this.toolBarSepUnitMaseter,
            this.buttonInspectionScheduleForm,
            this.toolBarSepRepairOrders,
            this.buttonActiveInspectionForm,
            this.toolBarSepFuelTickets,
            this.buttonTrainingScheduleForm});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1444, 25);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// buttonIncidentMasterForm
			// 
			this.buttonIncidentMasterForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonIncidentMasterForm.Image = ((System.Drawing.Image)(resources.GetObject("buttonIncidentMasterForm.Image")));
			this.buttonIncidentMasterForm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonIncidentMasterForm.Name = "buttonIncidentMasterForm";
			this.buttonIncidentMasterForm.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.buttonIncidentMasterForm.Size = new System.Drawing.Size(194, 22);
			this.buttonIncidentMasterForm.Text = "buttonIncidentMasterForm";
			// 
			// toolBarSepUnitMaseter
			// 
			this.toolBarSepUnitMaseter.Name = "toolBarSepUnitMaseter";
			this.toolBarSepUnitMaseter.Size = new System.Drawing.Size(6, 25);
			// 
			// buttonInspectionScheduleForm
			// 
			this.buttonInspectionScheduleForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonInspectionScheduleForm.Image = ((System.Drawing.Image)(resources.GetObject("buttonInspectionScheduleForm.Image")));
			this.buttonInspectionScheduleForm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonInspectionScheduleForm.Name = "buttonInspectionScheduleForm";
			this.buttonInspectionScheduleForm.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.buttonInspectionScheduleForm.Size = new System.Drawing.Size(218, 22);
			this.buttonInspectionScheduleForm.Text = "buttonInspectionScheduleForm";
			// 
			// toolBarSepRepairOrders
			// 
			this.toolBarSepRepairOrders.Name = "toolBarSepRepairOrders";
			this.toolBarSepRepairOrders.Size = new System.Drawing.Size(6, 25);
			// 
			// buttonActiveInspectionForm
			// 
			this.buttonActiveInspectionForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonActiveInspectionForm.Image = ((System.Drawing.Image)(resources.GetObject("buttonActiveInspectionForm.Image")));
			this.buttonActiveInspectionForm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonActiveInspectionForm.Name = "buttonActiveInspectionForm";
			this.buttonActiveInspectionForm.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.buttonActiveInspectionForm.Size = new System.Drawing.Size(203, 22);
			this.buttonActiveInspectionForm.Text = "buttonActiveInspectionForm";
			// 
			// toolBarSepFuelTickets
			// 
			this.toolBarSepFuelTickets.Name = "toolBarSepFuelTickets";
			this.toolBarSepFuelTickets.Size = new System.Drawing.Size(6, 25);
			// 
			// buttonTrainingScheduleForm
			// 
			this.buttonTrainingScheduleForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.buttonTrainingScheduleForm.Image = ((System.Drawing.Image)(resources.GetObject("buttonTrainingScheduleForm.Image")));
			this.buttonTrainingScheduleForm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonTrainingScheduleForm.Name = "buttonTrainingScheduleForm";
			this.buttonTrainingScheduleForm.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
			this.buttonTrainingScheduleForm.Size = new System.Drawing.Size(207, 22);
			this.buttonTrainingScheduleForm.Text = "buttonTrainingScheduleForm";
			// 
			// PririRixMdiForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1444, 648);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "PririRixMdiForm";
			this.Text = "PririRixPririRixMdiForm";
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion //Windows Form Designer generated code

		#region Events
		/// The main container for the application.
		/// Used to get the routing information and other application level variables set.
		public PririRixMdiForm()
        {
            // InitializeComponent must run first, because the handlers below and the connection
            // setter use the controls it creates.
            InitializeComponent();
            //form
            Load += PririRixMdiForm_Load;
            // PririRixMdiForm_FormClosing takes plain EventArgs. C# delegate variance lets it
            // attach to FormClosing, but it cannot see Cancel, so closing is never stopped here.
            FormClosing += PririRixMdiForm_FormClosing;
        }

        /// <summary>
        /// Load runs after the connection has been assigned, so PririRixConnection and
        /// mdiFormTitle must already be set before the form is shown.
        /// </summary>
        private void PririRixMdiForm_Load(object sender, EventArgs e)
        {
            // This is the state FormClosing stored in the user settings on the previous close.
            FormWindowState windowState = Settings.Default.WindowState;
            // A saved Normal state is restored only when a size was saved. On the first run the
            // saved Size is empty, so the window opens maximized instead.
            if (windowState == FormWindowState.Normal && !Settings.Default.Size.IsEmpty)
            {
                // Normal is set first, and Size, Left and Top then come from the same values
                // written on the last close in Normal state.
                WindowState = FormWindowState.Normal;
                Size = Settings.Default.Size;
                Left = Settings.Default.Left;
                Top = Settings.Default.Top;
            }
            else
            {
                // FormClosing writes Maximized for every close that is not in Normal state, so
                // those starts end here as well.
                WindowState = FormWindowState.Maximized;
            }

            // This title replaces the one SetMenuItems set earlier. If MDIFormTitle is never set,
            // the title starts with an empty string followed by " - ".
            Text = mdiFormTitle + " - " + PririRixConnection.CompanyName;

            // A group ID of zero or less skips permission setup, so every item keeps its designer
            // default of Enabled. permissionClass stays null in that case, and the other places
            // that use it must not run.
            if (PririRixConnection.GroupID > 0)
            {
                // permissionClass is created only here, after the connection is known, because
                // PermissionCommands queries through that connection.
                permissionClass = new PermissionCommands {PririRixConnection = PririRixConnection};
                // SetMenuSecurity reads permissionClass, so it is called only after the assignment
                // above.
                SetMenuSecurity();
            }
        }

        /// <summary>
        /// The window geometry is saved first and the workstation count is deleted after it. A
        /// failure while saving settings therefore jumps to the catch block and skips the delete.
        /// </summary>
        private void PririRixMdiForm_FormClosing(object sender, EventArgs e)
        {
            try
            {
                //Remember Size and Position for Next Time Opens
                if (WindowState == FormWindowState.Normal)
                {
                    // Size and position are written only in Normal state, so a maximized close
                    // keeps the last normal values for the next normal start.
                    Settings.Default.Size = Size;
                    Settings.Default.Left = Left;
                    Settings.Default.Top = Top;
                    Settings.Default.WindowState = WindowState;
                }
                else
                {
                    // A minimized window also takes this branch. For example, closing from the
                    // taskbar while minimized records Maximized, so the next start opens
                    // maximized.
                    Settings.Default.WindowState = FormWindowState.Maximized;
                }
                // Save persists the user-scoped settings that the Load handler reads on the next
                // start.
                Settings.Default.Save();

                // The count command works through this window's connection, which Dispose has not
                // yet released at this point.
                var _DeleteCountCommand = new UserCountCommands
                {
                    PririRixConnection = PririRixConnection
                };
                // This removes this workstation's entry from the user count, so the seat is freed
                // when the program closes.
                _DeleteCountCommand.UserCountCommands_DeleteWorkstationID();
            }
            catch (Exception exc)
            {
                // A rollback is attempted on any failure here, including failures from the
                // settings code that opened no transaction.
                PririRixConnection.RollbackSQLTransaction();
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  684",
                    "LoginForm - ValidateSingleUser", exc);
                _ErrorForm.ShowDialog();
            }
        }

		/// <summary>
		/// Message numbers are matched against FormNumbers values, so a posted message whose number
		/// equals a form number clicks that form's menu item, and the item's Enabled state still
		/// applies. The method returns true for every message, including ones it does not handle,
		/// which marks all of them as already processed.
		/// </summary>
		public override bool PreProcessMessage(ref Message msg)
		{
			//department
			//employee
			//illness type
			//inury class
			//location code
			//training class code
			//setsecurity
			switch (msg.Msg)
			{
				// Each case clicks the same menu item a user would, so the handler attached in
				// SetMenuItems runs and opens or focuses that form.
				case (int)FormNumbers.DepartmentCodeForm:
					departmentCodeTableMenuItem.PerformClick();
					break;
				case (int)FormNumbers.EmployeeMasterForm:
					employeeMasterTableMenuItem.PerformClick();
					break;
				case (int)FormNumbers.IllnessTypeForm:
					illnessTypeCodeTableMenuItem.PerformClick();
					break;
				case (int)FormNumbers.InjuryClassForm:
					InjuryClassCodeTableMenuItem.PerformClick();
					break;
				case (int)FormNumbers.JobCodeForm:
					// This case clicks the job code report item, not the job code table item.
					jobCodeReportMenuItem.PerformClick();
					break;
				case (int)FormNumbers.LocationCodeForm:
					locationCodeTableMenuItem.PerformClick();
					break;
				case (int)FormNumbers.TrainingClassCodeForm:
					TrainingClassCodeTableMenuItem.PerformClick();
					break;
				// This message number re-runs SetMenuSecurity, so permissions can be reapplied
				// without restarting. It uses permissionClass, which is only created in the Load
				// handler when GroupID is greater than zero.
				case 98714654:

					SetMenuSecurity();
					break;
			}

			return true;
		}

		#endregion


        #region Properties

        /// <summary>
        /// Assigning this property is what wires the whole menu and toolbar: the setter calls
        /// SetMenuItems, which attaches every Click handler with +=. Assigning it a second time
        /// attaches the handlers again, so each click would then open or focus its form more than
        /// once.
        /// </summary>
        public ConnectionObject PririRixConnection
        {
            // Returns the connection stored by the setter, which is null until the setter has run.
            get { return pririRixConnection; }
            set
            {
                // The field is stored before SetMenuItems runs, so the menu setup already sees the
                // new connection.
                pririRixConnection = value;

                //set up the menu and toolbar items
                SetMenuItems();
            }
        }

        public string MDIFormTitle
        {
            // MDIFormTitle is read only in the Load handler, so it must be set before the form
            // loads to appear in the caption; a later assignment does not change Text.
            get { return mdiFormTitle; }
            set { mdiFormTitle = value; }
        }

        #endregion //Properties

        #region Set Up Mother Ship Form

        /// <summary>
        /// These Set* methods only add handlers with += and never remove them, so each call adds
        /// one more subscription to every item.
        /// </summary>
        private void SetIncidentTableMenuItems()
        {
            // Captions come from ResourceFiles and replace the placeholder texts the designer gave
            // each item.
            incidentTableMenuItem.Text = ResourceFiles.MenuItems.IncidentTables;
            incidentFormMenu.Text = ResourceFiles.FormNames.IncidentMasterForm;
            incidentFormMenu.Click += incidentFormMenu_Click;


            // Incident reports are nested under the incident menu, so setting up that menu also
            // sets up its reports submenu.
            SetIncidentReportMenuItems();
        }

        private void SetIncidentReportMenuItems()
        {
            // Each report item gets a caption from ReportNames and a handler that opens its report
            // through LoadReportForm.
            incidentReportsMenuItem.Text = ResourceFiles.MenuItems.IncidentReports;
            incidentMasterListMenuItem.Text = ResourceFiles.ReportNames.IncidentMasterList;
            incidentMasterListMenuItem.Click += incidentMasterListMenuItem_Click;

            injuredEmployeeListMenuItem.Text = ResourceFiles.ReportNames.InjuredEmployeeList;
            injuredEmployeeListMenuItem.Click += injuredEmployeeListMenuItem_Click;

            investigationTeamListMenuItem.Text = ResourceFiles.ReportNames.InvestigationTeamList;
            investigationTeamListMenuItem.Click += investigationTeamListMenuItem_Click;

            witnessStatementListMenuItem.Text = ResourceFiles.ReportNames.WitnessStatementList;
            witnessStatementListMenuItem.Click += witnessStatementListMenuItem_Click;

            incidentRecommendationListMenuItem.Text = ResourceFiles.ReportNames.IncidentRecommendationList;
            incidentRecommendationListMenuItem.Click += incidentRecommendationListMenuItem_Click;

            incidentPDFListMenuItem.Text = ResourceFiles.ReportNames.IncidentPDFList;
            incidentPDFListMenuItem.Click += incidentPDFListMenuItem_Click;

            incidentPictureListMenuItem.Text = ResourceFiles.ReportNames.IncidentPictureList;
            incidentPictureListMenuItem.Click += incidentPictureListMenuItem_Click;
        }

        private void SetTrainingModuleMenuItems()
        {
            // The training history form has no toolbar button, so the item wired here is its only
            // entry point.
            trainingModuleMenuItem.Text = ResourceFiles.MenuItems.TrainingModule;
            trainingScheduleFormMenuItem.Text = ResourceFiles.FormNames.TrainingScheduleForm;
            trainingScheduleFormMenuItem.Click += trainingScheduleFormMenuItem_Click;
            trainingHistoryFormMenuItem.Text = ResourceFiles.FormNames.TrainingHistoryForm;
            trainingHistoryFormMenuItem.Click += trainingHistoryFormMenuItem_Click;

            // The training reports submenu sits under the training menu and is wired from here.
            SetTrainingReportMenuItems();
        }

        private void SetTrainingReportMenuItems()
        {
            trainingReportsMenuItem.Text = ResourceFiles.MenuItems.TrainingReports;
            trainingScheduleReportMenuItem.Text = ResourceFiles.ReportNames.TrainingScheduleList;
            trainingScheduleReportMenuItem.Click += trainingScheduleReportMenuItem_Click;
            trainingHistoryReportMenuItem.Text = ResourceFiles.ReportNames.TrainingHistoryList;
            trainingHistoryReportMenuItem.Click += trainingHistoryReportMenuItem_Click;
        }

        private void SetInspectionModuleMenuItems()
        {
            inspectionModuleMenuItem.Text = ResourceFiles.MenuItems.InspectionModule;
            inspectionScheduleMenuItem.Text = ResourceFiles.FormNames.InspectionScheduleForm;
            inspectionScheduleMenuItem.Click += inspectionScheduleMenuItem_Click;
            activeInspectionMenuItem.Text = ResourceFiles.FormNames.ActiveInspectionForm;
            activeInspectionMenuItem.Click += activeInspectionMenuItem_Click;
            postedInspectionMenuItem.Text = ResourceFiles.FormNames.PostedInspectionForm;
            postedInspectionMenuItem.Click += postedInspectionMenuItem_Click;

            // The inspection reports submenu sits under the inspection menu and is wired from
            // here.
            SetInspectionReportMenuItems();
        }

        private void SetInspectionReportMenuItems()
        {
            inspectionReportsMenuItem.Text = ResourceFiles.MenuItems.InspectionReports;
            inspectionScheduleListMenuItem.Text = ResourceFiles.ReportNames.InspectionScheduleList;
            inspectionScheduleListMenuItem.Click += inspectionScheduleListMenuItem_Click;
            activeInspectionListMenuItem.Text = ResourceFiles.ReportNames.ActiveInspectionList;
            activeInspectionListMenuItem.Click += activeInspectionListMenuItem_Click;
            postedInspectionListMenuItem.Text = ResourceFiles.ReportNames.PostedInspectionList;
            postedInspectionListMenuItem.Click += postedInspectionListMenuItem_Click;
        }

        private void SetMasterTableMenuItems()
        {
            // The master tables menu holds eight table items; their captions are set first and
            // their handlers after.
            masterTablesMenuItem.Text = ResourceFiles.MenuItems.MasterTables;
            // The training class code item opens TrainingClassCodeForm, which CreateNewForm checks
            // under master tables.
            TrainingClassCodeTableMenuItem.Text = ResourceFiles.FormNames.TrainingClassCodeForm;
            departmentCodeTableMenuItem.Text = ResourceFiles.FormNames.DepartmentCodeForm;
            employeeMasterTableMenuItem.Text = ResourceFiles.FormNames.EmployeeCodeForm;
            jobCodeTableMenuItem.Text = ResourceFiles.FormNames.JobTitleCodeForm;
            locationCodeTableMenuItem.Text = ResourceFiles.FormNames.LocationCodeForm;
            InjuryClassCodeTableMenuItem.Text = ResourceFiles.FormNames.InjuryClassForm;
            illnessTypeCodeTableMenuItem.Text = ResourceFiles.FormNames.IllnessTypeForm;
            insuranceCompanyTableMenuItem.Text = ResourceFiles.FormNames.InsuranceCompanyForm;

            TrainingClassCodeTableMenuItem.Click += TrainingClassCodeTableMenuItem_Click;
            departmentCodeTableMenuItem.Click += departmentCodeTableMenuItem_Click;
            employeeMasterTableMenuItem.Click += employeeMasterTableMenuItem_Click;
            jobCodeTableMenuItem.Click += jobCodeTableMenuItem_Click;
            locationCodeTableMenuItem.Click += locationCodeTableMenuItem_Click;
            InjuryClassCodeTableMenuItem.Click += InjuryClassCodeTableMenuItem_Click;
            illnessTypeCodeTableMenuItem.Click += illnessTypeCodeTableMenuItem_Click;
            insuranceCompanyTableMenuItem.Click += insuranceCompanyTableMenuItem_Click;

            // The master reports submenu is nested inside this menu, so it is wired from here.
            SetMasterTableReportMenuItems();
        }


        private void SetMasterTableReportMenuItems()
        {
            MasterTablesReportMenu.Text = ResourceFiles.MenuItems.MasterTableReports;
            // This caption comes from FormNames, while the other master report captions come from
            // ReportNames.
            TrainingClassCodeReportMenuItem.Text = ResourceFiles.FormNames.TrainingClassCodeList;
            departmentCodeReportMenuItem.Text = ResourceFiles.ReportNames.DepartmentCodeList;
            employeeMasterReportsMenuItem.Text = ResourceFiles.ReportNames.EmployeeCodeList;
            jobCodeReportMenuItem.Text = ResourceFiles.ReportNames.JobTitleCodeList;
            locationCodeReportMenuItem.Text = ResourceFiles.ReportNames.LocationCodeList;
            InjuryClassCodeReportMenuItem.Text = ResourceFiles.ReportNames.InjuryClassList;
            illnessTypeCodeReportMenuItem.Text = ResourceFiles.ReportNames.IllnessTypeList;
            insuranceCompanyReportMenuItem.Text = ResourceFiles.ReportNames.InsuranceCompanyList;

            TrainingClassCodeReportMenuItem.Click += TrainingClassCodeReportMenuItem_Click;
            departmentCodeReportMenuItem.Click += departmentCodeReportMenuItem_Click;
            employeeMasterReportsMenuItem.Click += employeeMasterReportsMenuItem_Click;
            // Its handler opens JobCodeListReport, which CreateNewReportForm serves with
            // BasicReportForm.
            jobCodeReportMenuItem.Click += jobCodeReportMenuItem_Click;
            locationCodeReportMenuItem.Click += locationCodeReportMenuItem_Click;
            InjuryClassCodeReportMenuItem.Click += InjuryClassCodeReportMenuItem_Click;
            illnessTypeCodeReportMenuItem.Click += illnessTypeCodeReportMenuItem_Click;
            insuranceCompanyReportMenuItem.Click += insuranceCompanyReportMenuItem_Click;
        }

        private void SetUtilitiesMenuItems()
        {
            // Four of the five utilities items open MDI children through LoadForm; only the
            // software key item opens a modal dialog.
            utilitiesMenuItem.Text = ResourceFiles.MenuItems.UtilitiesMenu;
            databaseMaintenanceFormMenuItem.Text = ResourceFiles.FormNames.DatabaseMaintenanceForm;
            securityGroupTableMenuItem.Text = ResourceFiles.FormNames.SecurityGroupForm;
            securityUserTableMenuItem.Text = ResourceFiles.FormNames.SecurityUserForm;
            softwareKeyFormMenuItem.Text = ResourceFiles.FormNames.SoftwareKeyEntryForm;
            systemControlTableMenuItem.Text = ResourceFiles.FormNames.SystemControlForm;

            databaseMaintenanceFormMenuItem.Click += databaseMaintenanceFormMenuItem_Click;
            securityGroupTableMenuItem.Click += securityGroupTableMenuItem_Click;
            securityUserTableMenuItem.Click += securityUserTableMenuItem_Click;
            softwareKeyFormMenuItem.Click += softwareKeyFormMenuItem_Click;
            systemControlTableMenuItem.Click += systemControlTableMenuItem_Click;
        }

        private void SetHelpMenuItems()
        {
            helpToolStripMenu.Text = ResourceFiles.MenuItems.Help;
            helpToolStripMenuItem.Text = ResourceFiles.MenuItems.HelpMenuItem;
            // F1 is bound here as the help shortcut. KeyPreview is on, so the main window sees
            // keys before its child forms do.
            helpToolStripMenuItem.ShortcutKeys = Keys.F1;
            // The about item opens AboutPririRixForm as an MDI child through LoadForm.
            aboutPririRixMenuItem.Text = ResourceFiles.MenuItems.AboutPririRixMenuItem;

            helpToolStripMenuItem.Click += helpToolStripMenuItem_Click;
            aboutPririRixMenuItem.Click += aboutPririRixMenuItem_Click;
        }

        /// <summary>
        ///     Set Up the Main Form Menu and Toolbar
        /// </summary>
        private void SetMenuItems()
        {
            // All parts run in one try, so an exception in any Set method skips every later one,
            // and those menus keep their designer placeholder captions and get no handlers.
            try
            {
                #region Toolbar Buttons

                //set the event handlers
                buttonIncidentMasterForm.Click += incidentFormMenu_Click;
                // The buttons reuse the menu items' handlers, so a button and its menu item open
                // or focus the same form.
                buttonInspectionScheduleForm.Click += inspectionScheduleMenuItem_Click;
                buttonActiveInspectionForm.Click += activeInspectionMenuItem_Click;
                buttonTrainingScheduleForm.Click += trainingScheduleFormMenuItem_Click;

                // Button captions come from ButtonLabels, a separate resource set from the menu
                // captions.
                buttonIncidentMasterForm.Text = ResourceFiles.ButtonLabels.IncidentMasterForm;
                buttonInspectionScheduleForm.Text = ResourceFiles.ButtonLabels.InspectionScheduleForm;
                buttonActiveInspectionForm.Text = ResourceFiles.ButtonLabels.ActiveInspectionForm;
                buttonTrainingScheduleForm.Text = ResourceFiles.ButtonLabels.TrainingScheduleForm;

                #endregion

                #region Menu Items

                // This icon replaces the one InitializeComponent loaded from the form's own
                // resources.
                Icon = ResourceFiles.Images.PririRixIcon;
                // This title is temporary: the Load handler replaces it with mdiFormTitle and the
                // company name.
                Text = ResourceFiles.FormNames.PririRixLiteMdiForm;
                // Call order here does not move any menu, because the designer already fixed their
                // positions in menuStrip.
                SetInspectionModuleMenuItems();
                SetIncidentTableMenuItems();
                SetTrainingModuleMenuItems();
                SetMasterTableMenuItems();
                SetUtilitiesMenuItems();
                SetHelpMenuItems();

                #endregion
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  407",
                    "ElviTec.Core.SWMdiForm.PririRixMdiForm - SetMenuItems", exc);
                _ErrorForm.ShowDialog();
            }
        }

        #endregion //Menu/Toolbar Items

        #region Mother Ship Menu Event Handlers

        #region Inspection Module

        private void inspectionScheduleMenuItem_Click(object sender, EventArgs e)
        {
            // Each handler only maps its item to a form number; reuse and creation are left to
            // LoadForm and LoadReportForm.
            LoadForm(FormNumbers.InspectionScheduleForm);
        }

        private void activeInspectionMenuItem_Click(object sender, EventArgs e)
        {
            // ActiveInspectionTableForm is the number CreateNewForm maps to ActiveInspectionForm.
            LoadForm(FormNumbers.ActiveInspectionTableForm);
        }

        private void postedInspectionMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.PostedInspectionForm);
        }

        private void InspectionHistoryFormMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void inspectionScheduleListMenuItem_Click(object sender, EventArgs e)
        {
            // Report handlers go through LoadReportForm, so their forms are built by
            // CreateNewReportForm.
            LoadReportForm(FormNumbers.InspectionScheduleListReport);
        }

        private void activeInspectionListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.ActiveInspectionListReport);
        }

        private void postedInspectionListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.PostedInspectionListReport);
        }

        #endregion

        #region Training Module

        private void trainingScheduleFormMenuItem_Click(object sender, EventArgs e)
        {
            // The training schedule toolbar button also runs this handler.
            LoadForm(FormNumbers.TrainingScheduleForm);
        }

        private void trainingHistoryFormMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.TrainingHistoryForm);
        }

        private void trainingScheduleReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.TrainingScheduleListReport);
        }

        private void trainingHistoryReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.TrainingHistoryListReport);
        }

        #endregion

        #region Incident Module

        private void incidentFormMenu_Click(object sender, EventArgs e)
        {
            // The incident toolbar button also runs this handler.
            LoadForm(FormNumbers.IncidentMasterForm);
        }

        private void incidentMasterListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.IncidentMasterListReport);
        }

        private void injuredEmployeeListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.InjuredEmployeeList);
        }

        private void investigationTeamListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.InvestigationTeamList);
        }

        private void witnessStatementListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.WitnessStatementList);
        }

        private void incidentRecommendationListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.IncidentRecommendationList);
        }

        private void incidentPDFListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.IncidentPDFList);
        }

        private void incidentPictureListMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.IncidentPictureList);
        }

        #endregion

        #region Tables Module

        private void TrainingClassCodeTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.TrainingClassCodeForm);
        }

        private void departmentCodeTableMenuItem_Click(object sender, EventArgs e)
        {
            // DepartmentCodeForm has no case of its own in CreateNewForm, so this opens the
            // default BasicForm.
            LoadForm(FormNumbers.DepartmentCodeForm);
        }

        private void employeeMasterTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.EmployeeMasterForm);
        }

        private void jobCodeTableMenuItem_Click(object sender, EventArgs e)
        {
            // JobCodeForm also falls to CreateNewForm's default case and opens a BasicForm.
            LoadForm(FormNumbers.JobCodeForm);
        }

        private void locationCodeTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.LocationCodeForm);
        }

        private void InjuryClassCodeTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.InjuryClassForm);
        }

        private void illnessTypeCodeTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.IllnessTypeForm);
        }

        private void insuranceCompanyTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.InsuranceCompanyForm);
        }

        private void TrainingClassCodeReportMenuItem_Click(object sender, EventArgs e)
        {
            // ClassCodeListReport opens TrainingClassCodeReportForm.
            LoadReportForm(FormNumbers.ClassCodeListReport);
        }

        private void departmentCodeReportMenuItem_Click(object sender, EventArgs e)
        {
            // DepartmentCodeListReport falls to the default case and opens BasicReportForm.
            LoadReportForm(FormNumbers.DepartmentCodeListReport);
        }

        private void employeeMasterReportsMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.EmployeeMasterListReport);
        }

        private void jobCodeReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.JobCodeListReport);
        }

        private void locationCodeReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.LocationCodeListReport);
        }

        private void InjuryClassCodeReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.InjuryClassListReport);
        }


        private void illnessTypeCodeReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.IllnessTypeListReport);
        }

        private void insuranceCompanyReportMenuItem_Click(object sender, EventArgs e)
        {
            LoadReportForm(FormNumbers.InsuranceCompanyListReport);
        }

        #endregion //Table Menu

        #region Utilities Module

        private void databaseMaintenanceFormMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.DatabaseMaintenanceForm);
        }

        private void securityGroupTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.GroupForm);
        }

        private void securityUserTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.UserForm);
        }

        private void softwareKeyFormMenuItem_Click(object sender, EventArgs e)
        {
            SoftwareKeyForm SWKeyForm;

            try 
            {
				// The dialog is owned by this window, centred on screen and handed the connection
				// directly instead of through InitializeForm. It is not an MDI child, so
				// LoadForm's reuse does not apply and each click builds a new one.
				SWKeyForm = new SoftwareKeyForm {PririRixConnection = PririRixConnection, StartPosition = FormStartPosition.CenterScreen, Owner = this, FormBorderStyle = FormBorderStyle.FixedDialog};
				// The key form is shown again for as long as it returns Retry, and any other
				// result closes the loop.
				while (SWKeyForm.ShowDialog() == DialogResult.Retry)
				{
				}

                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // explicitly here.
                SWKeyForm.Dispose();
                SWKeyForm = null;
            }
            catch (Exception exc)
            {
                var _ErrorForm = new ErrorMessageForm();
                _ErrorForm.GenericError("Line #:  1126", "Menu Event Handlers - SoftwreKeyFormMenuItem_Click", exc);
                _ErrorForm.ShowDialog();
            }
        }

        private void systemControlTableMenuItem_Click(object sender, EventArgs e)
        {
            LoadForm(FormNumbers.SystemControlForm);
        }

        #endregion //Utilities Menu

        #region Help Menu

        private void aboutPririRixMenuItem_Click(object sender, EventArgs e)
        {
            // Going through LoadForm means a second click focuses the open about form instead of
            // opening another.
            LoadForm(FormNumbers.AboutPririRixForm);
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new help object is created for each click of the item or each F1 press.
            var _Help = new HelpSystemClass();
			// The empty topic string opens help with no specific topic selected.
			_Help.ShowHelp(this, "");
        }

        #endregion

        #endregion
        #region Private Variables
        /// <summary>
        /// Designer container; Dispose disposes it together with the parts created on it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Backing field for PririRixConnection; this window disposes the object it holds.
        /// </summary>
        private ConnectionObject pririRixConnection;
        /// <summary>
        /// Backing field for MDIFormTitle, read once in the Load handler.
        /// </summary>
        private string mdiFormTitle;
        private MenuStrip menuStrip;
        /// <summary>
        /// Created on components, so it is disposed together with them.
        /// </summary>
        private ToolTip toolTip;
        private ToolStripMenuItem masterTablesMenuItem;
        /// <summary>
        /// Submenu of masterTablesMenuItem that holds the eight master report items.
        /// </summary>
        private ToolStripMenuItem MasterTablesReportMenu;
        private ToolStripSeparator toolStripSepMasterReports;
        private ToolStripMenuItem utilitiesMenuItem;
        private ToolStripMenuItem systemControlTableMenuItem;
        private ToolStripMenuItem securityGroupTableMenuItem;
        private ToolStripMenuItem securityUserTableMenuItem;
        /// <summary>
        /// Toolbar below the menu with four form buttons, whose Enabled states are set by the
        /// Security_ table methods.
        /// </summary>
        private ToolStrip toolStrip1;
        /// <summary>
        /// Opens the incident master form and is enabled together with incidentFormMenu.
        /// </summary>
        private ToolStripButton buttonIncidentMasterForm;
        private ToolStripSeparator toolBarSepUnitMaseter;
        /// <summary>
        /// Opens the inspection schedule form and is enabled together with
        /// inspectionScheduleMenuItem.
        /// </summary>
        private ToolStripButton buttonInspectionScheduleForm;
        private ToolStripSeparator toolBarSepRepairOrders;
        /// <summary>
        /// Opens the active inspection form and is enabled together with activeInspectionMenuItem.
        /// </summary>
        private ToolStripButton buttonActiveInspectionForm;
        private ToolStripSeparator toolBarSepFuelTickets;
        /// <summary>
        /// Opens the training schedule form and is enabled together with
        /// trainingScheduleFormMenuItem.
        /// </summary>
        private ToolStripButton buttonTrainingScheduleForm;
        private ToolStripMenuItem locationCodeTableMenuItem;
        private ToolStripMenuItem locationCodeReportMenuItem;
        private ToolStripMenuItem departmentCodeTableMenuItem;
        private ToolStripMenuItem departmentCodeReportMenuItem;
        private ToolStripSeparator toolStripSepDepartment;
        private ToolStripSeparator toolStripSepDepartmentCode;
        /// <summary>
        /// Opens the software key dialog, which is not an MDI child.
        /// </summary>
        private ToolStripMenuItem softwareKeyFormMenuItem;
        private ToolStripMenuItem databaseMaintenanceFormMenuItem;
        private ToolStripSeparator toolStripSepDatabaseMaintenance;
        private ToolStripMenuItem helpToolStripMenu;
        /// <summary>
        /// Carries the F1 shortcut set in SetHelpMenuItems.
        /// </summary>
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutPririRixMenuItem;
        private ToolStripMenuItem employeeMasterReportsMenuItem;
        private ToolStripMenuItem employeeMasterTableMenuItem;
        private ToolStripMenuItem jobCodeTableMenuItem;
        private ToolStripMenuItem jobCodeReportMenuItem;
        private ToolStripMenuItem TrainingClassCodeTableMenuItem;
        private ToolStripMenuItem TrainingClassCodeReportMenuItem;
        private ToolStripMenuItem incidentTableMenuItem;
        /// <summary>
        /// A leaf item that opens the incident master form, sharing its handler with
        /// buttonIncidentMasterForm.
        /// </summary>
        private ToolStripMenuItem incidentFormMenu;
        private ToolStripMenuItem InjuryClassCodeTableMenuItem;
        private ToolStripMenuItem InjuryClassCodeReportMenuItem;
        private ToolStripMenuItem illnessTypeCodeTableMenuItem;
        private ToolStripMenuItem illnessTypeCodeReportMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem incidentReportsMenuItem;
        private ToolStripMenuItem injuredEmployeeListMenuItem;
        private ToolStripMenuItem investigationTeamListMenuItem;
        private ToolStripMenuItem witnessStatementListMenuItem;
        private ToolStripMenuItem incidentRecommendationListMenuItem;
        private ToolStripMenuItem incidentPDFListMenuItem;
        private ToolStripMenuItem incidentPictureListMenuItem;
        private ToolStripMenuItem incidentMasterListMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem trainingModuleMenuItem;
        private ToolStripMenuItem trainingScheduleFormMenuItem;
        private ToolStripMenuItem trainingHistoryFormMenuItem;
        private ToolStripMenuItem inspectionModuleMenuItem;
        private ToolStripMenuItem inspectionScheduleMenuItem;
        private ToolStripMenuItem activeInspectionMenuItem;
        private ToolStripMenuItem postedInspectionMenuItem;
        private ToolStripMenuItem inspectionReportsMenuItem;
        private ToolStripMenuItem inspectionScheduleListMenuItem;
        private ToolStripMenuItem activeInspectionListMenuItem;
        private ToolStripMenuItem postedInspectionListMenuItem;
        private ToolStripMenuItem trainingReportsMenuItem;
        private ToolStripMenuItem trainingScheduleReportMenuItem;
        private ToolStripMenuItem trainingHistoryReportMenuItem;
        private ToolStripMenuItem insuranceCompanyTableMenuItem;
        private ToolStripMenuItem insuranceCompanyReportMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator5;
		#endregion//Private Variables

	}
}
