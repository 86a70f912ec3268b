// Stand-in for Crystal Reports (namespaces CrystalDecisions.Shared and CrystalDecisions.ReportSource).
// No Crystal Reports runtime can be had here, so these are the plain types the program's reports name:
// export settings read by ReportDocument.Export, log-on settings that the stand-in accepts, and the
// cached-report contract its layout files implement.
using System;

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// A report parameter as the typed layouts return it. The program reads nothing from it.
    /// </summary>
    public interface IParameterField
    {
    }

    public enum ExportFormatType
    {
        PortableDocFormat,
        CharacterSeparatedValues,
        Excel,
        Text,
        CrystalReport
    }

    public enum ExportDestinationType
    {
        DiskFile
    }

    /// <summary>
    /// What to export and where. The stand-in writes plain delimited text whatever the format.
    /// </summary>
    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
        public ExportDestinationType ExportDestinationType { get; set; }
        public object ExportDestinationOptions { get; set; }

        public static DiskFileDestinationOptions CreateDiskFileDestinationOptions()
        {
            return new DiskFileDestinationOptions();
        }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ConnectionInfo
    {
        public string DatabaseName { get; set; }
        public string ServerName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }

    /// <summary>
    /// The request a cached report is built for. The program reads nothing from it.
    /// </summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    /// <summary>
    /// The members each Cached*Rpt* component of the program declares.
    /// </summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        // The stand-in keeps no report cache; this is only the time-out the cached components hand out.
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(20);
    }
}
