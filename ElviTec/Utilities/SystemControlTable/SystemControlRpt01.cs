using CrystalDecisions.CrystalReports.Engine;
namespace ElviTec.Utilities.SystemControlTable
{
    /// <summary>
    /// Typed wrapper for the embedded SystemControlRpt01.rpt.
    /// </summary>
    public class SystemControlRpt01 : ReportClass
    {
        public SystemControlRpt01()
        {
        }

        public override string ResourceName
        {
            get
            {
                // The name is fixed, so the setter ignores any value.
                return "SystemControlRpt01.rpt";
            }
            set
            {
                // Do nothing...
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                //  Do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                // This is namespace plus file name and must match the embedded resource name.
                return "ElviTec.Utilities.SystemControlTable.SystemControlRpt01.rpt";
            }
            set
            {
                //  Do nothing
            }
        }
    }
}
