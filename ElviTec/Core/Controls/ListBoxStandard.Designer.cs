namespace ElviTec.Core.Controls
{
    partial class ListBoxStandard
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListBoxStandard));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonBrowse = new System.Windows.Forms.ToolStripButton();
            this.buttonSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.buttonShortCut = new System.Windows.Forms.ToolStripButton();
            this.toolListBox = new System.Windows.Forms.ToolStrip();
            this.textListBox = new System.Windows.Forms.TextBox();
            this.standardContextMenu1 = new ElviTec.Core.Controls.StandardContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.toolListBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowse.Image")));
            this.buttonBrowse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(23, 20);
            this.buttonBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            // 
            // buttonSeperator
            // 
            this.buttonSeperator.Name = "buttonSeperator";
            this.buttonSeperator.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.buttonSeperator.Size = new System.Drawing.Size(6, 23);
            // 
            // buttonShortCut
            // 
            this.buttonShortCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonShortCut.Image = ((System.Drawing.Image)(resources.GetObject("buttonShortCut.Image")));
            this.buttonShortCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonShortCut.Margin = new System.Windows.Forms.Padding(0);
            this.buttonShortCut.Name = "buttonShortCut";
            this.buttonShortCut.Size = new System.Drawing.Size(23, 20);
            // 
            // toolListBox
            // 
            this.toolListBox.AutoSize = false;
            this.toolListBox.Dock = System.Windows.Forms.DockStyle.None;
            this.toolListBox.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolListBox.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolListBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonBrowse,
            this.buttonSeperator,
            this.buttonShortCut});
            this.toolListBox.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolListBox.Location = new System.Drawing.Point(228, 0);
            this.toolListBox.Name = "toolListBox";
            this.toolListBox.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.toolListBox.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolListBox.Size = new System.Drawing.Size(58, 26);
            this.toolListBox.TabIndex = 1;
            // 
            // textListBox
            // 
            this.textListBox.ContextMenuStrip = this.standardContextMenu1;
            this.textListBox.Location = new System.Drawing.Point(0, 0);
            this.textListBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.textListBox.Name = "textListBox";
            this.textListBox.Size = new System.Drawing.Size(223, 21);
            this.textListBox.TabIndex = 0;
            // 
            // standardContextMenu1
            // 
            this.standardContextMenu1.Name = "standardContextMenu1";
            this.standardContextMenu1.ParentControl = null;
            this.standardContextMenu1.Size = new System.Drawing.Size(165, 120);
            // 
            // ListBoxStandard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textListBox);
            this.Controls.Add(this.toolListBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.MaximumSize = new System.Drawing.Size(285, 22);
            this.MinimumSize = new System.Drawing.Size(285, 22);
            this.Name = "ListBoxStandard";
            this.Size = new System.Drawing.Size(285, 22);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolListBox.ResumeLayout(false);
            this.toolListBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textListBox;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ToolStrip toolListBox;
        private System.Windows.Forms.ToolStripButton buttonBrowse;
        private System.Windows.Forms.ToolStripSeparator buttonSeperator;
        private System.Windows.Forms.ToolStripButton buttonShortCut;
        private StandardContextMenu standardContextMenu1;
    }
}
