/*
 * Hosts the check-list part of an active inspection inside a larger form. It supplies a data
 * provider and edit and browse controls through handlers on events inherited from FormSubControl,
 * and loads rows for one parent record through FillTable. The data provider is created in the
 * CreateDataClassEvent handler and bound to the shared connection with the check-list form number.
 * The edit and browse controls are created in the InitializeFormControls handler and passed on
 * through SetFormControls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.DataProviders;
using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
    public class ActiveInspectionCheckListControl : FormSubControl
    {
        private System.ComponentModel.IContainer components = null;

        #region ActiveInspectionCheckListControl Class Constructor/Destructors

        public ActiveInspectionCheckListControl()
        {
            InitializeComponent();
            // Both handlers are subscribed only after InitializeComponent has laid out the
            // control.
            InitializeFormControls += new EventHandler(CustomerForm_InitializeFormControls);
            CreateDataClassEvent += new EventHandler(CustomerForm_CreateDataClassEvent);
        }
        void CustomerForm_CreateDataClassEvent(object sender, EventArgs e)
        {
            FormData = new ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionCheckListTable.ActiveInspectionCheckListFormDataProvider();
            // The form number picks the check-list form's settings for this provider.
            FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.ActiveInspectionCheckListForm);
        }
        void CustomerForm_InitializeFormControls(object sender, EventArgs e)
        {
            editControl = new ActiveInspectionCheckListEditControl();
            browseControl = new ActiveInspectionCheckListBrowseControl();
            // SetFormControls runs only after both controls exist.
            SetFormControls();
        }
        public void FillTable(int _foreignKey)
        {
            // The key is stored before FillTable so the fill that follows uses it. FillTable
            // relies on FormData having been created by the CreateDataClassEvent handler.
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

        #endregion ActiveInspectionCheckListControl Class Constructor/Destructors

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ActiveInspectionCheckListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ActiveInspectionCheckListControl";
            this.Size = new System.Drawing.Size(899, 528);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
