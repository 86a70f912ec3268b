/*
 * Binds an embedded Crystal Reports layout that has one group to a typed class and adds a
 * cache-aware factory for it. EmployeeCodeRpt02 names the layout resource and exposes its ten
 * sections and three parameter fields by fixed position. CachedEmployeeCodeRpt02 implements
 * ICachedReport. It reports itself cacheable with the default timeout, shares no database logon
 * and gives no custom cache key. CreateReport builds a new report sited in the same container.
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
	/// Sections run from index 0 to 9 in the order the .rpt stores them. The four detail sections
	/// occupy 3 to 6 in the order DetailSection1, DetailSection4, DetailSection2, DetailSection3,
	/// so their names do not follow their positions.
	/// </summary>
	public class EmployeeCodeRpt02 : ReportClass
	{
		public EmployeeCodeRpt02()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "EmployeeCodeRpt02.rpt";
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
				// Namespace plus ResourceName; the empty setter ignores assignments, so the layout
				// lookup name stays fixed.
				return "ElviTec.MasterReports.EmployeeMasterReports.EmployeeCodeRpt02.rpt";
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
		/// <summary>
		/// The group header sits between the page header and the details, which pushes
		/// DetailSection1 to index 3 and every later section one place further.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection1
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection4
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection3
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get
			{
				// Closes the group opened at index 2; the report footer and page footer follow at
				// 8 and 9.
				return ReportDefinition.Sections[7];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_ActiveOnly
		{
			get
			{
				// Parameter order is ActiveOnly 0, FirstCode 1, LastCode 2, matching the layout's
				// parameter list.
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
	public class CachedEmployeeCodeRpt02 : Component, ICachedReport
	{
		public CachedEmployeeCodeRpt02()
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
				// The shared default constant is returned regardless of any assignment, since the
				// setter is empty.
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		public virtual ReportDocument CreateReport()
		{
			EmployeeCodeRpt02 rpt;
			rpt = new EmployeeCodeRpt02();
			// Hands this component's Site to the newly built report; each call creates a new
			// instance.
			rpt.Site = Site;

			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key;
			// Null for every request; the request argument is not read.
			key = null;
			return key;
		}
	}
}
