/*
 * Builds the criteria screen for the employee master report and copies the user's choices onto a
 * report object. The constructor attaches three handlers. When the form raises
 * InitializeFormControls, the handler fills the report level and sort order combos and creates
 * ReportClass, which shares the form's PririRixConnection. Each sort order change rebinds both
 * code lists to the matching table and resets them to the full range. GetReportCriteria then reads
 * level, sort order, range, and the active flag from the controls into ReportClass.
 */
using System;
using System.Windows.Forms;

using ElviTec.Core;
using ElviTec.Core.Shared;
using ElviTec.Core.Standard.StandardReports;
using ElviTec.Core.ResourceFiles;
using Constants = ElviTec.Core.Shared.Constants;

namespace ElviTec.MasterReports.EmployeeMasterReports
{
	/// <summary>
	/// Summary description for EmployeeMasterReportForm.
	/// </summary>
	public class EmployeeMasterReportForm : ReportForm
	{
		private Label labelFirstCode;
		private Label labelLastCode;
		/// <summary>
		/// Both lists hold codes from whichever table the current sort order selects; their texts
		/// become the first and last bounds of the report range.
		/// </summary>
		private ElviTec.Core.Controls.ListBoxStandard listBoxFirst;
		private ElviTec.Core.Controls.ListBoxStandard listBoxLast;
		private ElviTec.Core.Controls.ComboBoxCtrl comboReportLevel;
		private Label labelReportLevel;
		private Label labelSortOrder;
		private ElviTec.Core.Controls.ComboBoxCtrl comboSortOrder;
		private ElviTec.Core.Controls.CheckBoxCtrl checkActiveOnly;
		private Label labelActiveOnly;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public EmployeeMasterReportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.HelpTopic                        = "Employee Master List";
			this.MinimumSize                      = new System.Drawing.Size(640, 420);

			// These handlers are attached after InitializeComponent, so the designer's initial
			// property values do not raise them.
			InitializeFormControls               += new System.EventHandler(EmployeeMasterReportForm_InitializeFormControls);
			GetReportCriteria                    += new System.EventHandler(EmployeeMasterReportForm_GetReportCriteria);
			// This handler must be attached before InitializeFormControls sets SelectedIndex to 0.
			// If it is attached later, that selection raises nothing and both code lists stay
			// unbound.
			this.comboSortOrder.SelectedIndexChanged += new System.EventHandler(comboSortOrder_SelectedIndexChanged);
		}

		/// <summary>
		/// Calls ToString on SelectedItem of both combos, so it relies on InitializeFormControls
		/// having already selected index 0 in each.
		/// </summary>
		private void EmployeeMasterReportForm_GetReportCriteria(object sender, System.EventArgs e)
		{
			// The report receives the displayed item text, which is FormLabels.Summary or
			// FormLabels.Detail.
			ReportClass.ReportLevel                            = this.comboReportLevel.SelectedItem.ToString();

			// Any item that does not match one of the three named orders falls back to employee
			// code. Keep this chain in step with the items added in InitializeFormControls and
			// with the branches in comboSortOrder_SelectedIndexChanged.
			if (this.comboSortOrder.SelectedItem.ToString()            == SortOrders.DepartmentCode)
				ReportClass.SortOrder                            = SortOrders.DepartmentCode;
			else if (this.comboSortOrder.SelectedItem.ToString()       == SortOrders.LocationCode)
				ReportClass.SortOrder                            = SortOrders.LocationCode;
			else if (this.comboSortOrder.SelectedItem.ToString()       == SortOrders.JobTitle)
				ReportClass.SortOrder                            = SortOrders.JobTitle;
			else
				ReportClass.SortOrder                            = SortOrders.EmployeeCode;

			// The codes are passed as the text shown in each list.
			ReportClass.FirstCriteriaFirstCode                 = this.listBoxFirst.Text;
			// Example: with sort order DepartmentCode, both lists are bound to the department
			// table, so these bounds are department codes matching the SortOrder set above.
			ReportClass.FirstCriteriaLastCode                  = this.listBoxLast.Text;

			// ActiveOnly simply mirrors the check box state.
			if (this.checkActiveOnly.Checked)
				ReportClass.ActiveOnly                           = true;
			else
				ReportClass.ActiveOnly                           = false;

			// This form offers no filter choice, so the report always gets NoFilter.
			ReportClass.Filter                                 = Filters.NoFilter;
		}

