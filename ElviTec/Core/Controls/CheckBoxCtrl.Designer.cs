namespace ElviTec.Core.Controls
{
    using System;
    using System.Collections;
    using System.Security.Permissions;
    using System.ComponentModel;
  
    using System.Windows.Forms;    
    using System.Windows.Forms.Design;
  
    using ElviTec.Core.ResourceFiles;

    public partial class CheckBoxCtrl : CheckBox
    {
        public CheckBoxCtrl() : base()
        {
            InitializeComponent();
            LocationChanged += new EventHandler(CheckBoxCtrl_LocationChanged);
            this.Checked = false;
        }

        private void CheckBoxCtrl_LocationChanged(object sender, EventArgs e)
        {
            this.Text = ButtonLabels.Yes;
            this.Refresh();
        }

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
            this.SuspendLayout();
            this.Checked = true;
            this.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Text = "Yes";
            this.ResumeLayout(false);

        }
        #endregion
    }
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")] 
    public class CheckBoxStandardDesigner : ControlDesigner
    {
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }
        public override IList SnapLines
        {
            get
            {
                object[] SnapLines = new object[5];
                SnapLines[0] = new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Bottom, 0);
                SnapLines[1] = new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Top, 0);
                SnapLines[2] = new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Left, 0);
                SnapLines[3] = new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Right, 0);
                SnapLines[4] = new System.Windows.Forms.Design.Behavior.SnapLine
                    (System.Windows.Forms.Design.Behavior.SnapLineType.Baseline, 16,
                    System.Windows.Forms.Design.Behavior.SnapLinePriority.High);
                return SnapLines;
            }
        }
    }
}
