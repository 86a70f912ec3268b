/*
 * Wraps the embedded report definition BasicRpt01.rpt as a typed Crystal Reports document, and
 * supplies a cache-aware factory for it. BasicRpt01 points the engine at its resource and exposes
 * the definition's five sections and two parameter fields by position, so the property names hold
 * only while the .rpt keeps that order. CachedBasicRpt01 is a component that the Crystal caching
 * layer can ask for a fresh BasicRpt01, whether it may be cached, and for how long.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ElviTec.MasterReports.BasicReport
{
    public class BasicRpt01 : ReportClass
    {
    public BasicRpt01()
    {
    }
    
    /// <summary>
    /// This and FullResourceName are fixed: their setters discard any value, so the report always
    /// loads BasicRpt01.rpt from the ElviTec.MasterReports.BasicReport namespace.
    /// </summary>
    public override string ResourceName
    {
    get
    {
    return "BasicRpt01.rpt";
    }
    set
        {
        // Do nothing..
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
        // Do nothing..
        }
    }

    public override string FullResourceName
    {
    get
    {
    return "ElviTec.MasterReports.BasicReport.BasicRpt01.rpt";
    }
    set
        {
        // Do nothing..
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
    {
    get
        {
        // Sections are looked up by index in the loaded definition. Indices 0 to 4 map to report
        // header, page header, detail, report footer and page footer, so index 3 is the report
        // footer and 4 the page footer. Reordering sections in the .rpt changes what each property
        // returns.
        return ReportDefinition.Sections[0];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
    {
    get
        {
        return ReportDefinition.Sections[1];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
    {
    get
        {
        return ReportDefinition.Sections[2];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
    {
    get
        {
        return ReportDefinition.Sections[3];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
    {
    get
        {
        return ReportDefinition.Sections[4];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_FirstCode
    {
    get
        {
        // Parameters are positional as well: field 0 is exposed as FirstCode and field 1 as
        // LastCode, whatever names the definition gives them.
        return DataDefinition.ParameterFields[0];
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IParameterField Parameter_LastCode
    {
    get
        {
        return DataDefinition.ParameterFields[1];
        }
    }
}
/// <summary>
/// The cache settings are hidden from the designer, and every setter ignores its value, so they are
/// constant: cacheable, database logon info not shared, and the default timeout.
/// </summary>
[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public class CachedBasicRpt01 : Component, ICachedReport
{
    public CachedBasicRpt01()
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
        // Do Nothing..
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
        // Do Nothing..
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual TimeSpan CacheTimeOut
    {
    get
        {
        return CachedReportConstants.DEFAULT_TIMEOUT;
        }
        set
        {
        // Do Nothing..
        }
    }

    /// <summary>
    /// Builds a new BasicRpt01 on every call rather than reusing one, and passes on this
    /// component's Site so the report shares the same site.
    /// </summary>
    public virtual ReportDocument CreateReport()
    {
    BasicRpt01 basicrpt01Tmp = new BasicRpt01();
    basicrpt01Tmp.Site = Site;
    return basicrpt01Tmp;
    }

    /// <summary>
    /// Returns null for every request, so the request context never changes the cache key.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
    string key = null;
    // Default key will be used
    return key;
    }
}
}
