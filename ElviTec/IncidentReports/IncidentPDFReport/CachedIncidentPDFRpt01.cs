/*
 * Lets Crystal Reports' caching hand out IncidentPDFRpt01 documents through ICachedReport. The
 * report is marked cacheable, with the shared default timeout, no shared database logon and no
 * custom cache key, and a new report carrying this component's Site is built on each request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ElviTec.IncidentReports.IncidentPDFReport
{
    /// <summary>
    /// Summary description for CachedIncidentPDFRpt01.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedIncidentPDFRpt01 : Component, ICachedReport
    {
        public CachedIncidentPDFRpt01()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // The setter is empty, so assignments are discarded and this always reads true.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The timeout is the shared CachedReportConstants value, and setting it has no effect.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            IncidentPDFRpt01 rpt = new IncidentPDFRpt01();
            // The new report gets this wrapper's Site, so both sit in the same component site.
            rpt.Site = Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so no request-specific key is built here.
            String key = null;
            return key;
        }
    }
}
