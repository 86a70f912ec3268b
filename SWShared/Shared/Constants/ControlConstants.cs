/*
 * Holds shared constants with no behaviour of their own: four literal injury-case class strings
 * and six enums whose members are integer codes. Most enums give one value several names. An alias
 * is the same constant as the member it names, so code using either name compares equal, and a
 * switch cannot carry case labels for both names of one value. Because these are compile-time
 * constants, their values are copied into any code built against them, so changing a value means
 * rebuilding that code as well. Nothing here holds state or needs calls in a set order.
 */
namespace ElviTec.Core.Shared.Constants
{
    /// <summary>
    /// Injury-case classes, stored as the literal text the values are compared against, so the
    /// spelling and case matter.
    /// </summary>
    public class OSHA300ClassConstants
    {
        /// <summary>
        /// Each string is fixed at compile time, and ordinary string equality only matches text
        /// with this exact spelling, spacing and upper case; for example "Death" would not equal
        /// oshaDeath unless the comparing code ignores case.
        /// </summary>
        public const string oshaDeath = "DEATH";
        public const string oshaDaysAwayFromWork = "DAYS AWAY FROM WORK";
        public const string oshaJobRestriction = "JOB TRANSFER OR RESTRICTION";
        public const string oshaOtherRecordableCase = "OTHER RECORDABLE CASES";


    }

    /// <summary>
    /// Edit modes for data entry controls. The numbers are explicit, so they may be stored or
    /// compared as integers and should not be renumbered.
    /// </summary>
    public enum ControlModeEnum
    {
        /// <summary>
        /// NormalMode is 0, so an uninitialised ControlModeEnum field or default(ControlModeEnum)
        /// reads as NormalMode rather than NotSet, which is 21.
        /// </summary>
        NormalMode = 0,
        NormalModeSecondLevel = 1,
        ReadOnlyMode = 2,
        ReadOnlySecondLevelMode = 3,
        /// <summary>
        /// From here each name is an alias of one of the four numbered modes above. The eight names
        /// Normal through editMode all resolve to 0, so converting the value 0 back to text gives
        /// one of these names, and code should not rely on which one.
        /// </summary>
        Normal = NormalMode,
        NORMAL_STATUS = NormalMode,
        NoEditMode = NormalMode,
        SearchMode = NormalMode,
        Synchronized = NormalMode,
        Browse = NormalMode,
        Update = NormalMode,
        editMode = NormalMode,
        NormalSecondLevel = NormalModeSecondLevel,
        Edit = NormalModeSecondLevel,
        ReadOnly = ReadOnlyMode,
        View = ReadOnlyMode,
        ReadOnlySecondLevel = ReadOnlySecondLevelMode,
        ViewReference = ReadOnlySecondLevelMode,
        ReadOnlyEmbedded = ReadOnlySecondLevelMode,

        /// <summary>
        /// Posted modes follow the same pair pattern as 0 to 3, with the second-level variant one
        /// higher: PostedMode is 4, PostedSecondLevelMode is 5, and CLOSED_RECORD shares 4.
        /// </summary>
        PostedMode = 4,
        PostedSecondLevelMode = 5,
        PostedOnly = PostedMode,
        CLOSED_RECORD = PostedMode,
        PostedOnlySecondLevel = PostedSecondLevelMode,

        /// <summary>
        /// Single-level modes take 6 to 9, with browse before edit and plain before read-only.
        /// saveWorkToDateMode is 7, so once stored as a number it cannot be told apart from
        /// DataEditing.
        /// </summary>
        SingleLevelBrowseMode = 6,
        SingleLevelEditMode = 7,
        SingleLevelBrowseReadOnlyMode = 8,
        SingleLevelEditReadOnlyMode = 9,
        DataBrowsing = SingleLevelBrowseMode,
        DataEditing = SingleLevelEditMode,
        saveWorkToDateMode = SingleLevelEditMode,
        DataBrowsingReadOnly = SingleLevelBrowseReadOnlyMode,
        DataEditingReadOnly = SingleLevelEditReadOnlyMode,

