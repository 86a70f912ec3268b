/*
 * Binds an embedded injury class code layout to a typed class and adds a cache-aware factory for
 * it. InjuryClassCodeRpt01 exposes five sections and two parameter fields by fixed position.
 * CachedInjuryClassCodeRpt01 implements ICachedReport as cacheable, with the default timeout, no
 * shared logon and no custom key. It creates a new report on each CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Resources;
using System.Windows.Forms;

namespace ElviTec.MasterReports.InjuryClassReport
{
	/// <summary>
	/// Five sections, indexed 0 to 4: report header, page header, one detail section, report
	/// footer, then page footer. The indexes must match the order stored in the .rpt.
	/// </summary>
	public class InjuryClassCodeRpt01 : ReportClass
	{
		public InjuryClassCodeRpt01()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "InjuryClassCodeRpt01.rpt";
			}
			set
			{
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
			}
		}
		public override string FullResourceName
		{
			get
			{
				// Namespace plus ResourceName; assignments are discarded by the empty setter.
				return "ElviTec.MasterReports.InjuryClassReport.InjuryClassCodeRpt01.rpt";
			}
			set
			{
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FirstCode
		{
			get
			{
				// This layout has only two parameters, FirstCode at index 0 and LastCode at index
				// 1, with no ActiveOnly field before them.
				return DataDefinition.ParameterFields[0];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_LastCode
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
	}
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedInjuryClassCodeRpt01 : Component, ICachedReport
	{
		public CachedInjuryClassCodeRpt01()
		{
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				// Always the shared default constant; the setter discards assigned values.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			InjuryClassCodeRpt01 rpt;
			rpt = new InjuryClassCodeRpt01();
			// Passes this component's Site to the new report; each call yields a separate
			// instance.
			rpt.Site = Site;

			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key;
			// Null for every request, so no request-specific cache key is supplied.
			key = null;
			return key;
		}
	}
}
