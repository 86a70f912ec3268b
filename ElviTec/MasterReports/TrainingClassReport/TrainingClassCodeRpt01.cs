/*
 * Wraps the embedded TrainingClassCodeRpt01.rpt Crystal report in a strongly typed ReportClass,
 * plus a cacheable component that creates it on demand. The report class pins its resource names
 * and exposes five sections by position: report header, page header, one detail section, report
 * footer and page footer. It also exposes the FirstCode and LastCode parameter fields by position.
 * The cached component is cacheable with the default timeout, does not share logon info and
 * supplies no custom cache key.
 */
using System;
using System.ComponentModel;

namespace ElviTec.MasterReports.TrainingClassReport
{

    /// <summary>
    /// Section and parameter accessors are plain index lookups into the loaded definition, so
    /// reordering sections or parameters in the .rpt shifts what each property returns without any
    /// error.
    /// </summary>
    public class TrainingClassCodeRpt01 : CrystalDecisions.CrystalReports.Engine.ReportClass
    {

        public TrainingClassCodeRpt01()
        {
        }

        /// <summary>
        /// Writes to ResourceName, NewGenerator and FullResourceName are ignored, so the values
        /// below always apply.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "TrainingClassCodeRpt01.rpt";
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
        /// Must match the manifest name of the embedded .rpt, namespace path plus file name, or the
        /// report cannot be loaded.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "ElviTec.MasterReports.TrainingClassReport.TrainingClassCodeRpt01.rpt";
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

        /// <summary>
        /// The report footer is index 3 because this layout has a single detail section; the page
        /// footer follows last at index 4.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {
            get
            {
                return this.ReportDefinition.Sections[4];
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
                // FirstCode is read from position 0 and LastCode from position 1, matching the
                // parameter order defined in the .rpt.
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
    /// Its setters accept and drop any value, so caching behaviour is fixed: cacheable, not sharing
    /// database logon info, default timeout.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedTrainingClassCodeRpt01 : Component, CrystalDecisions.ReportSource.ICachedReport
    {

        public CachedTrainingClassCodeRpt01() : base()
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

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // A new report is built on every call and given this component's Site, so no instance
            // is shared between callers.
            TrainingClassCodeRpt01 report = new TrainingClassCodeRpt01();
            report.Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // A null key means this component supplies no customized cache key, and the request is
            // not inspected.
            string key = null;
            return key;
        }
    }
}