        /// <summary>
        /// Values from 10 to 21 are single actions or states rather than level pairs. New,
        /// NEW_RECORD and addMode all equal Add at 10, and deleteMode equals Delete at 12.
        /// </summary>
        Add = 10,
        New = Add,
        NEW_RECORD = Add,
        addMode = Add,
        Copy = 11,
        Delete = 12,
        deleteMode = Delete,
        Inactive = 13,
        NoData = 14,
        BrowseNoData = 15,
        /// <summary>
        /// Search is 16, a separate value from SearchMode, which is an alias of NormalMode at 0, so
        /// the two names do not compare equal.
        /// </summary>
        Search = 16,
        SearchResults = 17,
        ApplicationPrint = 18,
        Preview = 19,
        ReadOnlyWithPDF = 20,
        /// <summary>
        /// NotSet has the highest value, 21, not 0, so a default or uninitialised value never
        /// equals it.
        /// </summary>
        NotSet = 21
    }


    /// <summary>
    /// Form identifiers grouped by module. In each module the table or detail forms use x8000 or
    /// 41000 upward, the lists use x9000 or 46000 upward, and within a group the values run
    /// consecutively. A new form must not reuse an existing number; a second name for the same form
    /// is an alias that carries its number.
    /// </summary>
    public enum FormNumbers
    {
        /// <summary>
        /// The two base numbers, 8000 and 9000, sit below every module block, and the lowest module
        /// block starts at 18000.
        /// </summary>
        BaseEditForm = 8000,
        GeneralReport = 9000,

        /// <summary>
        /// The incident module uses 18000 to 18006 for forms and 19000 to 19006 for lists. Items
        /// are not in the same order in the two ranges: incidentPDFTable is 18002 but
        /// incidentPDFList is 19005.
        /// </summary>
        incidentMasterForm = 18000,
        injuredEmployeeTable = 18001,
        incidentPDFTable = 18002,
        incidentPictureTable = 18003,
        investigationTeamTable = 18004,
        witnessStatementTable = 18005,
        incidentRecommendationTable = 18006,
        /// <summary>
        /// PririRixAdministration is another alias of 18000, so comparing it with IncidentMaster or
        /// INCIDENT_MASTER is true.
        /// </summary>
        IncidentMasterForm = incidentMasterForm,
        INCIDENT_MASTER = incidentMasterForm,
        IncidentMaster = incidentMasterForm,
        PririRixAdministration = incidentMasterForm,
        INCIDENT_PDF = incidentPDFTable,
        IncidentPictureForm = incidentPictureTable,
        WitnessStatementForm = witnessStatementTable,
        RecommendationForm = incidentRecommendationTable,

        incidentMasterList = 19000,
        injuredEmployeeList = 19001,
        investigationTeamList = 19002,
        witnessStatementList = 19003,
        incidentRecommendationList = 19004,
        incidentPDFList = 19005,
        incidentPictureList = 19006,
        IncidentMasterList = incidentMasterList,
        IncidentMasterListReport = incidentMasterList,
        IncidentMasterReport = incidentMasterList,
        INCIDENT_MASTER_REPORT = incidentMasterList,
        InjuredEmployeeList = injuredEmployeeList,
        InvestigationTeamList = investigationTeamList,
        InvestigationTeamReport = investigationTeamList,
        WitnessStatementList = witnessStatementList,
        IncidentRecommendationList = incidentRecommendationList,
        IncidentPDFList = incidentPDFList,
        IncidentPictureList = incidentPictureList,
        IncidentPictureReport = incidentPictureList,

