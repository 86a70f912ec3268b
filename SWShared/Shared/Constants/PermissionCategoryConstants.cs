/*
 * Holds the labels of the permission categories as constants, each led by a two-digit number; the
 * class has nothing else but an empty constructor.
 */
namespace ElviTec.Core.Shared.Constants
{
    public class PermissionCategoryConstants
    {
        /// <summary>
        /// Zero-padded prefixes make an ordinal string sort match the numbers, e.g. "05 - ..."
        /// sorts before "10 - ...".
        /// </summary>
        public const string incidentTables = "00 - INCIDENT TABLES";
        public const string incidentReports = "01 - INCIDENT REPORTS";
        public const string inspectionTables = "02 - INSPECTION TABLES";
        public const string inspectionReports = "03 - INSPECTION REPORTS";
        public const string trainingTables = "05 - TRAINING TABLES";
        public const string trainingReports = "06 - TRAINING REPORTS";
        public const string masterTables = "10 - MASTER TABLES";
        public const string masterReports = "11 - MASTER REPORTS";
        public const string utilities = "20 - UTILITIES";

        public PermissionCategoryConstants()
        {
        }
    }
}
