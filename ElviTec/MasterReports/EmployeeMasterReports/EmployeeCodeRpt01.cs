/*
 * Binds an embedded Crystal Reports layout to a typed class and adds a cache-aware factory for it.
 * EmployeeCodeRpt01 names the layout resource and exposes its sections and parameter fields by
 * fixed position, so callers can reach them without string lookups. CachedEmployeeCodeRpt01
 * implements ICachedReport. It reports itself cacheable with the default timeout, shares no
 * database logon and supplies no custom cache key. Each call to CreateReport builds a fresh
 * report.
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

namespace ElviTec.MasterReports.EmployeeMasterReports
{
	/// <summary>
	/// Each accessor below indexes into the loaded layout, so the indexes must follow the section
	/// and parameter order stored in the .rpt. DetailSection4 is index 3, ahead of DetailSection2
	/// at index 4, so the index decides which section comes back, not the name.
	/// </summary>
	public class EmployeeCodeRpt01 : ReportClass
	{

		public EmployeeCodeRpt01()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "EmployeeCodeRpt01.rpt";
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
				// Combines the namespace with ResourceName; the empty setter discards any
				// assignment, so the resource cannot be redirected through this property.
				return "ElviTec.MasterReports.EmployeeMasterReports.EmployeeCodeRpt01.rpt";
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
		public Section DetailSection4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection3
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ActiveOnly
		{
			get
			{
				// Parameter order in the layout is ActiveOnly 0, FirstCode 1, LastCode 2;
				// reordering parameters in the .rpt would make these properties return the wrong
				// field.
				return DataDefinition.ParameterFields[0];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FirstCode
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_LastCode
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
	}
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedEmployeeCodeRpt01 : Component, ICachedReport
	{
		public CachedEmployeeCodeRpt01()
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
				// Fixed at false. The empty setter discards assignments, so logon sharing cannot
				// be switched on through this property.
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
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			EmployeeCodeRpt01 rpt;
			rpt = new EmployeeCodeRpt01();
			// Gives the new report this component's Site; every call returns a separate instance
			// rather than a shared one.
			rpt.Site = Site;

			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key;
			// Null for every request, so the request context is ignored and no request-specific
			// key is supplied.
			key = null;
			return key;
		}
	}
}
