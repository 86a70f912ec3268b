/*
 * Gives typed access to one embedded Crystal Reports layout and offers it through a component a
 * report cache can use. InspectionScheduleRpt01 returns fixed resource names, from which the
 * engine loads the .rpt. It maps eleven layout sections and two parameter fields to properties by
 * index, and those indexes only hold while the .rpt keeps its current section and parameter order.
 * CachedInspectionScheduleRpt01 answers the ICachedReport questions with constant values, and
 * CreateReport supplies a new InspectionScheduleRpt01 that shares the component's Site.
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
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
namespace ElviTec.InspectionReports.IncspectionScheduleReport
{
    public class InspectionScheduleRpt01 : ReportClass
    {
        public InspectionScheduleRpt01()
        {
        }

        public override string ResourceName
        {
            // Must name the embedded .rpt file exactly; the setter below ignores any attempt to
            // change it.
            get { return "InspectionScheduleRpt01.rpt"; }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            // Constant true; a value written to this property is dropped.
            get { return true; }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            // Keeps the folder spelling "IncspectionScheduleReport" from the namespace. The full
            // resource name has to match the embedded file's qualified name character for
            // character.
            get { return "ElviTec.InspectionReports.IncspectionScheduleReport.InspectionScheduleRpt01.rpt"; }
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
            // Each section getter takes a slot of ReportDefinition.Sections by number. Slot 0 is
            // the report header only while the layout keeps its current section order.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupHeaderSection2
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
            // Slots 6 and 7 are the two detail sections that follow the four group headers.
            get { return ReportDefinition.Sections[6]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection2
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
            // Slot 10 is the last one read. A layout with fewer than eleven sections leaves this
            // getter without a section to return.
            get { return ReportDefinition.Sections[10]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FirstCode
        {
            // Parameter fields are reached by number as well: slot 0 here and slot 1 below. The
            // layout must define at least two parameters, in this order, for both getters to
            // resolve.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LastCode
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
    }

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInspectionScheduleRpt01 : Component, ICachedReport
    {
        public CachedInspectionScheduleRpt01()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Constant true: the cache may hold on to this report.
            get { return true; }
            set
            {
                // do nothing
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Constant false, so logon details are not shared between cached reports.
            get { return false; }
            set
            {
                // do nothing
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library's default timeout; writing a value has no effect.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set
            {
                // do nothing
            }
        }

        public virtual ReportDocument CreateReport()
        {
            InspectionScheduleRpt01 rpt = new InspectionScheduleRpt01();
            // A fresh report per call; the component keeps no reference to it after returning, and
            // the Site is passed through unchanged.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null on every path, so no request gets a key of its own.
            string key = null;

            key = null;

            return key;
        }
    }
}
