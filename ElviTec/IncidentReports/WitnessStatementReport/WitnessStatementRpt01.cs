/*
 * Strongly typed Crystal Reports class for the witness statement layout. ReportClass loads the
 * .rpt from the embedded resource that FullResourceName names. The properties expose the report's
 * sections and its two parameter fields by fixed position. The resource property setters ignore
 * assignments.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using lc = CrystalDecisions.ReportSource;
using com = System.ComponentModel;
using System.ComponentModel;
using System.Drawing.Design;

namespace ElviTec.IncidentReports.WitnessStatementReport
{
    /// <summary>
    /// Typed wrapper over the embedded WitnessStatementRpt01.rpt layout.
    /// </summary>
    public class WitnessStatementRpt01 : ReportClass
    {
        /// <summary>
        /// The constructor is empty because the base class handles loading.
        /// </summary>
        public WitnessStatementRpt01() { }
        /// <summary>
        /// The short resource name is fixed; assigning to it has no effect.
        /// </summary>
        public override string ResourceName
        {
            get { return "WitnessStatementRpt01.rpt"; }
            set {}
        }
        /// <summary>
        /// Always true; the setter discards any value.
        /// </summary>
        public override bool NewGenerator
        {
            get { return true; }
            set {}
        }
        public override string FullResourceName
        {
            // This has to equal the embedded resource name, namespace plus file name, or the
            // layout cannot be found at load time.
            get { return "ElviTec.IncidentReports.WitnessStatementReport.WitnessStatementRpt01.rpt"; }
            set {}
        }
        /// <summary>
        /// These attributes hide each accessor from the property grid and from designer
        /// serialization.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {
            // Sections are read by index, so this relies on the .rpt keeping its report header at
            // position 0.
            get { return this.ReportDefinition.Sections[0]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {
            get { return this.ReportDefinition.Sections[1]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
        {
            // Position 2 is the second page header, ahead of the two detail sections at 3 and 4.
            get { return this.ReportDefinition.Sections[2]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {
            get { return this.ReportDefinition.Sections[3]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {
            get { return this.ReportDefinition.Sections[4]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get { return this.ReportDefinition.Sections[5]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {
            // The page footer is the last of the seven sections, at index 6.
            get { return this.ReportDefinition.Sections[6]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_FirstCode
        {
            // Parameter index 0 is taken as the first code of the selected range.
            get { return this.DataDefinition.ParameterFields[0]; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(com.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_LastCode
        {
            // Index 1 is the last code; reordering the parameters in the layout would swap what
            // these two accessors return.
            get { return this.DataDefinition.ParameterFields[1]; }
        }
    }
}
