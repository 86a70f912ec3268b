/*
 * Gives typed access to the embedded Crystal Reports layout UserRpt01.rpt, which has no parameter
 * fields. UserRpt01 subclasses ReportClass, reports its embedded resource names, and exposes the
 * layout's six sections by fixed position. CachedUserRpt01 implements ICachedReport, so a report
 * source can create fresh UserRpt01 instances and cache them with the library's default timeout.
 * The setters ignore assigned values, so none of these settings can be changed at run time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace ElviTec.Utilities.SecurityForms.SecurityUserForm
{
    public class UserRpt01 : ReportClass
    {

        public UserRpt01()
        {
        }

        public override string ResourceName
        {
            get
            {
                // Only the file name; the setter discards assignments.
                return "UserRpt01.rpt";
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
                // Must equal this namespace plus ResourceName; renaming the .rpt file or moving
                // the class requires updating this string.
                return "ElviTec.Utilities.SecurityForms.SecurityUserForm.UserRpt01.rpt";
            }
            set
            {
                //  Do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {
            get
            {
                // Sections are reached by position 0 through 5, so reordering sections in the
                // layout silently remaps these accessors.
                return this.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            get
            {
                // This layout has two page header sections at indexes 1 and 2 and no group
                // sections, so the detail section is at index 3.
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get
            {
                // The report footer at index 4 comes before the page footer at index 5.
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
    }


    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedUserRpt01 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedUserRpt01()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable; the setter ignores assignments.
                return true;
            }
            set
            {
                //  Do nothing as a report is always cacheable
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false regardless of assignments.
                return false;
            }
            set
            {
                //  Do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Returns the library's default timeout; assigned values are dropped.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                //  Do nothing because it will be ignored...
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            UserRpt01 rpt = new UserRpt01();
            // Gives the new report this component's Site before returning it.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always returns null; the request is not read.
            string key = null;
            return key;
        }
    }
}
