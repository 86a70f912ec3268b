/*
 * Typed wrapper for the embedded IllnessTypeCodeRpt01.rpt layout, exposing its five sections and
 * two parameter fields by position. Each accessor reads ReportDefinition.Sections or
 * DataDefinition.ParameterFields at a fixed index. The properties therefore stay correct only
 * while the order of sections and parameters in the .rpt matches these indexes. The overridden
 * resource properties return constants and ignore assignment.
 */
namespace ElviTec.MasterReports.IllnessTypeReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class IllnessTypeCodeRpt01 : ReportClass
    {
        public IllnessTypeCodeRpt01()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
        {
            get
            {
                // Sections run in this order: report header 0, page header 1, detail 2, report
                // footer 3, page footer 4.
                return base.ReportDefinition.Sections[2];
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Fixed at true; the empty setter discards any assigned value.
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
                // Namespace-qualified name of the embedded .rpt; it has to change if the file or
                // its folder namespace is renamed.
                return "ElviTec.MasterReports.IllnessTypeReport.IllnessTypeCodeRpt01.rpt";
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section PageHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_FirstCode
        {
            get
            {
                // FirstCode is parameter 0 and LastCode is parameter 1.
                return base.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_LastCode
        {
            get
            {
                return base.DataDefinition.ParameterFields[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        public override string ResourceName
        {
            get
            {
                // Short file name of the same resource, without the namespace prefix used by
                // FullResourceName.
                return "IllnessTypeCodeRpt01.rpt";
            }
            set
            {
            }
        }
    }
}