		private void EmployeeMasterReportForm_InitializeFormControls(object sender, System.EventArgs e)
		{
			// Replaces the placeholder title "EmployeeMasterRpt" set by the designer.
			this.Text                                    = ReportNames.EmployeeCodeList;

			this.comboReportLevel.Items.Add(FormLabels.Summary);
			this.comboReportLevel.Items.Add(FormLabels.Detail);
			// Index 0 is Summary, so a new form defaults to the summary level.
			this.comboReportLevel.SelectedIndex          = 0;

			// Display order here differs from the if chains in the other handlers. The chains
			// compare item text, so this order only sets what the user sees and the default at
			// index 0.
			this.comboSortOrder.Items.Add(SortOrders.EmployeeCode);
			this.comboSortOrder.Items.Add(SortOrders.DepartmentCode);
			this.comboSortOrder.Items.Add(SortOrders.JobTitle);
			this.comboSortOrder.Items.Add(SortOrders.LocationCode);
			// Selecting index 0 fires comboSortOrder_SelectedIndexChanged, which was subscribed in
			// the constructor. That handler loads both code lists for the employee sort, so the
			// code lists are filled before the user sees the form.
			this.comboSortOrder.SelectedIndex            = 0;

			// The report object is created here, so GetReportCriteria can only fill it after this
			// handler has run.
			ReportClass                                  = new EmployeeMasterRptClass();
			// The report object uses the same connection the code lists read from.
			ReportClass.PririRixConnection             = this.PririRixConnection;
			ReportClass.ReportNumber                     = Constants.FormNumbers.EmployeeMasterReport;

			// These overwrite the designer's placeholder texts, such as "labelReportLevel", with
			// the shared form labels.
			this.labelReportLevel.Text                   = FormLabels.ReportLevel;
			this.labelSortOrder.Text                     = FormLabels.SortOrder;
			this.labelFirstCode.Text                     = FormLabels.FirstCode;
			this.labelLastCode.Text                      = FormLabels.LastCode;
			this.labelActiveOnly.Text                    = FormLabels.ActiveOnly;
			// Active only is checked by default, matching the designer setting.
			this.checkActiveOnly.Checked                 = true;
		}

