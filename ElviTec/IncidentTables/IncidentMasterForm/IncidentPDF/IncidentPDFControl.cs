/*
 * Hosts the PDF records attached to an incident as a sub control with an edit view and a browse
 * view. The base raises CreateDataClassEvent to build an IncidentPDFFormDataProvider on the shared
 * connection, and InitializeFormControls to create the two views. FillTable then loads the rows
 * for one incident, setting the foreign key before the fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.DataProviders.IncidentTables.IncidentPDFTable;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard;
using ElviTec.Core.Controls;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.IncidentTables.IncidentMasterForm.IncidentPDF
{
    public class IncidentPDFControl : FormSubControl
    {
        private System.ComponentModel.IContainer components = null;

        public IncidentPDFControl()
            : base()
        {
            InitializeComponent();
            InitializeFormControls += new EventHandler(CustomerForm_InitializeFormControls);
            CreateDataClassEvent += new EventHandler(CustomerForm_CreateDataClassEvent);
        }

        private void CustomerForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            // The provider must exist before FillTable, which sets its ForeignKey;
            // InitializeFormDataProvider ties it to PririRixConnection and the INCIDENT_PDF form
            // number.
            FormData = new IncidentPDFFormDataProvider();
            FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.INCIDENT_PDF);
        }

        private void CustomerForm_InitializeFormControls(object sender, EventArgs e)
        {
            editControl = new IncidentPDFEditControl();
            browseControl = new IncidentPDFBrowseControl();
            // SetFormControls is called only after both fields are assigned, so it sees both
            // views.
            SetFormControls();
        }

        public void FillTable(int _foreignKey)
        {
            // ForeignKey is set before the fill so that the fill selects rows for that incident;
            // for example, FillTable(7) loads the PDFs of incident 7.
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
            this.Name = "IncidentPDFControl";
            this.Size = new Size(899, 528);
            this.ResumeLayout(false);
        }

    }
}
