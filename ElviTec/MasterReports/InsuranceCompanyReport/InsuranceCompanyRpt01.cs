/*
 * Typed wrapper for the embedded InsuranceCompanyRpt01.rpt layout, exposing nine sections and two
 * parameter fields by fixed position. Every section and parameter property reads
 * ReportDefinition.Sections or DataDefinition.ParameterFields at a hard-coded index. A change to
 * the order of sections or parameters in the .rpt therefore silently shifts what each property
 * returns. The resource and generator properties return constants and ignore assignment.
 */
namespace ElviTec.MasterReports.InsuranceCompanyReport
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class InsuranceCompanyRpt01 : ReportClass
    {
        public InsuranceCompanyRpt01()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection1
        {
            get
            {
                // Sections by index: report header 0, page header 1, DetailSection1 2,
                // DetailSection2 3, DetailSection5 4, DetailSection3 5, DetailSection4 6, report
                // footer 7, page footer 8.
                return base.ReportDefinition.Sections[2];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection2
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection3
        {
            get
            {
                // The numeric suffix does not follow position: DetailSection3 is index 5, after
                // DetailSection5 at index 4.
                return base.ReportDefinition.Sections[5];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection4
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section DetailSection5
        {
            get
            {
                // Index 4 places this section between DetailSection2 and DetailSection3 in the
                // layout.
                return base.ReportDefinition.Sections[4];
            }
        }

        public override bool NewGenerator
        {
            get
            {
                // Constant true; assigning through the empty setter has no effect.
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
                // Namespace-qualified manifest name of the embedded .rpt; moving or renaming the
                // file changes that name, so this string has to follow.
                return "ElviTec.MasterReports.InsuranceCompanyReport.InsuranceCompanyRpt01.rpt";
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
                // The page footer is the last section, at index 8, after the report footer at
                // index 7.
                return base.ReportDefinition.Sections[8];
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
                // FirstCode is parameter 0 and LastCode is parameter 1; reordering them in the
                // .rpt swaps what these properties return.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection1
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
                // Bare file name of the resource, without the namespace prefix used in
                // FullResourceName.
                return "InsuranceCompanyRpt01.rpt";
            }
            set
            {
            }
        }
    }
}