        /// <summary>
        /// The shared code-table module runs from 28000 to 28008. The aliases that follow in this
        /// block resolve back to these nine numbers, apart from TrainingTypeListRpt.
        /// </summary>
        departmentCodeForm = 28000,
        TrainingClassCodeForm = 28001,
        jobTitleCodeForm = 28002,
        InjuryClassCodeForm = 28003,
        illnessTypeCodeForm = 28004,
        employeeMasterForm = 28005,
        locationCodeForm = 28006,
        insuranceCompanyForm = 28007,
        EmployeeTrainingForm = 28008,
        DepartmentCodeForm = departmentCodeForm,
        DepartmentCode = departmentCodeForm,
        Departments = departmentCodeForm,
        DepartmentCodeMaintenance = departmentCodeForm,
        DepartmentForm = departmentCodeForm,
        DepartmentCodeMaster = departmentCodeForm,
        Department = departmentCodeForm,
        ClassCodeMasterForm = TrainingClassCodeForm,
        TrainingClassCode = TrainingClassCodeForm,
        TrainingClassCodeMaster = TrainingClassCodeForm,
        TrainingClassTableForm = TrainingClassCodeForm,
        /// <summary>
        /// TrainingTypeListRpt refers to trainingScheduleForm, which is declared further down. C#
        /// enums allow that forward reference, so this name is 38000 and not a value in the 28000
        /// block.
        /// </summary>
        TrainingTypeListRpt = trainingScheduleForm,
        JobCodeForm = jobTitleCodeForm,
        JobTitleCode = jobTitleCodeForm,
        JobTitles = jobTitleCodeForm,
        JobTitleCodeMaintenance = jobTitleCodeForm,
        JobForm = jobTitleCodeForm,
        JobTitleCodeMaster = jobTitleCodeForm,
        JobTitle = jobTitleCodeForm,
        JobTitleForm = jobTitleCodeForm,
        JOB_TITLE = jobTitleCodeForm,
        JOB_TITLE_LIST = jobTitleCodeForm,
        InjuryClassForm = InjuryClassCodeForm,
        InjuryCodeMasterForm = InjuryClassCodeForm,
        InjuryClassCode = InjuryClassCodeForm,
        InjuryClass = InjuryClassCodeForm,
        IllnessTypeForm = illnessTypeCodeForm,
        IllnessCodeMasterForm = illnessTypeCodeForm,
        IllnessTypeCodeForm = illnessTypeCodeForm,
        IllnessTypeCode = illnessTypeCodeForm,
        IllnessType = illnessTypeCodeForm,
        EmployeeMasterForm = employeeMasterForm,
        Employees = employeeMasterForm,
        EmployeeTable = employeeMasterForm,
        EmployeeTableForm = employeeMasterForm,
        EMPLOYEE_LIST = employeeMasterForm,
        EMPLOYEE_TABLE = employeeMasterForm,
        EmployeeList = employeeMasterForm,
        EmployeeLIST = employeeMasterForm,
        EmployeeForm = employeeMasterForm,
        EmployeeCodeForm = employeeMasterForm,
        EmployeeTypeListTable = employeeMasterForm,
        TrainingEmployee = employeeMasterForm,
        LocationCodeForm = locationCodeForm,
        LocationCodeMasterForm = locationCodeForm,
        LocationCodeMaster = locationCodeForm,
        Locations = locationCodeForm,
        Location = locationCodeForm,
        LocationList = locationCodeForm,
        LocationForm = locationCodeForm,
        InspectionLocationCodeForm = locationCodeForm,
        TrainingLocationTableForm = locationCodeForm,
        InsuranceCompanyForm = insuranceCompanyForm,
        InsuranceCompanyMasterForm = insuranceCompanyForm,
        InsuranceCompanyCodeForm = insuranceCompanyForm,
        InsuranceCompany = insuranceCompanyForm,
        
        /// <summary>
        /// The code-table lists use 29000 to 29007, but their order differs from the forms:
        /// illnessTypeCodeList is 29005 while illnessTypeCodeForm is 28004. EmployeeTrainingForm at
        /// 28008 has no matching number in this range.
        /// </summary>
        departmentCodeList = 29000,
        TrainingClassCodeList = 29001,
        jobTitleCodeList = 29002,
        employeeMasterList = 29003,
        locationCodeList = 29004,
        illnessTypeCodeList = 29005,
        InjuryClassCodeList = 29006,
        insuranceCompanyList = 29007,
        DepartmentCodeListReport = departmentCodeList,
        DepartmentCodeReport = departmentCodeList,
        DepartmentReport = departmentCodeList,
        DepartmentCodeRpt = departmentCodeList,
        /// <summary>
        /// Names such as Form29000 and ST29004_LocationCodeTableMaintenance carry a number in the
        /// name, and that number matches the value of the member they alias.
        /// </summary>
        Form29000 = departmentCodeList,
        ClassCodeListReport = TrainingClassCodeList,
        TrainingClassCodeReport = TrainingClassCodeList,
        TrainingClassCodeRpt = TrainingClassCodeList,
        JobCodeListReport = jobTitleCodeList,
        JobTitleCodeReport = jobTitleCodeList,
        JobReport = jobTitleCodeList,
        JobTitleCodeRpt = jobTitleCodeList,
        Form29002 = jobTitleCodeList,
        EmployeeMasterListReport = employeeMasterList,
        EmployeeMasterReport = employeeMasterList,
        EmployeesCustomReport = employeeMasterList,
        EmployeeCode = employeeMasterList,
        LocationCodeListReport = locationCodeList,
        LocationCodeRpt = locationCodeList,
        LocationSpecificationReport = locationCodeList,
        ST29004_LocationCodeTableMaintenance = locationCodeList,
        IllnessTypeListReport = illnessTypeCodeList,
        IllnessTypeList = illnessTypeCodeList,
        IllnessTypeSpecificationReport = illnessTypeCodeList,
        SingleIllnessTypeSpecificationReport = illnessTypeCodeList,
        InjuryClassListReport = InjuryClassCodeList,
        InjuryClassCodeReport = InjuryClassCodeList,
        InjuryClassCodeRpt = InjuryClassCodeList,
        InjuryClassesCustomReport = InjuryClassCodeList,
        InsuranceCompanyListReport = insuranceCompanyList,
        InsuranceCompanyList = insuranceCompanyList,
        InsuranceCompanySpecificationReport = insuranceCompanyList,
        InsuranceCompaniesCustomReport = insuranceCompanyList,
        SingleInsuranceCompanySpecificationReport = insuranceCompanyList,

