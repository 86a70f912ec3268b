using System;
using System.Drawing;
using System.Windows.Forms;

using ElviTec.DataProviders.TrainingTables.TrainingPDFTable;
using ElviTec.Core.Standard;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.TrainingForm.TrainingScheduleForm.TrainingSchedulePDF
{
    /// <summary>
    /// Panel listing the documents attached to one training schedule. Its data provider and its
    /// edit and browse controls are created in the handlers wired in the constructor.
    /// </summary>
    public class TrainingSchedulePDFControl : FormSubControl
    {
        private System.ComponentModel.IContainer components = null;

        public TrainingSchedulePDFControl()
            : base()
        {
            InitializeComponent();
            InitializeFormControls += new EventHandler(TrainingSchedulePDFControl_InitializeFormControls);
            CreateDataClassEvent += new EventHandler(TrainingSchedulePDFControl_CreateDataClassEvent);
        }

        private void TrainingSchedulePDFControl_CreateDataClassEvent(object sender, EventArgs e)
        {
            FormData = new TrainingPDFFormDataProvider();
            FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.trainingPDFForm);
        }

        private void TrainingSchedulePDFControl_InitializeFormControls(object sender, EventArgs e)
        {
            editControl = new TrainingSchedulePDFEditControl();
            browseControl = new TrainingSchedulePDFBrowseControl();
            SetFormControls();
        }

        public void FillTable(int _foreignKey)
        {
            // The key is set before filling so that the fill sees this schedule rather than the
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
            this.Name = "TrainingSchedulePDFControl";
            this.Size = new Size(899, 528);
            this.ResumeLayout(false);
        }
    }
}
