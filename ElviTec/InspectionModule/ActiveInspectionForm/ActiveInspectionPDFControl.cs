/*
 * Hosts the PDF part of an active inspection on the shared FormSubControl base. The constructor
 * subscribes two handlers that the base class raises. One creates the PDF form data provider and
 * connects it with the PDF form number; the other builds the PDF edit and browse views and passes
 * them to SetFormControls. FillTable then loads the rows for one parent key, so FormData must be
 * created before it is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ElviTec.DataProviders.ActiveInspectionTables.ActiveInspectionPDFTable;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.Standard.EditControl;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.InspectionModule.ActiveInspectionForm
{
	/// <summary>
	/// Sub-panel for PDF documents attached to an active inspection. It pairs the PDF data provider
	/// with its edit and browse views.
	/// </summary>
	public class ActiveInspectionPDFControl: Core.Standard.FormSubControl
	{
		private System.ComponentModel.IContainer components = null;
		
		public ActiveInspectionPDFControl() : base()
		{
			InitializeComponent();

			InitializeFormControls += CustomerForm_InitializeFormControls;
			CreateDataClassEvent += CustomerForm_CreateDataClassEvent;
		}


		private void CustomerForm_CreateDataClassEvent(object sender, EventArgs e)
		{
			FormData = new ActiveInspectionPDFFormDataProvider();
			FormData.InitializeFormDataProvider(PririRixConnection, Constants.FormNumbers.activeInspectionPDFForm);
		}

		private void CustomerForm_InitializeFormControls(object sender, EventArgs e)
		{
			editControl = new ActiveInspectionPDFEditControl();
			browseControl = new ActiveInspectionPDFBrowseControl();

			SetFormControls();
		}
		
		/// <summary>
		/// Sets ForeignKey before calling FillTable, so the fill runs with the new parent key and
		/// not the one from an earlier call.
		/// </summary>
		public void FillTable(int _foreignKey)
		{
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
			//ActiveInspectionPDFControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ActiveInspectionPDFControl";
			this.Size = new System.Drawing.Size(899, 528);
			this.ResumeLayout(false);
		}
	}
}
