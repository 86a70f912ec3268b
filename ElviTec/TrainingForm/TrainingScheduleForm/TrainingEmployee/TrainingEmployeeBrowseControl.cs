namespace ElviTec.TrainingForm.TrainingScheduleForm.TrainingEmployee
{
    using System;
    using Core.DataProvider;
    using Core.Standard.BrowseControl;
    using Core.Shared;
    using DataProviders.TrainingTables.TrainingEmployeeTable;

    /// <summary>
    /// Lists the attendance rows of a training schedule, with the preview button hidden.
    /// </summary>
    public class TrainingEmployeeBrowseControl : IntermediateBrowseControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TrainingEmployeeBrowseControl ()
        {
            this.InitializeComponent();
            // Provider setup waits for the InitializeBrowseControls event, where it reads
            // FormData's connection and FormNumber.
            this.InitializeBrowseControls += this.TrainingEmployeeBrowseControl_InitializeBrowseControls;
            this.HasPreviewButton = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        private void TrainingEmployeeBrowseControl_InitializeBrowseControls(object sender, System.EventArgs e)
        {
            // A new provider is made each time the event is raised. It is initialised with the
            // form's connection and number, and this control keeps no field for it.
            TrainingEmployeeFormDataProvider provider = new TrainingEmployeeFormDataProvider();
            provider.InitializeFormDataProvider(this.FormData.PririRixConnection, this.FormNumber);
        }
    }
}