        /// <summary>
        /// Training uses 38000 to 38003 for forms and 39000 to 39001 for lists.
        /// </summary>
        trainingScheduleForm = 38000,
        trainingPDFForm = 38001,
        trainingEmployeeForm = 38002,
        trainingHistoryForm = 38003,
        TrainingScheduleForm = trainingScheduleForm,
        TrainingHistoryForm = trainingHistoryForm,

        trainingScheduleList = 39000,
        trainingHistoryList = 39001,
        TrainingScheduleListReport = trainingScheduleList,
        TrainingScheduleListRpt = trainingScheduleList,
        TrainingScheduleReport = trainingScheduleList,
        TrainingHistoryListReport = trainingHistoryList,
        TrainingHistoryReport = trainingHistoryList,

        /// <summary>
        /// The inspection forms are grouped by stage: schedule (41000 to 41001), active (41002 to
        /// 41004) and posted (41005 to 41007), then history, checklists and pictures from 41008 to
        /// 41012.
        /// </summary>
        inspectionScheduleForm = 41000,
        inspectionPDFForm = 41001,

        activeInspectionForm = 41002,
        activeInspectionPDFForm = 41003,
        activeInspectionRecommendationForm = 41004,

        /// <summary>
        /// RiskAssessment_Setup_41005 further down aliases this posted form at 41005, so the two
        /// names compare equal.
        /// </summary>
        postedInspectionForm = 41005,
        postedInspectionPDFForm = 41006,
        postedInspectionRecommendationForm = 41007,
        InspectionHistoryForm = 41008,
        KInspectionChecklistsForm = 41009,
        ActiveInspectionCheckListForm = 41010,
        activeInspectionPictureForm = 41011,
        postedInspectionPictureForm = 41012,
        InspectionScheduleForm = inspectionScheduleForm,
        Inspection_Setup_41000 = inspectionScheduleForm,
        SearchInspectionSchedule = inspectionScheduleForm,
        ActiveInspectionForm = activeInspectionForm,
        ActiveInspectionTableForm = activeInspectionForm,
        ActiveInspectionFormNumber = activeInspectionForm,
        KActiveInspectionRecommendationsForm = activeInspectionRecommendationForm,
        PostedInspectionForm = postedInspectionForm,
        KPostedInspectionForm = postedInspectionForm,
        RiskAssessment_Setup_41005 = postedInspectionForm,
        KPostedInspectionPDFForm = postedInspectionPDFForm,

        /// <summary>
        /// There is one list per inspection stage: schedule at 46000, active at 46001 and posted at
        /// 46002.
        /// </summary>
        inspectionScheduleList = 46000,
        activeInspectionList = 46001,
        postedInspectionList = 46002,
        InspectionScheduleListReport = inspectionScheduleList,
        InspectionScheduleRpt = inspectionScheduleList,
        Inspection_ScheduleReport_46000 = inspectionScheduleList,
        ActiveInspectionListReport = activeInspectionList,
        ActiveInspectionReport = activeInspectionList,
        ActiverInspectionList = activeInspectionList,
        PostedInspectionListReport = postedInspectionList,
        KPostedInspectionsRptForm = postedInspectionList,
        Inspection_PostedReport_46002 = postedInspectionList,
        /// <summary>
        /// Inspection_Report_19000 is assigned the literal 19000, which equals incidentMasterList.
        /// It therefore compares equal to IncidentMasterList and the other incident list aliases,
        /// not to any inspection list.
        /// </summary>
        Inspection_Report_19000 = 19000,

