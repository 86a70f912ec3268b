/*
 * Supplies IncidentPictureRpt01 instances to the Crystal Reports caching host through
 * ICachedReport. Its settings are fixed: the report is always cacheable, never shares database
 * logon information, and uses the library's default cache timeout. Every setter discards the value
 * it is given.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing;

namespace ElviTec.IncidentReports.IncidentPictureReport
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedIncidentPictureRpt01 : Component, ICachedReport
    {
        public CachedIncidentPictureRpt01()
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
            // Assignments are ignored, so IsCacheable reads true whatever a caller sets.
            set
            {
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        public virtual ReportDocument CreateReport()
        {
            // A new report document is built on every call and is given this component's Site, so
            // it shares the same design-time site.
            IncidentPictureRpt01 rpt = new IncidentPictureRpt01();
            rpt.Site = this.Site;
            return rpt;
        }
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returning null supplies no customized cache key for the request.
            string key = null;
            return key;
        }
    }
}
