/*
 * Gives typed access to the embedded Crystal Reports layout GroupRpt01.rpt. GroupRpt01 subclasses
 * ReportClass, reports the resource name under which the layout is embedded, and exposes each
 * report section by its fixed position. It also exposes the GroupID parameter. CachedGroupRpt01
 * implements ICachedReport, so a report source can create GroupRpt01 instances through
 * CreateReport and cache them with the library's default timeout. The property setters here ignore
 * assigned values, so these settings cannot be changed at run time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace ElviTec.Utilities.SecurityForms.GroupCodeForm
{
    public class GroupRpt01 : ReportClass
    {
        public GroupRpt01()
        {
        }

        public override string ResourceName
        {
            get
            {
                // Only the file name; the setter discards any assigned value.
                return "GroupRpt01.rpt";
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
                // Must equal this namespace plus ResourceName, so moving the class or renaming the
                // .rpt file requires changing this string as well.
                return "ElviTec.Utilities.SecurityForms.GroupCodeForm.GroupRpt01.rpt";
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
                // All section accessors index ReportDefinition.Sections by position, 0 through 8.
                // If sections are added or reordered in the .rpt layout, these names will return
                // the wrong sections.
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
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {
            get
            {
                // Index 2 is the outer group header and index 3 the inner one; the footers at 5
                // and 6 close them in reverse order.
                return this.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {
            get
            {
                // The page footer sits last at index 8, after the report footer at index 7.
                return this.ReportDefinition.Sections[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_GroupID
        {
            get
            {
                // Returns the first parameter field cast to IParameterField, so GroupID must stay
                // the layout's first parameter.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }
    }


    [System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGroupRpt01 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedGroupRpt01()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always reports the document as cacheable; assigned values are ignored.
                return true;
            }
            set
            {
                // Do nothing as a report is always cacheable
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false; the setter ignores assignments.
                return false;
            }
            set
            {
                // Do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default timeout constant; assigned values are ignored.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing because it will be ignored...
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            GroupRpt01 rpt = new GroupRpt01();
            // The new report shares this component's Site, so it sits in the same design or
            // hosting container.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always returns null; the request is never consulted.
            string key = null;
            return key;
        }

    }
}
