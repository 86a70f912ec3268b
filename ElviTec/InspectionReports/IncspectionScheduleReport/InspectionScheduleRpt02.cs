/*
 * Binds an embedded Crystal Reports layout to a typed class and exposes it through a component
 * that a report cache can ask for instances. InspectionScheduleRpt02 fixes the resource names and
 * maps six layout sections and one parameter field by position. The positions must therefore track
 * the section and parameter order saved in the .rpt. CachedInspectionScheduleRpt02 reports
 * constant cache settings and builds a new InspectionScheduleRpt02 on each CreateReport call.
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

namespace ElviTec.InspectionReports.IncspectionScheduleReport
{
    public class InspectionScheduleRpt02 : ReportClass
    {
        public InspectionScheduleRpt02()
        {
        }

        public override string ResourceName
        {
            // Fixed short name of the embedded layout; writes are ignored.
            get { return "InspectionScheduleRpt02.rpt"; }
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
            // Fully qualified resource name with the namespace prefix. It must be kept in step
            // with the namespace and file location by hand.
            get { return "ElviTec.InspectionReports.IncspectionScheduleReport.InspectionScheduleRpt02.rpt"; }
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
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportHeaderSection1
        {
            // Sections are fetched by index, so index 0 is whatever section the layout stores
            // first. This layout holds six sections, not the eleven of the other reports in this
            // group.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            // Two page headers sit at indexes 1 and 2, ahead of the single detail section.
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageFooterSection1
        {
            // Index 5 is the last section read, so the layout needs at least six sections.
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_NextDate
        {
            // This report has one parameter, read from slot 0; the layout must define it first.
            get { return DataDefinition.ParameterFields[0]; }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInspectionScheduleRpt02 : Component, ICachedReport
    {
        public CachedInspectionScheduleRpt02()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always true, so the report may be cached.
            get { return true; }
            set
            {
                // do nothing
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set
            {
                // do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
            // Builds a new report each time and hands it the component's Site.
            InspectionScheduleRpt02 rpt = new InspectionScheduleRpt02();
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null on every path, so no custom cache key is ever produced.
            string key = null;

            key = null;

            return key;
        }
    }
}
