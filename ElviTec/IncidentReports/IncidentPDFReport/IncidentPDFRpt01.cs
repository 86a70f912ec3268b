using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ElviTec.IncidentReports.IncidentPDFReport
{
    /// <summary>
    /// Summary description for IncidentPDFRpt01.
    /// </summary>
    public class IncidentPDFRpt01 : ReportClass
    {
        /// <summary>
        /// Layout class for the embedded IncidentPDFRpt01.rpt. The constructor does nothing; the
        /// layout comes from the resource named below.
        /// </summary>
        public IncidentPDFRpt01()
        {
        }

        public override string ResourceName
        {
            get { return "IncidentPDFRpt01.rpt"; }
            set
            {
                // Do nothing but because this property is read/write you cannot
                // mark it with DesignerSerializationVisibility.Hidden. As long as you
                // do not include code here and you mark it [Browsable(false)] 
                // the Visual Studio Windows Forms designer will ignore it.
            }
        }

        public override bool NewGenerator
        {
            get { return true; }
            set
            {
                // Do nothing but because this property is read/write you cannot
                // mark it with DesignerSerializationVisibility.Hidden. As long as you
                // do not include code here and you mark it [Browsable(false)] 
                // the Visual Studio Windows Forms designer will ignore it.
            }
        }

        public override string FullResourceName
        {
            // Manifest resource name, made of namespace plus file name. It must change with any
            // move or rename of the .rpt or its namespace.
            get { return "ElviTec.IncidentReports.IncidentPDFReport.IncidentPDFRpt01.rpt"; }
            set
            {
                // Do nothing but because this property is read/write you cannot
                // mark it with DesignerSerializationVisibility.Hidden. As long as you
                // do not include code here and you mark it [Browsable(false)] 
                // the Visual Studio Windows Forms designer will ignore it.
            }
        }

        /// <summary>
        /// Sections are indexed by position in layout order: report header, two page headers, one
        /// detail, report footer, then page footer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection1
        {
            get { return ReportDefinition.Sections[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection1
        {
            get { return ReportDefinition.Sections[1]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2
        {
            get { return ReportDefinition.Sections[2]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
        {
            get { return ReportDefinition.Sections[3]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            // With a single detail section, index 4 here is the report footer, while in
            // InjuredEmployeeRpt01 it is the second detail section. The same index reaches
            // different sections in the two layouts.
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooterSection1
        {
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FirstCode
        {
            // FirstCode and LastCode are read by position, so their order in the layout's
            // parameter list must stay fixed.
            get { return DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LastCode
        {
            get { return DataDefinition.ParameterFields[1]; }
        }
    }
}
