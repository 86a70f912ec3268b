using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.DataProviders.IncidentTables.InvestigationTeamTable;
using ElviTec.Core.Standard;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.IncidentTables.IncidentMasterForm.InvestigationTeam
{
    /// <summary>
    /// Panel listing the investigation team members of one incident. Its data provider and its edit and browse controls
    /// are created in the handlers wired in the constructor.
    /// </summary>
    public class InvestigationTeamControl : FormSubControl
    {
        private System.ComponentModel.IContainer components = null;

        public InvestigationTeamControl()
            : base()
        {
            InitializeComponent();
            InitializeFormControls += new EventHandler(CustomerForm_InitializeFormControls);
            CreateDataClassEvent += new EventHandler(CustomerForm_CreateDataClassEvent);
        }

        private void CustomerForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            FormData = new InvestigationTeamFormDataProvider();
            FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.investigationTeamTable);
        }

        private void CustomerForm_InitializeFormControls(object sender, EventArgs e)
        {
            editControl = new InvestigationTeamEditControl();
            browseControl = new InvestigationTeamBrowseControl();
            // Both child controls are assigned before SetFormControls runs.
            SetFormControls();
        }

        public void FillTable(int _foreignKey)
        {
            // The key is set before filling so that the fill sees this incident rather than the
            // previous one.
            FormData.ForeignKey = _foreignKey;
            FormData.FillTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Name = "InvestigationTeamControl";
            this.Size = new Size(899, 528);
            this.ResumeLayout(false);
        }
    }
}