		/// <summary>
		/// Rebinds both code lists to the table that matches the chosen sort order, so the first
		/// and last codes always come from the same kind of code that the report sorts by.
		/// </summary>
		private void comboSortOrder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same text comparison and employee fallback as in GetReportCriteria, so the list
			// table always agrees with the sort order sent to the report.
			if (this.comboSortOrder.SelectedItem.ToString() == SortOrders.DepartmentCode)
			{
				this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.DepartmentForm);
				this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.DepartmentForm);
			}
			else if (this.comboSortOrder.SelectedItem.ToString() == SortOrders.LocationCode)
			{
				this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.Locations);
				this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.Locations);
			}
			else if (this.comboSortOrder.SelectedItem.ToString() == SortOrders.JobTitle)
			{
				this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.JobTitle);
				this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.JobTitle);
			}
			else
			{
				this.listBoxFirst.InitializeControl(this.PririRixConnection, Constants.FormNumbers.Employees);
				this.listBoxLast.InitializeControl(this.PririRixConnection, Constants.FormNumbers.Employees);
			}

			// Set after every rebind, overriding the designer value of true, so the lists never
			// offer their shortcut key.
			this.listBoxFirst.HasShortCutKey               = false;
			this.listBoxLast.HasShortCutKey                = false;

			// The first list starts on the first record and the last list on the last record, so
			// the default range covers every code.
			this.listBoxFirst.MoveFirstRecord();
			// Example: with four departments loaded, the first list shows the first department's
			// code and the last list shows the fourth's.
			this.listBoxLast.MoveLastRecord();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer adds container-owned components, hence the
			// check.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout only. Label texts and the form title set here are placeholders that
		/// InitializeFormControls replaces. SetChildIndex(…, 0) on each control in turn leaves the
		/// last one called, checkActiveOnly, at the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeMasterReportForm));
			this.labelFirstCode = new System.Windows.Forms.Label();
			this.labelLastCode = new System.Windows.Forms.Label();
			this.listBoxLast = new ElviTec.Core.Controls.ListBoxStandard();
			this.listBoxFirst = new ElviTec.Core.Controls.ListBoxStandard();
			this.comboReportLevel = new ElviTec.Core.Controls.ComboBoxCtrl();
			this.labelReportLevel = new System.Windows.Forms.Label();
			this.labelSortOrder = new System.Windows.Forms.Label();
			this.comboSortOrder = new ElviTec.Core.Controls.ComboBoxCtrl();
			this.checkActiveOnly = new ElviTec.Core.Controls.CheckBoxCtrl();
			this.labelActiveOnly = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelFirstCode
			// 
			this.labelFirstCode.AutoSize = true;
			this.labelFirstCode.Location = new System.Drawing.Point(79, 149);
			this.labelFirstCode.Name = "labelFirstCode";
			this.labelFirstCode.Size = new System.Drawing.Size(86, 15);
			this.labelFirstCode.TabIndex = 5;
			this.labelFirstCode.Text = "labelFirstCode";
			// 
			// labelLastCode
			// 
			this.labelLastCode.AutoSize = true;
			this.labelLastCode.Location = new System.Drawing.Point(79, 178);
			this.labelLastCode.Name = "labelLastCode";
			this.labelLastCode.Size = new System.Drawing.Size(86, 15);
			this.labelLastCode.TabIndex = 7;
			this.labelLastCode.Text = "labelLastCode";
			// 
			// listBoxLast
			// 
			this.listBoxLast.AllowNullValue = false;
			this.listBoxLast.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.listBoxLast.BackColor = System.Drawing.Color.Transparent;
			this.listBoxLast.CanAddRecord = true;
			this.listBoxLast.DefaultFilter = "NO FILTER";
			this.listBoxLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.listBoxLast.HasShortCutKey = true;
			this.listBoxLast.HasUnknownCode = true;
			this.listBoxLast.IsNumericField = false;
			this.listBoxLast.Location = new System.Drawing.Point(215, 174);
			this.listBoxLast.Margin = new System.Windows.Forms.Padding(12);
			this.listBoxLast.MaximumLength = 32767;
			this.listBoxLast.MaximumSize = new System.Drawing.Size(335, 22);
			this.listBoxLast.MinimumSize = new System.Drawing.Size(335, 22);
			this.listBoxLast.Name = "listBoxLast";
			this.listBoxLast.PrimaryKey = 0;
			this.listBoxLast.RequireKey = true;
			this.listBoxLast.Size = new System.Drawing.Size(335, 22);
			this.listBoxLast.TabIndex = 8;
			// 
			// listBoxFirst
			// 
			this.listBoxFirst.AllowNullValue = false;
			this.listBoxFirst.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.listBoxFirst.BackColor = System.Drawing.Color.Transparent;
			this.listBoxFirst.CanAddRecord = true;
			this.listBoxFirst.DefaultFilter = "NO FILTER";
			this.listBoxFirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.listBoxFirst.HasShortCutKey = true;
			this.listBoxFirst.HasUnknownCode = true;
			this.listBoxFirst.IsNumericField = false;
			this.listBoxFirst.Location = new System.Drawing.Point(215, 145);
			this.listBoxFirst.Margin = new System.Windows.Forms.Padding(12);
			this.listBoxFirst.MaximumLength = 32767;
			this.listBoxFirst.MaximumSize = new System.Drawing.Size(335, 22);
			this.listBoxFirst.MinimumSize = new System.Drawing.Size(335, 22);
			this.listBoxFirst.Name = "listBoxFirst";
			this.listBoxFirst.PrimaryKey = 0;
			this.listBoxFirst.RequireKey = true;
			this.listBoxFirst.Size = new System.Drawing.Size(335, 22);
			this.listBoxFirst.TabIndex = 6;
			// 
			// comboReportLevel
			// 
			this.comboReportLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboReportLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.comboReportLevel.FormattingEnabled = true;
			this.comboReportLevel.Location = new System.Drawing.Point(215, 87);
			this.comboReportLevel.Name = "comboReportLevel";
			this.comboReportLevel.Size = new System.Drawing.Size(273, 23);
			this.comboReportLevel.TabIndex = 2;
			// 
			// labelReportLevel
			// 
			this.labelReportLevel.AutoSize = true;
			this.labelReportLevel.Location = new System.Drawing.Point(79, 91);
			this.labelReportLevel.Name = "labelReportLevel";
			this.labelReportLevel.Size = new System.Drawing.Size(100, 15);
			this.labelReportLevel.TabIndex = 1;
			this.labelReportLevel.Text = "labelReportLevel";
			// 
			// labelSortOrder
			// 
			this.labelSortOrder.AutoSize = true;
			this.labelSortOrder.Location = new System.Drawing.Point(79, 120);
			this.labelSortOrder.Name = "labelSortOrder";
			this.labelSortOrder.Size = new System.Drawing.Size(87, 15);
			this.labelSortOrder.TabIndex = 3;
			this.labelSortOrder.Text = "labelSortOrder";
			// 
			// comboSortOrder
			// 
			this.comboSortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.comboSortOrder.FormattingEnabled = true;
			this.comboSortOrder.Location = new System.Drawing.Point(215, 116);
			this.comboSortOrder.Name = "comboSortOrder";
			this.comboSortOrder.Size = new System.Drawing.Size(273, 23);
			this.comboSortOrder.TabIndex = 4;
			// 
			// checkActiveOnly
			// 
			this.checkActiveOnly.AutoSize = true;
			this.checkActiveOnly.Checked = true;
			this.checkActiveOnly.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkActiveOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.checkActiveOnly.Location = new System.Drawing.Point(215, 205);
			this.checkActiveOnly.Name = "checkActiveOnly";
			this.checkActiveOnly.Size = new System.Drawing.Size(46, 19);
			this.checkActiveOnly.TabIndex = 10;
			this.checkActiveOnly.Text = "Yes";
			this.checkActiveOnly.UseVisualStyleBackColor = true;
			// 
			// labelActiveOnly
			// 
			this.labelActiveOnly.AutoSize = true;
			this.labelActiveOnly.Location = new System.Drawing.Point(79, 207);
			this.labelActiveOnly.Name = "labelActiveOnly";
			this.labelActiveOnly.Size = new System.Drawing.Size(89, 15);
			this.labelActiveOnly.TabIndex = 9;
			this.labelActiveOnly.Text = "labelActiveOnly";
			// 
			// EmployeeMasterReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 382);
			this.Controls.Add(this.checkActiveOnly);
			this.Controls.Add(this.labelActiveOnly);
			this.Controls.Add(this.labelSortOrder);
			this.Controls.Add(this.comboSortOrder);
			this.Controls.Add(this.labelReportLevel);
			this.Controls.Add(this.comboReportLevel);
			this.Controls.Add(this.listBoxLast);
			this.Controls.Add(this.listBoxFirst);
			this.Controls.Add(this.labelLastCode);
			this.Controls.Add(this.labelFirstCode);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(640, 420);
			this.Name = "EmployeeMasterReportForm";
			this.Text = "EmployeeMasterRpt";
			this.Controls.SetChildIndex(this.labelFirstCode, 0);
			this.Controls.SetChildIndex(this.labelLastCode, 0);
			this.Controls.SetChildIndex(this.listBoxFirst, 0);
			this.Controls.SetChildIndex(this.listBoxLast, 0);
			this.Controls.SetChildIndex(this.comboReportLevel, 0);
			this.Controls.SetChildIndex(this.labelReportLevel, 0);
			this.Controls.SetChildIndex(this.comboSortOrder, 0);
			this.Controls.SetChildIndex(this.labelSortOrder, 0);
			this.Controls.SetChildIndex(this.labelActiveOnly, 0);
			this.Controls.SetChildIndex(this.checkActiveOnly, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
