/*
 * Embeds the list of employees for one training schedule inside a parent form. The constructor
 * attaches two base-class events. One creates the employee provider with this control's connection
 * and the fixed employee form number; the other creates the edit and browse controls and registers
 * them. A parent calls FillTable with a schedule key to reload the list. FormData is read there,
 * so FillTable must come after the data event has run.
 */
namespace ElviTec.TrainingForm.TrainingScheduleForm.TrainingEmployee
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Core.Standard;
    using DataProviders.TrainingTables.TrainingEmployeeTable;
    using Constants = ElviTec.Core.Shared.Constants;

    /// <summary>
    /// Panel listing the employees enrolled in one training schedule. Its data provider and its
    /// edit and browse controls are created in the handlers wired in the constructor.
    /// </summary>
    public class TrainingEmployeeControl : FormSubControl
    {
        private System.ComponentModel.IContainer components = null;

        public TrainingEmployeeControl()
            : base()
        {
            // The designer layout is built first, before any handler is attached.
            this.InitializeComponent();
            this.InitializeFormControls += new EventHandler(this.TrainingEmployeeControl_InitializeFormControls);
            this.CreateDataClassEvent += new EventHandler(this.TrainingEmployeeControl_CreateDataClassEvent);
        }

        private void TrainingEmployeeControl_CreateDataClassEvent(object sender, EventArgs e)
        {
            this.FormData = new TrainingEmployeeFormDataProvider();
            // The form number is the fixed employee-form constant, not one handed in by a parent
            // form.
            this.FormData.InitializeFormDataProvider(this.PririRixConnection, Constants.FormNumbers.trainingEmployeeForm);
        }

        private void TrainingEmployeeControl_InitializeFormControls(object sender, EventArgs e)
        {
            this.editControl = new TrainingEmployeeEditControl();
            this.browseControl = new TrainingEmployeeBrowseControl();
            // Registration happens only after both controls exist.
            this.SetFormControls();
        }

        /// <summary>
        /// The key is set before filling, so the fill loads this schedule's employees.
        /// </summary>
        public void FillTable(int _foreignKey)
        {
            this.FormData.ForeignKey = _foreignKey;
            this.FormData.FillTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.Name = "TrainingEmployeeControl";
            this.Size = new Size(899, 528);
            this.ResumeLayout(false);
        }
    }
}
