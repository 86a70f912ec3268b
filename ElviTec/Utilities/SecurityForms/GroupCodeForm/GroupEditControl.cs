/*
 * Edits one security group. The code and description text boxes bind to the form's current row,
 * and a grid shows the group's permission rows from a separate PermissionFormDataProvider. The
 * constructor only wires handlers to the base edit control's events. The bind handler creates the
 * provider, so the displayed and after-save handlers rely on binding having run first with a
 * non-null row. When the panel is displayed, the provider gets the mode and group id and fills.
 * After a save, the grid's pending edit is committed and the provider writes its table.
 */
#region Using Statements

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ElviTec.Core.Controls;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Standard.EditControl;
using ElviTec.DataProviders.Utilities.Permission;

#endregion

namespace ElviTec.Utilities.SecurityForms.GroupCodeForm
{
    /// <summary>
    /// Edit panel for a security group: its code and description, and the group's permission rows,
    /// whose Allowed and ReadOnly flags the main window reads for its menus and forms.
    /// </summary>
    public class GroupEditControl : StandardEditControl
    {
        private Label labelGroupCode;
        private TextBoxCtrl textGroupCode;
        private Label labelDescription;
        private TextBoxCtrl textGroupDescription;
        private DataGridView gridPermissions;
        /// <summary>
        /// Null until the bind handler runs with a bound row; the displayed and after-save handlers
        /// expect it to be set.
        /// </summary>
        private PermissionFormDataProvider permissionData;
        private IContainer components = null;

        #region Constructors
        public GroupEditControl()
        {
            InitializeComponent();

            BindControlsEvent += GroupEditControl_BindControlsEvent;
            EditControlDisplayedEvent += GroupEditControl_EditControlDisplayedEvent;
            SetFocusToFirstControl += GroupEditControl_SetFocusToFirstControl;
            InitializeControls += GroupEditControl_InitializeControls;
            AfterSaveRecordEvent += GroupEditControl_AfterSaveRecordEvent;
        }
        #endregion

        #region Event Handlers
        private void GroupEditControl_BindControlsEvent(object sender, EventArgs e)
        {
            if (FormData.DataRowBind != null)
            {
                // With OnValidation, typed text reaches the row only when the box validates, for
                // example on leaving it, not on each keystroke.
                textGroupCode.DataBindings.Add("Text", FormData.DataRowBind, "GroupCode", true, DataSourceUpdateMode.OnValidation);
                textGroupDescription.DataBindings.Add("Text", FormData.DataRowBind, "GroupDescription", true, DataSourceUpdateMode.OnValidation);

                permissionData = new PermissionFormDataProvider();
                permissionData.InitializeFormDataProvider(FormData.PririRixConnection, FormData.FormNumber);
                // Sets the provider's number bounds to 0 and int.MaxValue, the full non-negative
                // int range.
                permissionData.MinNumber = 0;
                permissionData.MaxNumber = int.MaxValue;
                // The grid is bound to the provider's binding source here, before any fill has
                // run.
                gridPermissions.DataSource = permissionData.BindSource;
            }
        }

        /// <summary>
        /// Shows the permissions of the group being edited; a new group has none yet. They take
        /// the form's mode, so a read-only form writes none.
        /// </summary>
        private void GroupEditControl_EditControlDisplayedEvent(object sender, EventArgs e)
        {
            bool _EditControl = EnableControls;

            textGroupCode.Enabled = _EditControl;
            textGroupDescription.Enabled = _EditControl;
            gridPermissions.ReadOnly = !_EditControl;

            permissionData.FormControlMode = FormData.FormControlMode;
            // A record being added has no key yet, so group id 0 is passed. Otherwise the form's
            // primary key, say 12, picks that group's rows.
            permissionData.GroupID = AddingRecord ? 0 : FormData.PrimaryKey;
            permissionData.FillTable();
        }

