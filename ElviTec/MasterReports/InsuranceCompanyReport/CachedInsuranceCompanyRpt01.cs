/*
 * Wraps InsuranceCompanyRpt01 as a Crystal Reports ICachedReport so that a report source can cache
 * it. Each call to CreateReport builds a new report instance. The constant property values declare
 * it cacheable with the default timeout and no shared database logon.
 */
namespace ElviTec.MasterReports.InsuranceCompanyReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedInsuranceCompanyRpt01 : Component, ICachedReport
    {
        public CachedInsuranceCompanyRpt01()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            // Site is copied so the new report shares the component container context of this
            // wrapper.
            InsuranceCompanyRpt01 rpt01 = new InsuranceCompanyRpt01();
            rpt01.Site = base.Site;
            return rpt01;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null whatever the request, so no customized cache key is supplied.
            string customizedCacheKey = null;
            return customizedCacheKey;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                // Constant true; the empty setter ignores assignment, as do the setters of the
                // timeout and logon properties.
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
    }
}
