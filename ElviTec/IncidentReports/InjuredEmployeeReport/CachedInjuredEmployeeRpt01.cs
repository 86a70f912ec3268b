/*
 * Lets Crystal Reports' caching hand out InjuredEmployeeRpt01 documents through ICachedReport. The
 * report is cacheable with the shared default timeout, and it uses no shared database logon and no
 * custom cache key. Each request gets a new report carrying this component's Site.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ElviTec.IncidentReports.InjuredEmployeeReport
{
    /// <summary>
    /// Summary description for CachedInjuredEmployeeRpt01.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedInjuredEmployeeRpt01 : Component, ICachedReport
    {
        public CachedInjuredEmployeeRpt01()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The empty setter discards assignments, so this is always true.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false: database logon information is not shared, and setting it has no
            // effect.
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the common CachedReportConstants timeout instead of a per-report value.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            InjuredEmployeeRpt01 rpt = new InjuredEmployeeRpt01();
            // Passes this wrapper's Site to the report before returning it.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null is returned on every request; no request-specific cache key is built.
            String key = null;
            return key;
        }
    }
}
