/*
 * Wraps the embedded LocationCodeRpt01.rpt Crystal report in a strongly typed ReportClass, plus a
 * cacheable component that hands out new instances of it. The report class fixes its resource
 * names, exposes its nine sections and two parameter fields by position, and ignores any attempt
 * to set its overridden properties. The cached class declares itself cacheable, with the library
 * default timeout and no shared logon info, and builds a new report for each CreateReport call.
 */
using System;
using System.ComponentModel;

namespace ElviTec.MasterReports.LocationReport
{

    /// <summary>
    /// The accessors below only index into the loaded .rpt, so they stay correct only while the
    /// section and parameter order in that file matches these indices.
    /// </summary>
    public class LocationCodeRpt01 : CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public LocationCodeRpt01()
        {
        }

        /// <summary>
        /// The setters of these three properties discard the value, so the report always loads the
        /// same embedded resource.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "LocationCodeRpt01.rpt";
            }
            set
            {
                // Do nothing.  Can't change ResourceName for this report.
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
                // Do nothing.  Can't change NewGenerator for this report.
            }
        }

        /// <summary>
        /// This string must equal the manifest name of the embedded .rpt, which is the namespace
        /// path plus the file name. Moving or renaming the file or namespace without updating it
        /// stops the report from loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "ElviTec.MasterReports.LocationReport.LocationCodeRpt01.rpt";
            }
            set
            {
                // Do nothing.  Can't change FullResourceName for this report.
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Names do not follow index order: DetailSection5 is index 4, ahead of DetailSection3 and
        /// DetailSection4 at 5 and 6. Match a section to the layout by its index, not by the number
        /// in its name.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection3
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection4
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// Gets the report parameter 'FirstCode'.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FirstCode
        {
            get
            {
                // Index 0 is FirstCode and 1 is LastCode only while the parameters keep that order
                // in the .rpt.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        /// <summary>
        /// Gets the report parameter 'LastCode'.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_LastCode
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
    }

    /// <summary>
    /// Component form of the report for hosts that use ICachedReport; its properties are fixed and
    /// their setters ignore input.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedLocationCodeRpt01 : Component, CrystalDecisions.ReportSource.ICachedReport
    {

        public CachedLocationCodeRpt01() : base()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Uses the library's default cache timeout rather than a timeout specific to this report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call returns a new LocationCodeRpt01 carrying this component's Site, so callers
        /// never share a report instance through this method.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            LocationCodeRpt01 report = new LocationCodeRpt01();
            report.Site = this.Site;
            return report;
        }

        /// <summary>
        /// Returns null, so no customized cache key is supplied, and the request argument is never
        /// read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