        /// <summary>
        /// Runs inside the save's transaction, so the group and its permissions are kept together.
        /// </summary>
        private void GroupEditControl_AfterSaveRecordEvent(object sender, EventArgs e)
        {
            // EndEdit commits a cell still in edit, such as a just-ticked Allowed box, so
            // UpdateTable sees it; without it the last change could be lost.
            gridPermissions.EndEdit();
            permissionData.UpdateTable();
        }

        private void GroupEditControl_InitializeControls(object sender, EventArgs e)
        {
            labelGroupCode.Text = Core.ResourceFiles.FormLabels.GroupCode;
            labelDescription.Text = Core.ResourceFiles.FormLabels.Description;

            HelpTopic = "Security Group Form";

            DataColumnProvider p = new DataColumnProvider();
            // With AutoGenerateColumns off, the grid shows only the three columns added below, not
            // one per data source field.
            gridPermissions.AutoGenerateColumns = false;
            gridPermissions.Columns.Add(p.FormName(true));
            gridPermissions.Columns.Add(p.Allowed(false));
            gridPermissions.Columns.Add(p.ReadOnly(false));
        }

        void GroupEditControl_SetFocusToFirstControl(object sender, System.EventArgs e)
        {
            textGroupCode.Focus();
        }
        #endregion

        #region Component Designer generated code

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
            this.labelGroupCode = new Label();
            this.textGroupCode = new TextBoxCtrl();
            this.labelDescription = new Label();
            this.textGroupDescription = new TextBoxCtrl();
            this.gridPermissions = new DataGridView();
            ((ISupportInitialize)(this.gridPermissions)).BeginInit();
            this.SuspendLayout();
            // 
            // labelGroupCode
            // 
            this.labelGroupCode.AutoSize = true;
            this.labelGroupCode.Location = new Point(59, 84);
            this.labelGroupCode.Name = "labelGroupCode";
            this.labelGroupCode.Size = new Size(97, 15);
            this.labelGroupCode.TabIndex = 1;
            this.labelGroupCode.Text = "labelGroupCode";
            // 
            // textGroupCode
            // 
            this.textGroupCode.CharacterCasing = CharacterCasing.Upper;
            this.textGroupCode.Font = new Font("Microsoft Sans Serif", 9F);
            this.textGroupCode.Location = new Point(166, 81);
            this.textGroupCode.MaxLength = 30;
            this.textGroupCode.Name = "textGroupCode";
            this.textGroupCode.Size = new Size(270, 21);
            this.textGroupCode.TabIndex = 2;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new Point(59, 113);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(94, 15);
            this.labelDescription.TabIndex = 3;
            this.labelDescription.Text = "labelDescription";
            // 
            // textGroupDescription
            // 
            this.textGroupDescription.Font = new Font("Microsoft Sans Serif", 9F);
            this.textGroupDescription.Location = new Point(166, 110);
            this.textGroupDescription.MaxLength = 40;
            this.textGroupDescription.Name = "textGroupDescription";
            this.textGroupDescription.Size = new Size(335, 21);
            this.textGroupDescription.TabIndex = 4;
            // 
            // gridPermissions
            // 
            this.gridPermissions.AllowUserToAddRows = false;
            this.gridPermissions.AllowUserToDeleteRows = false;
            this.gridPermissions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridPermissions.Location = new Point(59, 145);
            this.gridPermissions.Name = "gridPermissions";
            this.gridPermissions.RowHeadersVisible = false;
            this.gridPermissions.Size = new Size(740, 360);
            this.gridPermissions.TabIndex = 5;
            // 
            // GroupEditControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.Controls.Add(this.gridPermissions);
            this.Controls.Add(this.textGroupDescription);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textGroupCode);
            this.Controls.Add(this.labelGroupCode);
            this.Name = "GroupEditControl";
            this.Size = new Size(856, 525);
            this.Controls.SetChildIndex(this.labelGroupCode, 0);
            this.Controls.SetChildIndex(this.textGroupCode, 0);
            this.Controls.SetChildIndex(this.labelDescription, 0);
            this.Controls.SetChildIndex(this.textGroupDescription, 0);
            this.Controls.SetChildIndex(this.gridPermissions, 0);
            ((ISupportInitialize)(this.gridPermissions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
