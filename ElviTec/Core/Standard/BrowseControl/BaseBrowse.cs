using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;

namespace ElviTec.Core.Standard.BrowseControl
{
    public class BaseBrowse : UserControl 
    {
        #region Declarations
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.StatusStrip statusStripControl;
        private System.Windows.Forms.DataGridView dataGridControl;

        /// <summary>
        /// Event that will be raised whenever the record pointer is changed via the
        /// navigators.
        /// </summary>
        public event RecordCountChangedEventHandler RecordCountChanged;

        /// <summary>
        /// Define the event signature. Used to notify the projects that a new record count
        /// must be displayed.
        /// </summary>
        /// <param name="sender">who is sending the event</param>
        /// <param name="e">parameters to the event</param>
        public delegate void RecordCountChangedEventHandler(object sender, RecordCountChangeEventArgs e);
        private System.ComponentModel.IContainer components = null;

        protected event EventHandler InitializeBrowseControls;

        /// <summary>
        /// Stays BaseEditForm until SetFormData copies the provider's number.
        /// </summary>
        public FormNumbers FormNumber = FormNumbers.BaseEditForm;

        protected FormDataProvider FormData;

        public FormNumbers reportNumber = FormNumbers.GeneralReport;

        public string HelpTopic;
        #endregion

        /// <summary>
        /// global clean-up for forms
        /// </summary>
        /// <param name="disposing">true if called Dispose, false if called from finalizer</param>
        protected override void Dispose(bool disposing)
        {
            // components is only set when the designer adds container-owned items. Otherwise it
            // stays null and only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStripControl = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dataGridControl = new System.Windows.Forms.DataGridView();
            this.statusStripControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStripControl
            // 
            this.statusStripControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStripControl.Location = new System.Drawing.Point(0, 373);
            this.statusStripControl.Name = "statusStripControl";
            this.statusStripControl.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStripControl.Size = new System.Drawing.Size(780, 22);
            this.statusStripControl.TabIndex = 1;
            this.statusStripControl.Text = "statusStrip1";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(66, 17);
            this.statusLabel.Text = "statusLabel";
            // 
            // dataGridControl
            // 
            this.dataGridControl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridControl.Location = new System.Drawing.Point(0, 0);
            this.dataGridControl.MultiSelect = false;
            this.dataGridControl.Name = "dataGridControl";
            this.dataGridControl.Size = new System.Drawing.Size(780, 373);
            this.dataGridControl.TabIndex = 0;
            // 
            // BaseBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridControl);
            this.Controls.Add(this.statusStripControl);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "BaseBrowse";
            this.Size = new System.Drawing.Size(780, 395);
            this.statusStripControl.ResumeLayout(false);
            this.statusStripControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// constructor
        /// </summary>
        public BaseBrowse()
        {
            InitializeComponent();
            // Z-order sets docking order. The grid goes back first, then the status strip, so the
            // strip ends up rearmost and docks to the bottom before the grid fills the space left
            // above it.
            this.dataGridControl.SendToBack();
            this.dataGridControl.TabIndex = 0;
            this.dataGridControl.TabStop = false;
            this.StatusStripControl.SendToBack();
            this.StatusStripControl.TabIndex = 1;
            this.StatusStripControl.TabStop = false;
            // Placeholder shown until the data provider raises its first RecordCountChanged.
            this.statusLabel.Text = "Record 0 of 0";
            this.statusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.SetupDataGrid();
        }

        /// <summary>
        /// The form passes in the data provider object.
        /// </summary>
        /// <param name="value">an instance of the data provider</param>
        public void SetFormData(FormDataProvider value)
        {
            this.FormData = value;
            if (value != null)
            {
                this.FormNumber = this.FormData.FormNumber;
                // The binding source is attached before the grid settings are reapplied, so the row
                // auto-sizing below works on the bound rows.
                this.SetDataSource(this.FormData.BindSource);
                // Reapplied here because the constructor's call ran against a grid with no data.
                this.SetupDataGrid();
                // The provider gets the grid before InitializeBrowseControls fires, so handlers
                // that add columns or navigators see a grid already known to the provider.
                this.FormData.SetDataGrid(this.DataGridControl);
                if (this.InitializeBrowseControls != null)
                {
                    // Handlers are expected to build the grid's columns, since AutoGenerateColumns
                    // is off.
                    this.InitializeBrowseControls(this, new EventArgs());
                }
                // wire up the record count event
                this.FormData.RecordCountChanged += new FormDataProvider.RecordCountChangedEventHandler(this.OnRecordCountChanged);
            }
        }

        /// <summary>
        /// Fire the RecordCountChanged which will in turn change the position displayed
        /// on the status strip.
        /// </summary>
        /// <param name="sender">who sent the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnRecordCountChanged(object sender, RecordCountChangeEventArgs e)
        {
            // Position arrives as display text, for example "Record 3 of 10", and is shown
            // unchanged.
            this.statusLabel.Text = e.Position;
            if (this.RecordCountChanged != null)
            {
                // Re-raised with this control as sender, so listeners never need the provider
                // itself.
                this.RecordCountChanged(this, e);
            }
        }

        /// <summary>
        /// Assign the data source to the binding source.
        /// </summary>
        public void SetDataSource(BindingSource bindingSource)
        {
            this.dataGridControl.DataSource = bindingSource;
        }

        /// <summary>
        /// Set up the default properties for the grid control.
        /// </summary>
        public void SetupDataGrid()
        {
            this.dataGridControl.AllowUserToAddRows = false;
            this.dataGridControl.AllowUserToDeleteRows = false;
            this.dataGridControl.AllowUserToOrderColumns = false;
            this.dataGridControl.AllowUserToResizeColumns = false;
            this.dataGridControl.AllowUserToResizeRows = false;
            this.dataGridControl.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            // With auto-generation off, a data source alone shows no columns. Columns must be
            // added explicitly, which keeps the column set fixed.
            this.dataGridControl.AutoGenerateColumns = false;
            this.dataGridControl.GridColor = System.Drawing.Color.Azure;
            // Cells stay editable even though adding, deleting, reordering and resizing are all
            // blocked.
            this.dataGridControl.ReadOnly = false;
            // Whole-row selection together with MultiSelect off means at most one record is
            // highlighted.
            this.dataGridControl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridControl.ScrollBars = ScrollBars.Both;
            this.dataGridControl.RowsDefaultCellStyle.Padding = new Padding(2, 2, 0, 1);
            this.dataGridControl.RowsDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // Rows size to their tallest cell. With wrapping off, that height comes from font and
            // padding rather than from long text.
            this.dataGridControl.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Applies the sizing at once to rows that already exist.
            this.dataGridControl.AutoResizeRows();
        }

        /// <summary>
        /// Set the status strip's label
        /// </summary>
        public string SetStatusLabel
        {
            set { this.statusLabel.Text = value; }
        }

        /// <summary>
        /// Needed to allow the browse class's data grid to be shown the form and 
        /// to show nagivators.
        /// </summary>
        public DataGridView DataGridControl
        {
            get { return this.dataGridControl; }
            set { this.dataGridControl = value; }
        }

        /// <summary>
        /// Needed to allow inherited report forms to show the status on 
        /// the navigators
        /// </summary>
        protected StatusStrip StatusStripControl
        {
            get { return this.statusStripControl; }
        }
    }
}
