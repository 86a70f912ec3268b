/*
 * Ties a Crystal Reports layout stored in the assembly to typed accessors, and adds a cache
 * component that builds that report on demand. IncidentMasterRpt01 reaches its sections and
 * parameters by position in the loaded definition, so its getters depend on the layout order
 * inside the .rpt. CachedIncidentMasterRpt01 answers the cache questions with fixed values and
 * creates a new IncidentMasterRpt01 on every CreateReport call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace ElviTec.IncidentReports.IncidentMasterReport {
	/// <summary>
	/// Summary description for IncidentMasterRpt01.
	/// </summary>
	public class IncidentMasterRpt01 :	ReportClass	
	{
		public IncidentMasterRpt01()
		{
		}
				
		/// <summary>
		/// Fixed name of the .rpt resource; the setter discards any value, so callers cannot point
		/// this class at another layout.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "IncidentMasterRpt01.rpt" ;
			}
			set
			{
				// Do nothing as setting is not allowed
			}
		}
		
		/// <summary>
		/// Sections are read by position, 0 through 7 across these properties; adding, removing or
		/// reordering sections in the .rpt shifts the indices, and each getter would then return a
		/// different section.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section DetailSection1
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section DetailSection3
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public Section PageFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		
		/// <summary>
		/// FirstCode is parameter 0 and LastCode is parameter 1, by position only; swapping their
		/// order in the .rpt would swap the value each property exposes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_FirstCode
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_LastCode
		{
			get
			{
				return DataDefinition.ParameterFields[1];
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
				// Do nothing as setting is not allowed
			}
		}
		
		/// <summary>
		/// Namespace-qualified form of ResourceName; renaming or moving the .rpt means changing
		/// both strings together.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "ElviTec.IncidentReports.IncidentMasterReport.IncidentMasterRpt01.rpt" ;
			}
			set
			{
				// Do nothing as setting is not allowed
			}
		}
	}

	/// <summary>
	/// Summary description for CachedIncidentMasterRpt01.
	/// </summary>
	[ToolboxBitmap (typeof(ExportOptions),"report.bmp")]
	public class CachedIncidentMasterRpt01 :	Component, ICachedReport	
	{
		public CachedIncidentMasterRpt01()
		{
		}
		
		/// <summary>
		/// Each cache setting in this class is a constant, and every setter ignores its value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				// Do nothing as setting is not allowed
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// Do nothing as setting is not allowed
			}
		}
		
		/// <summary>
		/// Uses the library's default timeout rather than a value of its own.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// Do nothing as setting is not allowed
			}
		}
		
		/// <summary>
		/// Each call builds a new report object and gives it this component's Site, so the report
		/// sits in the same container as the component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			IncidentMasterRpt01 rpt = new IncidentMasterRpt01();
			rpt.Site = this.Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The request is never read, so every call returns null.
			string key = null;
			
			// The default cache Key is generated by 
			// the ReportName + Current Culture + Parameter Fields + Database Login + Formulas + SQL Expression fields + Report Selection 
			// + Group Selection + Drill-Down
			return key;
		}
	}
}
