/*
 * Ties the layout file TrainingScheduleRpt01.rpt to a ReportClass and exposes its ten sections and
 * two parameter fields as typed properties, each read by fixed position.
 * CachedTrainingScheduleRpt01 adapts the report to Crystal Reports' ICachedReport interface. Each
 * CreateReport call returns a new TrainingScheduleRpt01 placed on the component's Site. The cache
 * settings are fixed values, and their setters discard any assignment. TrainingScheduleRptClass
 * creates TrainingScheduleRpt01 directly and supplies @FirstCode and @LastCode to the query behind
 * it.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;

namespace ElviTec.TrainingReports.TrainingScheduleReport
{
    /// <summary>
    /// Summary description for TrainingScheduleRpt01.
    /// </summary>
    public class TrainingScheduleRpt01 : ReportClass
    {
        public TrainingScheduleRpt01()
        {
        }

        public override string ResourceName
        {
            // This is the bare file name of the layout. FullResourceName must stay in step with it
            // if the file is renamed.
            get { return "TrainingScheduleRpt01.rpt"; }
            // The empty setter means that assigning another name has no effect. The same holds for
            // every overridden property in both classes.
            set { }
        }

        public override bool NewGenerator
        {
            // Always returns true, whatever was assigned.
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // This namespace-qualified name has to match the name under which the .rpt file is
            // embedded. Moving the file to another folder or namespace therefore means changing
            // this string.
            get { return "ElviTec.TrainingReports.TrainingScheduleReport.TrainingScheduleRpt01.rpt"; }
            set { }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection1
        {
            // The section properties follow the order of sections in the layout, not their names.
            // Index 3 is GroupHeaderSection4 and index 5 is GroupHeaderSection2.
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection4
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection5
        {
            // Indexes 4 and 5 are the positions that TrainingScheduleRptClass suppresses by number
            // for summary runs.
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
        {
            // The detail rows sit at index 6, after four group headers. Only one group footer
            // follows them.
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get { return ReportDefinition.Sections[7]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            // In this index order, the report footer comes before the page footer.
            get { return ReportDefinition.Sections[8]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooterSection1
        {
            get { return ReportDefinition.Sections[9]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FirstCode
        {
            // Parameter fields are also read by position. Reordering them in the layout would swap
            // what Parameter_FirstCode and Parameter_LastCode return.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LastCode
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
    }

    /// <summary>
    /// Takes the toolbox icon from the bitmap resource named report.bmp in the assembly that
    /// defines ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedTrainingScheduleRpt01 : Component, ICachedReport
    {
        public CachedTrainingScheduleRpt01()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always allows the report source to cache the documents that CreateReport builds.
            get{ return true; }
            set{ }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false, so cached copies are not told to share database logon information.
            get{ return false; }
            set{ }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library's default timeout. Because the setter is empty, it cannot be
            // changed per instance.
            get{ return CachedReportConstants.DEFAULT_TIMEOUT; }
            set{ }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call returns its own document instance. Passing the component's Site on keeps
            // the new report in the same site context.
            TrainingScheduleRpt01 rpt = new TrainingScheduleRpt01();
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // This stays null on every call, so the report source always falls back to its default
            // key.
            string key = null;
            // The default cache Key is generate by Report Source (ReportName + Locale)
            // if the result of GetCustomizedCacheKey() is null.
            // To customize, return a string that is unquie string for the
            // particular page / report / parameter combinations.
            return key;
        }
    }
}
