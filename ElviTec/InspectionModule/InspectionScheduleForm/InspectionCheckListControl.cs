/*
 * Shows the checklist rows of an inspection schedule as a sub-form. The data-class handler creates
 * the checklist data provider with this form's number. The control handler creates the matching
 * edit and browse controls and passes them to SetFormControls. FillTable sets the parent key and
 * reloads, so it relies on FormData having been created by the first handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ElviTec.DataProviders.InspectionTables.InspectionCheckListTable;
using ElviTec.Core.Controls;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;
using ElviTec.Core.Shared;
using ElviTec.Core.ResourceFiles;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionModule.InspectionScheduleForm
{
	public class InspectionCheckListControl: Core.Standard.FormSubControl
	{
		private System.ComponentModel.IContainer components = null;
		
		public InspectionCheckListControl() : base()
		{
			InitializeComponent();

			// These are subscriptions only; the base class decides when these events fire.
			InitializeFormControls += CustomerForm_InitializeFormControls;
			CreateDataClassEvent += CustomerForm_CreateDataClassEvent;
		}


		private void CustomerForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			FormData = new InspectionCheckListFormDataProvider();
			FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.KInspectionChecklistsForm);
		}

		private void CustomerForm_InitializeFormControls(object sender, EventArgs e)
		{
				editControl = new InspectionCheckListEditControl();
				browseControl = new InspectionCheckListBrowseControl();

				SetFormControls();
		}
		
		public void FillTable(int _foreignKey)
		{
			// ForeignKey is assigned before FillTable is called, so the fill runs with the new
			// parent key; calling FillTable(5) loads against key 5.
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
			//
			//InspectionCheckListControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "InspectionCheckListControl";
			this.Size = new System.Drawing.Size(899, 528);
			this.ResumeLayout(false);
		}
	}
}
