using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ElviTec.TrainingReports.TrainingHistoryReport
{

	// Report Definition
	public class TrainingHistoryRpt01 : ReportClass
	{
		// Constructor
		public TrainingHistoryRpt01() : base()
		{
		}

		// The name of the report.
		public override string ResourceName
		{
			get
			{
				return "TrainingHistoryRpt01.rpt";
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


		// The name (including namespace) of the report.
		public override string FullResourceName
		{
			get
			{
				return "ElviTec.TrainingReports.TrainingHistoryReport.TrainingHistoryRpt01.rpt";
			}
			set
			{
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportHeaderSection1
		{
			// Report Header
			get
			{
				return ReportDefinition.Sections[0];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageHeaderSection1
		{
			// Page Header
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section DetailSection1
		{
			// Detail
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
				return ReportDefinition.Sections[7];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterSection1
		{
			// Report Footer
			get
			{
				return ReportDefinition.Sections[8];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section PageFooterSection1
		{
			// Page Footer
			get
			{
				return ReportDefinition.Sections[9];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_FirstCode
		{
			// Parameter Fields
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_LastCode
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
	}

	// This is the report document wrapper for enabling caching
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedTrainingHistoryRpt01 : Component, ICachedReport
	{
		public CachedTrainingHistoryRpt01() : base()
		{
		}

		// Indicates if the report should be cached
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

		// Whether the cached report can be shared for different users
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

		// The length of time the report should be cached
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

		// Creates a new instance of the report
		public virtual ReportDocument CreateReport()
		{
			TrainingHistoryRpt01 rpt = new TrainingHistoryRpt01();
			// set the site to current report document
			rpt.Site = this.Site;
			return rpt;
		}

		// Key used to identify a request - used in caching customization per request
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			// If the key is null or empty string, the default caching based on report name and parameter
			// fields will be used.
			return key;
		}
	}
}
