/*
 * Presents an embedded Crystal Reports layout as a typed report class and offers it to a report
 * cache through a component. PostedInspectionRpt01 supplies fixed resource names and reaches
 * eleven sections and two parameter fields by index, so the indexes depend on the order saved in
 * the .rpt. CachedPostedInspectionRpt01 gives constant answers to the ICachedReport settings, and
 * its CreateReport returns a new PostedInspectionRpt01 sited like the component.
 * PostedInspectionRptClass assigns a PostedInspectionRpt01 directly rather than going through this
 * component.
 */
using CrystalDecisions.Shared;
using System.Drawing;
using CrystalDecisions.ReportSource;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using CrystalDecisions;
using System.ComponentModel.Design.Serialization;
namespace ElviTec.InspectionReports.PostedInspectionReport
{
    public class PostedInspectionRpt01 : ReportClass
    {
        public PostedInspectionRpt01()
        {
        }

        public override string ResourceName
        {
            // Name of the embedded .rpt; the setter throws away any assigned value.
            get { return "PostedInspectionRpt01.rpt"; }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            // Returns true no matter what was assigned.
            get { return true; }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            // Must equal the qualified name under which the .rpt is embedded. Nothing derives it
            // from ResourceName, so both need editing together.
            get { return "ElviTec.InspectionReports.PostedInspectionReport.PostedInspectionRpt01.rpt"; }
            set
            {
                // do nothing
            }
        }

        // For each section of the report, this property will expose the
        // corresponding section in code.  However, you must first
        // enable the property by changing the value of the
        // DesignerSerializationVisibility attribute from Hidden to
        // DesignerSerializationVisibility.Visible
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection1
        {
            // Index 0 of ReportDefinition.Sections is the first section in the stored layout.
            // Every later getter depends on the sections keeping their saved order.
            get { return ReportDefinition.Sections[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            // The four group headers occupy indexes 2 to 5, and the two detail sections follow at
            // 6 and 7.
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection1
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1
        {
            // Index 8 is the only group footer, placed after both detail sections.
            get { return ReportDefinition.Sections[8]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get { return ReportDefinition.Sections[9]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageFooterSection1
        {
            // The highest index read is 10, so at least eleven sections must exist.
            get { return ReportDefinition.Sections[10]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FirstCode
        {
            // Slot 0 is the first parameter in the layout and slot 1 the second.
            // PostedInspectionRptClass also fills query parameters named @FirstCode and @LastCode
            // on its data provider.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LastCode
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPostedInspectionRpt01 : Component, ICachedReport
    {
        public CachedPostedInspectionRpt01()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // True, so a cache may reuse the report.
            get { return true; }
            set
            {
                // do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            // False: logon details are kept per report rather than shared.
            get { return false; }
            set
            {
                // do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            // Returns the library's default timeout; writes are ignored.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set
            {
                // do nothing
            }
        }

        public virtual ReportDocument CreateReport()
        {
            PostedInspectionRpt01 rpt = new PostedInspectionRpt01();
            // A new report per call, given this component's Site.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always null, so requests get no custom key.
            string key = null;

            key = null;

            return key;
        }
    }
}
