namespace ElviTec.Core.Shared.Constants
{
    /// <summary>
    /// Injury-case classes, stored as the literal text the values are compared against, so the
    /// spelling and case matter.
    /// </summary>
    public class OSHA300ClassConstants
    {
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
        NormalMode = 0,
        NormalModeSecondLevel = 1,
        ReadOnlyMode = 2,
        ReadOnlySecondLevelMode = 3,

        PostedMode = 4,
        PostedSecondLevelMode = 5,

        SingleLevelBrowseMode = 6,
        SingleLevelEditMode = 7,
        SingleLevelBrowseReadOnlyMode = 8,
        SingleLevelEditReadOnlyMode = 9
    }


    /// <summary>
    /// Form identifiers grouped by module. In each module the table or detail forms use x8000 or
    /// 41000 upward, the lists use x9000 or 46000 upward, and within a group the values run
    /// consecutively. A new entry must not reuse an existing number.
    /// </summary>
    public enum FormNumbers
    {
        incidentMasterForm = 18000,
        injuredEmployeeTable = 18001,
        incidentPDFTable = 18002,
        incidentPictureTable = 18003,
        investigationTeamTable = 18004,
        witnessStatementTable = 18005,
        incidentRecommendationTable = 18006,

        incidentMasterList = 19000,
        injuredEmployeeList = 19001,
        investigationTeamList = 19002,
        witnessStatementList = 19003,
        incidentRecommendationList = 19004,
        incidentPDFList = 19005,
        incidentPictureList = 19006,

        departmentCodeForm = 28000,
        TrainingClassCodeForm = 28001,
        jobTitleCodeForm = 28002,
        InjuryClassCodeForm = 28003,
        illnessTypeCodeForm = 28004,
        employeeMasterForm = 28005,
        locationCodeForm = 28006,
        insuranceCompanyForm = 28007,
        
        departmentCodeList = 29000,
        TrainingClassCodeList = 29001,
        jobTitleCodeList = 29002,
        employeeMasterList = 29003,
        locationCodeList = 29004,
        illnessTypeCodeList = 29005,
        InjuryClassCodeList = 29006,
        insuranceCompanyList = 29007,

        trainingScheduleForm = 38000,
        trainingPDFForm = 38001,
        trainingEmployeeForm = 38002,
        trainingHistoryForm = 38003,

        trainingScheduleList = 39000,
        trainingHistoryList = 39001,

        inspectionScheduleForm = 41000,
        inspectionPDFForm = 41001,

        activeInspectionForm = 41002,
        activeInspectionPDFForm = 41003,
        activeInspectionRecommendationForm = 41004,

        postedInspectionForm = 41005,
        postedInspectionPDFForm = 41006,
        postedInspectionRecommendationForm = 41007,

        inspectionScheduleList = 46000,
        activeInspectionList = 46001,
        postedInspectionList = 46002,

        systemControlForm = 51000,
        securityGroupForm = 51001,
        securityUserForm = 51002,
        databaseMaintenanceForm = 51003,
        softwareKeyEntryForm = 51004,

        securityUserList = 51005,

        aboutElviTecForm = 63000
    }


    /// <summary>
    /// Standard list box widths, ordered from 110 for the narrowest to 610 for the widest.
    /// </summary>
    public enum ListBoxWidth
    {
        minimumWidth = 110,
        mediumWidth = 180,
        tireIDWidth = 210,
        standardWidth = 335,
        largeWidth = 470,
        extendedWidth = 610
    }

    /// <summary>
    /// No values are assigned explicitly, so each member takes its declaration position starting at
    /// 0. Inserting a member shifts every value after it.
    /// </summary>
    public enum SQLResult
    {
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
        SqlTransactionRolledBack
    }

    /// <summary>
    /// The kind of value a search criterion holds, which decides how the value is compared.
    /// </summary>
    public enum TypeCriteriaEnum
    {
        stringCriteria = 0,
        numericCriteria = 1,
        dateCriteria = 2
    }
}
