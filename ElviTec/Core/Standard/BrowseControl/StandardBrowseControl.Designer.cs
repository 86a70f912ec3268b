namespace ElviTec.Core.Standard.BrowseControl
{
    partial class StandardBrowseControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.searchControl1 = new ElviTec.Core.Standard.BrowseControl.SearchControl();
            this.SuspendLayout();
            // 
            // searchControl1
            // 
            this.searchControl1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.searchControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.searchControl1.Filter = "";
            this.searchControl1.Location = new System.Drawing.Point(0, 56);
            this.searchControl1.MaxRecords = 100;
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new System.Drawing.Size(231, 447);
            this.searchControl1.SortOrder = "";
            this.searchControl1.TabIndex = 0;
            this.searchControl1.TypeCrieteria = ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Anywhere;
            // 
            // StandardBrowseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "StandardBrowseControl";
            this.Size = new System.Drawing.Size(851, 525);
            this.Controls.SetChildIndex(this.searchControl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
