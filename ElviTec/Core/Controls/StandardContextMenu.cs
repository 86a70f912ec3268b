/*
 * Text-editing context menu with Copy, Cut, Paste, Undo, a separator and Select All, each shown
 * with its Ctrl shortcut. Every item forwards its click to the TextBox held in ParentControl, so
 * that property must be set before the menu is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElviTec.Core.Controls {
    /// <summary>
    /// Summary description for StandardContextMenu.
    /// </summary>
    public class StandardContextMenu : ContextMenuStrip {
        /// <summary>
        /// The target of every command; a click while it is null throws a NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TextBox parentControl;
        private System.Windows.Forms.ToolStripMenuItem toolCopy;
        private System.Windows.Forms.ToolStripMenuItem toolCut;
        private System.Windows.Forms.ToolStripMenuItem toolPaste;
        private System.Windows.Forms.ToolStripMenuItem toolUndo;
        private System.Windows.Forms.ToolStripSeparator toolSeperator;
        private System.Windows.Forms.ToolStripMenuItem toolSelectAll;
        private System.ComponentModel.IContainer components = null;

        #region Methods
        /// <summary>
        /// Handlers are attached after InitializeComponent because the items are created there. The
        /// resource strings then overwrite the placeholder texts the designer code assigned.
        /// </summary>
        public StandardContextMenu() {
            InitializeComponent();

            toolCopy.Click += new EventHandler(toolCopy_Click);
            toolCut.Click += new EventHandler(toolCut_Click);
            toolPaste.Click += new EventHandler(toolPaste_Click);
            toolSelectAll.Click += new EventHandler(toolSelectAll_Click);
            toolUndo.Click += new EventHandler(toolUndo_Click);

            toolCopy.Text = ElviTec.Core.ResourceFiles.MenuItems.Copy;
            toolCut.Text = ElviTec.Core.ResourceFiles.MenuItems.Cut;
            toolPaste.Text = ElviTec.Core.ResourceFiles.MenuItems.Paste;
            toolUndo.Text = ElviTec.Core.ResourceFiles.MenuItems.Undo;
            toolSelectAll.Text = ElviTec.Core.ResourceFiles.MenuItems.SelectAll;
        }
        #endregion

        #region Properitues
        /// <summary>
        /// TimeStandard assigns itself here, so one menu instance serves one text box.
        /// </summary>
        public TextBox ParentControl {
            get {
                return parentControl;
            }
            set {
                parentControl = value;
            }
        }
        #endregion
        #region Evnets
        private void toolCopy_Click(object sender, EventArgs e) {
            parentControl.Copy();
        }

        private void toolCut_Click(object sender, EventArgs e) {
            parentControl.Cut();
        }

        private void toolPaste_Click(object sender, EventArgs e) {
            // Passes the clipboard's text to TextBox.Paste(string), which replaces the current
            // selection with it.
            parentControl.Paste(Clipboard.GetText());
        }

        private void toolSelectAll_Click(object sender, EventArgs e) {
            parentControl.SelectAll();
        }

        private void toolUndo_Click(object sender, EventArgs e) {
            parentControl.Undo();
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Builds the items in menu order and assigns Ctrl+C, X, V, Z and A as their shortcut keys.
        /// The Text values here are placeholders that the constructor replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // toolCopy
            // 
            this.toolCopy.Name = "toolCopy";
            this.toolCopy.ShortcutKeys = (Keys)(Keys.C | Keys.Control);
            this.toolCopy.Size = new System.Drawing.Size(182, 22);
            this.toolCopy.Text = "toolCopy";
            // 
            // toolCut
            // 
            this.toolCut.Name = "toolCut";
            this.toolCut.ShortcutKeys = (Keys)(Keys.X | Keys.Control);
            this.toolCut.Size = new System.Drawing.Size(182, 22);
            this.toolCut.Text = "toolCut";
            // 
            // toolPaste
            // 
            this.toolPaste.Name = "toolPaste";
            this.toolPaste.ShortcutKeys = (Keys)(Keys.V | Keys.Control);
            this.toolPaste.Size = new System.Drawing.Size(182, 22);
            this.toolPaste.Text = "toolPaste";
            // 
            // toolUndo
            // 
            this.toolUndo.Name = "toolUndo";
            this.toolUndo.ShortcutKeys = (Keys)(Keys.Z | Keys.Control);
            this.toolUndo.Size = new System.Drawing.Size(182, 22);
            this.toolUndo.Text = "toolUnto";
            // 
            // toolSeperator
            // 
            this.toolSeperator.Name = "toolSeperator";
            this.toolSeperator.Size = new System.Drawing.Size(179, 6);
            // 
            // toolSelectAll
            // 
            this.toolSelectAll.Name = "toolSelectAll";
            this.toolSelectAll.ShortcutKeys = (Keys)(Keys.A | Keys.Control);
            this.toolSelectAll.Size = new System.Drawing.Size(182, 22);
            this.toolSelectAll.Text = "toolSelectAll";
            // 
            // ContextMenuStrip
            // 
            this.Items.AddRange(new ToolStripItem[] {
            this.toolCopy,
            this.toolCut,
            this.toolPaste,
            this.toolUndo,
            this.toolSeperator,
            this.toolSelectAll});
            this.Size = new System.Drawing.Size(183, 120);
            this.ResumeLayout(false);

        }
    }
}