        /// <summary>
        /// System forms take 51000 to 51004. The user list and the system control report continue
        /// in the same block at 51005 and 51006 instead of using a separate list range.
        /// </summary>
        systemControlForm = 51000,
        securityGroupForm = 51001,
        securityUserForm = 51002,
        databaseMaintenanceForm = 51003,
        softwareKeyEntryForm = 51004,
        SystemControlForm = systemControlForm,
        GroupForm = securityGroupForm,
        SecurityGroupMasterForm = securityGroupForm,
        GROUPS = securityGroupForm,
        UserForm = securityUserForm,
        SecurityUserMasterForm = securityUserForm,
        SecurityUser = securityUserForm,
        DatabaseMaintenanceForm = databaseMaintenanceForm,
        SoftwareKeyEntryForm = softwareKeyEntryForm,

        securityUserList = 51005,
        SecurityUserReport = securityUserList,
        SystemControlReport = 51006,

        /// <summary>
        /// AboutPririRixForm is an alias of 63000, so both names compare equal.
        /// </summary>
        aboutElviTecForm = 63000,
        AboutPririRixForm = aboutElviTecForm
    }


    /// <summary>
    /// Standard list box widths, ordered from 110 for the narrowest to 610 for the widest.
    /// </summary>
    public enum ListBoxWidth
    {
        /// <summary>
        /// The five base widths rise 110, 180, 335, 470, 610, with tireIDWidth at 210 and Half at
        /// 305 in between. Every other name is an alias, so SSN, OneColumn and Column1Width are all
        /// 180.
        /// </summary>
        minimumWidth = 110,
        small = minimumWidth,
        mediumWidth = 180,
        _180 = mediumWidth,
        Medium = mediumWidth,
        SSN = mediumWidth,
        Column1Width = mediumWidth,
        OneColumn = mediumWidth,
        tireIDWidth = 210,
        /// <summary>
        /// Half is 305, exactly half of extendedWidth's 610.
        /// </summary>
        Half = 305,
        standardWidth = 335,
        _335 = standardWidth,
        Normal = standardWidth,
        largeWidth = 470,
        WIDE = largeWidth,
        PostedInspectionBrowse = largeWidth,
        extendedWidth = 610
    }

    /// <summary>
    /// The members take their declaration position starting at 0, so inserting a member shifts every
    /// value after it; the aliases at the end carry the value of the member they name.
    /// </summary>
    public enum SQLResult
    {
        /// <summary>
        /// With no values written, SqlConnectionOpened is 0 and each member is one more than the
        /// one before, up to SqlTransactionRolledBack at 10. default(SQLResult) is therefore
        /// SqlConnectionOpened.
        /// </summary>
        SqlConnectionOpened,
        SqlConnectionClosed,
        SqlConnectionFailed,
        SqlTransactionCreated,
        SqlTransactionFailed,
        SqlTransactionOpen,
        SqlTransactionClosed,
        SqlTransactionCommitted,
        SqlTransactionNotOpen,
        SqlTransactionDisposed,
        SqlTransactionRolledBack,
        /// <summary>
        /// NewTransactionStarted and Success both equal SqlTransactionCreated, which is 3, so a
        /// result of SqlTransactionCreated tests equal to Success.
        /// </summary>
        NewTransactionStarted = SqlTransactionCreated,
        Success = SqlTransactionCreated
    }

    /// <summary>
    /// The kind of value a search criterion holds, which decides how the value is compared.
    /// </summary>
    public enum TypeCriteriaEnum
    {
        /// <summary>
        /// stringCriteria is 0, so an unset TypeCriteriaEnum value counts as text. Anywhere and
        /// SearchCriteria are aliases of it, not separate kinds.
        /// </summary>
        stringCriteria = 0,
        String = stringCriteria,
        STRING_CRITERIA = stringCriteria,
        AlphaNumeric = stringCriteria,
        SearchCriteria = stringCriteria,
        Anywhere = stringCriteria,
        Text = stringCriteria,
        /// <summary>
        /// Key, Code and Control are numeric criteria at 1, the same value as
        /// LONG_INTEGER_CRITERIA.
        /// </summary>
        numericCriteria = 1,
        Numeric = numericCriteria,
        NumericCriteria = numericCriteria,
        LONG_INTEGER_CRITERIA = numericCriteria,
        Key = numericCriteria,
        Code = numericCriteria,
        Control = numericCriteria,
        /// <summary>
        /// The three distinct values are 0 to 2, so any other integer cast to this type matches no
        /// named member.
        /// </summary>
        dateCriteria = 2,
        Date = dateCriteria,
        DATE_CRITERIA = dateCriteria
    }
}
