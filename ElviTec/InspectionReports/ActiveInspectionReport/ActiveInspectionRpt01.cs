/*
 * Wraps an embedded Crystal Reports layout as a typed report and pairs it with a component that
 * hands out new copies of that report. ActiveInspectionRpt01 names the .rpt resource the engine
 * loads. It exposes eleven layout sections and two parameter fields by fixed position, so those
 * positions must match the order stored in the layout. CachedActiveInspectionRpt01 implements
 * ICachedReport: its fixed property values tell a caching report source how to treat the report,
 * and CreateReport builds an ActiveInspectionRpt01 that carries the component's Site.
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
namespace ElviTec.InspectionReports.ActiveInspectionReport
{
    public class ActiveInspectionRpt01 : ReportClass
    {
        public ActiveInspectionRpt01()
        {
        }

        public override string ResourceName
        {
            // Short file name of the embedded layout; FullResourceName below holds the
            // namespace-qualified form of the same file.
            get { return "ActiveInspectionRpt01.rpt"; }
            // Assignments are discarded, so the resource name stays fixed whatever a caller or
            // designer sets.
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            // Namespace prefix plus the short ResourceName, written out by hand. If the .rpt moves
            // or the namespace changes, this string must be edited to match.
            get { return "ElviTec.InspectionReports.ActiveInspectionReport.ActiveInspectionRpt01.rpt"; }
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
            // Sections are read by position, not by name: index 0 is the first section stored in
            // the layout. Reordering sections in the .rpt moves every property below onto a
            // different section.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection1
        {
            // Indexes 2 through 5 hold the four group headers in the order the layout stores them.
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection2
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection3
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
            get { return ReportDefinition.Sections[8]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection1
        {
            get { return ReportDefinition.Sections[9]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooterSection1
        {
            // Index 10 is the highest section index used, so the layout must hold at least eleven
            // sections for every getter here to resolve.
            get { return ReportDefinition.Sections[10]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FirstCode
        {
            // Parameters are positional too: index 0 is the first parameter defined in the layout,
            // whatever its name.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LastCode
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedActiveInspectionRpt01 : Component, ICachedReport
    {
        public CachedActiveInspectionRpt01()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always true, so a caching report source may keep instances of this report and reuse
            // them.
            get { return true; }
            set
            {
                // do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false: database logon details are not shared through the cache.
            get { return false; }
            set
            {
                // do nothing
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set
            {
                // do nothing
            }
        }

        public virtual ReportDocument CreateReport()
        {
            ActiveInspectionRpt01 rpt = new ActiveInspectionRpt01();
            // Each call builds a new report; copying Site gives it the same container services as
            // this component, or none when Site is null.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The key is null on every path, so no request gets a custom cache key.
            string key = null;

            key = null;

            return key;
        }
    }
}
