/*
 * Answers per-group permission questions and validates users through stored procedures, and keeps
 * fixed maps from permission numbers to form and report names. The constructor fills nine
 * dictionaries and attaches a handler to the CreateSQLCommands event; that handler is the only
 * place the five commands are built, so it must have run before any query method. Each query
 * method takes the connection, the transaction and, for the permission checks, the group ID from
 * PririRixConnection at call time. The two permission checks can insert a permission row when the
 * database gives no boolean answer, and ValidateUser keeps the matched group ID and user code.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ElviTec.Core.Shared.SQLCommands.StandardCommand;
using ElviTec.Core.ResourceFiles;

namespace ElviTec.Core.Shared.SQLCommands.UtilityCommands
{
    public class PermissionCommands : StandardCommands
    {
        /// <summary>
        /// Built by the CreateSQLCommands handler and reused; each call only swaps the connection,
        /// transaction and parameter values.
        /// </summary>
        SqlCommand cmdSelectReadOnly;
        SqlCommand cmdSelectAllowed;
        SqlCommand cmdInsertPermission;
        SqlCommand cmdValidateUser;
        SqlCommand cmdHasSecurity;

        /// <summary>
        /// Set only by PermissionCommands_ValidateUser: a matched row's values, or 0 and an empty
        /// string when no row matches. The permission checks read PririRixConnection.GroupID
        /// instead, not this field.
        /// </summary>
        int groupID;
        string userCode;

        /// <summary>
        /// Each map is filled once in the constructor, keyed by permission number; the properties
        /// below hand out these same instances, so a change made by a caller is seen by every later
        /// reader.
        /// </summary>
        Dictionary<int, string> incidentTableDictionary = new Dictionary<int, string>();
        Dictionary<int, string> incidentTableReportDictionary = new Dictionary<int, string>();

        Dictionary<int, string> inspectionTableDictionary = new Dictionary<int, string>();
        Dictionary<int, string> inspectionTableReportDictionary = new Dictionary<int, string>();

        Dictionary<int, string> trainingTableDictionary = new Dictionary<int, string>();
        Dictionary<int, string> trainingTableReportDictionary = new Dictionary<int, string>();

        Dictionary<int, string> masterTableDictionary = new Dictionary<int, string>();
        Dictionary<int, string> masterTableReportsDictionary = new Dictionary<int, string>();

        Dictionary<int, string> utilitiesDictionary = new Dictionary<int, string>();

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so a duplicate number inside
        /// any Create method would make this constructor fail.
        /// </summary>
        public PermissionCommands()
        {
            CreateIncidentTableDictionary();
            CreateIncidentTableReportDictionary();

            CreateInspectionTableDictionary();
            CreateInspectionTableReportDictionary();

            CreateTrainingTableDitionary();
            CreateTrainingTableReportDitionary();

            CreateMasterTableDictionary();
            CreateMasterTableReportsDictionary();

            CreateUtilitiesDictionary();

            // Only subscribes; the command fields stay null until the CreateSQLCommands event is
            // raised.
            CreateSQLCommands += new System.EventHandler(PermissionCommands_CreateSQLCommands);
        }

        /// <summary>
        /// Each run replaces all five commands with new ones. Parameter names must match the stored
        /// procedures' own; cmdHasSecurity takes none, and cmdInsertPermission is shared by both
        /// permission checks.
        /// </summary>
        void PermissionCommands_CreateSQLCommands(object sender, System.EventArgs e)
        {
            cmdSelectReadOnly = new SqlCommand();
            cmdSelectReadOnly.CommandType = CommandType.StoredProcedure;
            cmdSelectReadOnly.CommandText = "dbo.SecurityReadOnlyPermissionSelect";
            cmdSelectReadOnly.Parameters.Add("@GroupID", SqlDbType.Int);
            cmdSelectReadOnly.Parameters.Add("@PermissionNumber", SqlDbType.Int);

            cmdSelectAllowed = new SqlCommand();
            cmdSelectAllowed.CommandType = CommandType.StoredProcedure;
            cmdSelectAllowed.CommandText = "dbo.SecurityAllowedPermissionSelect";
            cmdSelectAllowed.Parameters.Add("@GroupID", SqlDbType.Int);
            cmdSelectAllowed.Parameters.Add("@PermissionNumber", SqlDbType.Int);

            cmdInsertPermission = new SqlCommand();
            cmdInsertPermission.CommandType = CommandType.StoredProcedure;
            cmdInsertPermission.CommandText = "dbo.SecurityIndividualPermissionInsert";
            cmdInsertPermission.Parameters.Add("@GroupID", SqlDbType.Int);
            cmdInsertPermission.Parameters.Add("@PermissionNumber", SqlDbType.Int);
            cmdInsertPermission.Parameters.Add("@PermissionName", SqlDbType.VarChar);
            cmdInsertPermission.Parameters.Add("@PermissionCategory", SqlDbType.VarChar);

            cmdValidateUser = new SqlCommand();
            cmdValidateUser.CommandType = CommandType.StoredProcedure;
            cmdValidateUser.CommandText = "dbo.SecurityUserTableValidateUser";
            cmdValidateUser.Parameters.Add("@UserName", SqlDbType.VarChar);
            cmdValidateUser.Parameters.Add("@Password", SqlDbType.VarChar);

            cmdHasSecurity = new SqlCommand();
            cmdHasSecurity.CommandType = CommandType.StoredProcedure;
            cmdHasSecurity.CommandText = "dbo.SecurityUserTableRequireSecurity";
        }

        /// <summary>
        /// Gives false with no database call when PririRixConnection.GroupID is 0. Otherwise the
        /// stored value decides: "True" gives true, "False" gives false. With no usable value and a
        /// non-null _permissionName, a permission row is inserted, and false is still returned.
        /// </summary>
        public bool PermissionCommands_GetReadOnly(int _permissionNumber, string _permissionName, string _permissionCategory)
        {
            bool b = new bool();

            if (PririRixConnection.GroupID == 0)
            {
                return false;
            }
            else
            {
                cmdSelectReadOnly.Connection = PririRixConnection.SqlConnection;
                cmdSelectReadOnly.Transaction = PririRixConnection.SqlTransaction;
                cmdSelectReadOnly.Parameters["@GroupID"].Value = PririRixConnection.GroupID;
                cmdSelectReadOnly.Parameters["@PermissionNumber"].Value = _permissionNumber;
                // bool.TryParse accepts only "True" or "False" in any letter case, so a null
                // result, DBNull (text ""), or a number such as 1 (text "1") all count as no
                // usable value.
                object o = cmdSelectReadOnly.ExecuteScalar();

                if (o != null && bool.TryParse(o.ToString(), out b))
                {
                    return b;
                }
                else if (_permissionName != null)
                {
                    cmdInsertPermission.Connection = PririRixConnection.SqlConnection;
                    cmdInsertPermission.Transaction = PririRixConnection.SqlTransaction;
                    cmdInsertPermission.Parameters["@GroupID"].Value = PririRixConnection.GroupID;
                    cmdInsertPermission.Parameters["@PermissionCategory"].Value = _permissionCategory;
                    cmdInsertPermission.Parameters["@PermissionNumber"].Value = _permissionNumber;
                    cmdInsertPermission.Parameters["@PermissionName"].Value = _permissionName;
                    cmdInsertPermission.ExecuteNonQuery();
                }
                // Reached after an insert or when _permissionName is null; the new row's value is
                // not read back, so a first call for a new permission number always answers false.
                b = false;
                return b;
            }
        }

        /// <summary>
        /// Has no GroupID 0 shortcut, so group 0 is queried like any other group.
        /// </summary>
        public bool PermissionsCommand_GetAllowed(int _permissionNumber, string _permissionName,string _permissionCategory)
        {
            cmdSelectAllowed.Connection = PririRixConnection.SqlConnection;
            cmdSelectAllowed.Transaction = PririRixConnection.SqlTransaction;
            cmdSelectAllowed.Parameters["@GroupID"].Value = PririRixConnection.GroupID;
            cmdSelectAllowed.Parameters["@PermissionNumber"].Value = _permissionNumber;
            bool b = new bool();
            object o = cmdSelectAllowed.ExecuteScalar();
            // A missing or unparsable result is treated as not allowed, unless a permission name is
            // supplied: then the row is recorded as allowed, and that is returned.
            if (o != null && bool.TryParse(o.ToString(), out b))
            {
                return b;
            }
            else if (_permissionName != null)
            {
                cmdInsertPermission.Connection = PririRixConnection.SqlConnection;
                cmdInsertPermission.Transaction = PririRixConnection.SqlTransaction;
                cmdInsertPermission.Parameters["@GroupID"].Value = PririRixConnection.GroupID;
                cmdInsertPermission.Parameters["@PermissionCategory"].Value = _permissionCategory;
                cmdInsertPermission.Parameters["@PermissionNumber"].Value = _permissionNumber;
                cmdInsertPermission.Parameters["@PermissionName"].Value = _permissionName;
                cmdInsertPermission.ExecuteNonQuery();
                // In the same unknown-permission case GetReadOnly answers false, so a newly
                // inserted permission is reported as allowed but not read-only.
                return true;
            }
            // Reached only when the query gives no usable value and _permissionName is null;
            // nothing is inserted.
            b = false;
            return b;
        }

        /// <summary>
        /// The result is unboxed straight to int: a count of 3 gives true, 0 or a negative gives
        /// false, and a null or non-int result throws instead of returning.
        /// </summary>
        public bool PermissionCommands_HasSecurity()
        {
            cmdHasSecurity.Connection = PririRixConnection.SqlConnection;
            cmdHasSecurity.Transaction = PririRixConnection.SqlTransaction;

            int i = (int)cmdHasSecurity.ExecuteScalar();

            if (i > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the GroupID of the first matching row, or 0 when none match; any further
        /// matching rows are ignored. A DBNull in either column makes its cast throw.
        /// </summary>
        public int PermissionCommands_ValidateUser(string _userName, string _password)
        {
            cmdValidateUser.Connection = PririRixConnection.SqlConnection;
            cmdValidateUser.Transaction = PririRixConnection.SqlTransaction;
            cmdValidateUser.Parameters["@UserName"].Value = _userName;
            cmdValidateUser.Parameters["@Password"].Value = _password;

            // The rows read below are taken from SQLDataTable, which this code relies on FillTable
            // to load from the command's result.
            FillTable(cmdValidateUser);

            if (SQLDataTable.Rows.Count > 0)
            {
                DataRow row = SQLDataTable.Rows[0];

                groupID = (int)row["GroupID"];

                userCode = (string)row["UserCode"];

                return groupID;
            }
            else
            {
                groupID = 0;
                userCode = "";
                return 0;
            }
        }

        public Dictionary<int, string> IncidentTableDictionary
        {
            get { return incidentTableDictionary; }
        }

        public Dictionary<int, string> IncidentTableReportDictionary
        {
            get { return incidentTableReportDictionary; }
        }

        public Dictionary<int, string> InspectionTableDictionary
        {
            get { return inspectionTableDictionary; }
        }

        public Dictionary<int, string> InspectionTableReportDictionary
        {
            get { return inspectionTableReportDictionary; }
        }

        public Dictionary<int, string> TrainingTableDictionary
        {
            get { return trainingTableDictionary; }
        }

        public Dictionary<int, string> TraininTableReportDictionary
        {
            get { return trainingTableReportDictionary; }
        }

        public Dictionary<int, string> MasterTableDictionary
        {
            get { return masterTableDictionary; }
        }

        public Dictionary<int, string> MasterTableReportsDictionary
        {
            get { return masterTableReportsDictionary; }
        }

        public Dictionary<int, string> UtilitiesDictionary
        {
            get { return utilitiesDictionary; }
        }

        /// <summary>
        /// The last value stored by PermissionCommands_ValidateUser; 0 before any call or after a
        /// call with no match.
        /// </summary>
        public int GroupID
        {
            get { return groupID; }
        }

        /// <summary>
        /// Null before any validation, empty after a validation with no match.
        /// </summary>
        public string UserCode
        {
            get { return userCode; }
        }

        /// <summary>
        /// Key ranges by area: 18000 incident forms, 19000s incident reports, 28000s and 29000s
        /// master forms and reports, 38000s and 39000s training, 41000s and 46000s inspection,
        /// 51000s utilities.
        /// </summary>
        private void CreateIncidentTableDictionary()
        {
            incidentTableDictionary.Add(18000, FormNames.IncidentMasterForm);
        }

        private void CreateIncidentTableReportDictionary()
        {
            incidentTableReportDictionary.Add(19000, ReportNames.IncidentMasterList);
            incidentTableReportDictionary.Add(19001, ReportNames.InjuredEmployeeList);
            incidentTableReportDictionary.Add(19002, ReportNames.InvestigationTeamList);
            incidentTableReportDictionary.Add(19003, ReportNames.WitnessStatementList);
            incidentTableReportDictionary.Add(19004, ReportNames.IncidentRecommendationList);
            incidentTableReportDictionary.Add(19005, ReportNames.IncidentPDFList);
            incidentTableReportDictionary.Add(19006, ReportNames.IncidentPictureList);
        }

        private void CreateInspectionTableDictionary()
        {
            inspectionTableDictionary.Add(41000, FormNames.InspectionScheduleForm);
            inspectionTableDictionary.Add(41002, FormNames.ActiveInspectionForm);
            inspectionTableDictionary.Add(41005, FormNames.PostedInspectionForm);
        }

        private void CreateInspectionTableReportDictionary()
        {
            inspectionTableReportDictionary.Add(46000, FormNames.InspectionScheduleList);
            inspectionTableReportDictionary.Add(46001, FormNames.ActiveInspectionList);
            inspectionTableReportDictionary.Add(46002, FormNames.PostedInspectionList);
        }

        private void CreateTrainingTableDitionary()
        {
            trainingTableDictionary.Add(38000, FormNames.TrainingScheduleForm);
            trainingTableDictionary.Add(38003, FormNames.TrainingHistoryForm);
        }

        private void CreateTrainingTableReportDitionary()
        {
            trainingTableReportDictionary.Add(39000, FormNames.TrainingScheduleList);
            trainingTableReportDictionary.Add(39001, FormNames.TrainingHistoryList);
        }

        /// <summary>
        /// Entries are added out of numeric order and Dictionary promises no enumeration order, so
        /// a caller needing numeric order must sort the keys.
        /// </summary>
        private void CreateMasterTableDictionary()
        {
            masterTableDictionary.Add(28001, FormNames.TrainingClassCodeForm);
            masterTableDictionary.Add(28000, FormNames.DepartmentCodeForm);
            masterTableDictionary.Add(28005, FormNames.EmployeeCodeForm);
            masterTableDictionary.Add(28002, FormNames.JobTitleCodeForm);
            masterTableDictionary.Add(28006, FormNames.LocationCodeForm);
            masterTableDictionary.Add(28003, FormNames.InjuryClassForm);
            masterTableDictionary.Add(28004, FormNames.IllnessTypeForm);
            masterTableDictionary.Add(28007, FormNames.InsuranceCompanyForm);
        }

        private void CreateMasterTableReportsDictionary()
        {
            masterTableReportsDictionary.Add(29001, ReportNames.TrainingClassCodeList);
            masterTableReportsDictionary.Add(29000, ReportNames.DepartmentCodeList);
            masterTableReportsDictionary.Add(29003, ReportNames.EmployeeCodeList);
            masterTableReportsDictionary.Add(29002, ReportNames.JobTitleCodeList);
            masterTableReportsDictionary.Add(29004, ReportNames.LocationCodeList);
            masterTableReportsDictionary.Add(29005, ReportNames.IllnessTypeList);
            masterTableReportsDictionary.Add(29006, ReportNames.InjuryClassList);
            masterTableReportsDictionary.Add(29007, ReportNames.InsuranceCompanyList);
        }

        private void CreateUtilitiesDictionary()
        {
            utilitiesDictionary.Add(51003, FormNames.DatabaseMaintenanceForm);
            utilitiesDictionary.Add(51001, FormNames.SecurityGroupForm);
            utilitiesDictionary.Add(51002, FormNames.SecurityUserForm);
            utilitiesDictionary.Add(51000, FormNames.SystemControlForm);
            utilitiesDictionary.Add(51004, FormNames.SoftwareKeyEntryForm);
        }
    }
}
