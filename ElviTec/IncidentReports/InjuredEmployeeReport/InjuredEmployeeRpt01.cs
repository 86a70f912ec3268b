using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ElviTec.IncidentReports.InjuredEmployeeReport
{
    /// <summary>
    /// Summary description for InjuredEmployeeRpt01.
    /// </summary>
    public class InjuredEmployeeRpt01 : ReportClass
    {
        /// <summary>
        /// Layout class for the embedded InjuredEmployeeRpt01.rpt. The constructor does nothing;
        /// the layout comes from the resource named below.
        /// </summary>
        public InjuredEmployeeRpt01()
        {
        }

        /// <summary>
        /// Short file name of the embedded layout. It must stay in step with FullResourceName.
        /// </summary>
        public override string ResourceName
        {
            get { return "InjuredEmployeeRpt01.rpt"; }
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

        /// <summary>
        /// Manifest resource name, made of namespace plus file name. Moving the .rpt to another
        /// folder or renaming the namespace changes the real name, and this string must follow.
        /// </summary>
        public override string FullResourceName
        {
            get { return "ElviTec.IncidentReports.InjuredEmployeeReport.InjuredEmployeeRpt01.rpt"; }
            set
            {
                // Do nothing but because this property is read/write you cannot
                // mark it with DesignerSerializationVisibility.Hidden. As long as you
                // do not include code here and you mark it [Browsable(false)] 
                // the Visual Studio Windows Forms designer will ignore it.
            }
        }

        /// <summary>
        /// Section accessors index by position, in the order the sections appear in the layout:
        /// report header, two page headers, two details, report footer, then page footer. Adding or
        /// removing a section in the .rpt shifts every later index.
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
        public Section DetailSection2
        {
            get { return ReportDefinition.Sections[4]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            // This layout has two detail sections, so the report footer sits at 5 rather than 4.
            get { return ReportDefinition.Sections[5]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooterSection1
        {
            get { return ReportDefinition.Sections[6]; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_FirstCode
        {
            // Parameter fields are also positional. FirstCode must stay first and LastCode second
            // in the layout's parameter list.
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
