/*
 * Provides a vertical search panel for a record browser: a criteria box, sort-order, filter and
 * search-type drop-downs, a maximum-record box, and first/previous/next/last buttons. Pressing
 * Enter in the criteria box runs ValidateCriteria, which checks the text against the current
 * TypeCrieteria mode and raises CriteriaChanged with the criteria, the three combo texts and the
 * stored maximum. Navigation buttons and arrow or page keys in the criteria box raise the four
 * Move events. Callers fill the combos through InitializeBrowse or the Set...List methods and can
 * then set TypeCrieteria, Filter, SortOrder and MaxRecords. Almost every handler ends by returning
 * focus to the criteria box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace ElviTec.Core.Standard.BrowseControl
{
    public class SearchControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds both tool strips: the search strip at the top and the navigation strip docked to
        /// the bottom.
        /// </summary>
        private System.Windows.Forms.Panel panelToolStrips;
        private System.Windows.Forms.ToolStrip toolStripMove;
        private System.Windows.Forms.ToolStripButton toolStripMoveFirst;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripMovePrevious;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripMoveNext;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripMoveLast;
        private System.Windows.Forms.ToolStrip toolStripSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabelCriteria;
        private System.Windows.Forms.ToolStripTextBox toolStripTextCriteria;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSortOrder;
        private System.Windows.Forms.ToolStripComboBox toolStripComboSortOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelFilter;
        private System.Windows.Forms.ToolStripComboBox toolStripComboFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabelTypeSearch;
        private System.Windows.Forms.ToolStripComboBox toolStripComboTypeSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripLabelMaxRecords;
        private System.Windows.Forms.ToolStripTextBox toolStripTextMaxRecords;
        /// <summary>
        /// Blank labels used only for vertical spacing inside the stacked search strip.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel toolStripBottomLabel;
        private System.Windows.Forms.ToolStripLabel toolStripTopLabel;
        private System.Windows.Forms.ToolStripLabel toolStripSpace1;
        private System.Windows.Forms.ToolStripLabel toolStripSpace2;
        private System.Windows.Forms.ToolStripLabel toolStripSpace3;
        private System.Windows.Forms.ToolStripLabel toolStripSpace4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is the value passed in CriteriaEventArgs. Only the MaxRecords setter and the
        /// max-records Validated handler change it, and both replace zero or negative input with
        /// 100.
        /// </summary>
        private Int32 maxRecords = 100; // 100 is default max records
        /// <summary>
        /// Selects how the criteria box filters keys in toolStripTextCriteria_KeyDown and how
        /// ValidateCriteria parses the text. Change it through the TypeCrieteria property so that
        /// the box alignment and starting text match.
        /// </summary>
        private ElviTec.Core.Shared.Constants.TypeCriteriaEnum typeCriteria = ElviTec.Core.Shared.Constants.TypeCriteriaEnum.AlphaNumeric;

        /// <summary>
        /// Releases the designer container's components and then the base control's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a panel holding the stacked search strip and the
        /// bottom-docked navigation strip, which cannot overflow. The constructor sets several of
        /// these values again after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchControl));
            this.panelToolStrips = new System.Windows.Forms.Panel();
            this.toolStripMove = new System.Windows.Forms.ToolStrip();
            this.toolStripMoveFirst = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMovePrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMoveNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMoveLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSearch = new System.Windows.Forms.ToolStrip();
            this.toolStripTopLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelCriteria = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextCriteria = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSpace1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelSortOrder = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboSortOrder = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSpace2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelFilter = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboFilter = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSpace3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelTypeSearch = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboTypeSearch = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSpace4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelMaxRecords = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextMaxRecords = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripBottomLabel = new System.Windows.Forms.ToolStripLabel();
            this.panelToolStrips.SuspendLayout();
            this.toolStripMove.SuspendLayout();
            this.toolStripSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToolStrips
            // 
            this.panelToolStrips.BackColor = System.Drawing.Color.Transparent;
            this.panelToolStrips.Controls.Add(this.toolStripMove);
            this.panelToolStrips.Controls.Add(this.toolStripSearch);
            this.panelToolStrips.Location = new System.Drawing.Point(29, 39);
            this.panelToolStrips.Name = "panelToolStrips";
            this.panelToolStrips.Size = new System.Drawing.Size(178, 381);
            this.panelToolStrips.TabIndex = 0;
            // 
            // toolStripMove
            // 
            this.toolStripMove.CanOverflow = false;
            this.toolStripMove.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripMove.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripMove.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMoveFirst,
            this.toolStripSeparator5,
            this.toolStripMovePrevious,
            this.toolStripSeparator6,
            this.toolStripMoveNext,
            this.toolStripSeparator7,
            this.toolStripMoveLast});
            this.toolStripMove.Location = new System.Drawing.Point(0, 350);
            this.toolStripMove.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.toolStripMove.Name = "toolStripMove";
            this.toolStripMove.Padding = new System.Windows.Forms.Padding(16, 4, 4, 4);
            this.toolStripMove.Size = new System.Drawing.Size(178, 31);
            this.toolStripMove.TabIndex = 1;
            this.toolStripMove.Text = "toolStrip2";
            // 
            // toolStripMoveFirst
            // 
            this.toolStripMoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMoveFirst.Image")));
            this.toolStripMoveFirst.ImageTransparentColor = Color.Magenta;
            this.toolStripMoveFirst.Name = "toolStripMoveFirst";
            this.toolStripMoveFirst.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripMoveFirst.Size = new System.Drawing.Size(32, 20);
            this.toolStripMoveFirst.Text = "toolStripButton1";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripMovePrevious
            // 
            this.toolStripMovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMovePrevious.Image")));
            this.toolStripMovePrevious.ImageTransparentColor = Color.Magenta;
            this.toolStripMovePrevious.Name = "toolStripMovePrevious";
            this.toolStripMovePrevious.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripMovePrevious.Size = new System.Drawing.Size(32, 20);
            this.toolStripMovePrevious.Text = "toolStripButton2";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripMoveNext
            // 
            this.toolStripMoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMoveNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMoveNext.Image")));
            this.toolStripMoveNext.ImageTransparentColor = Color.Magenta;
            this.toolStripMoveNext.Name = "toolStripMoveNext";
            this.toolStripMoveNext.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripMoveNext.Size = new System.Drawing.Size(32, 20);
            this.toolStripMoveNext.Text = "toolStripButton3";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripMoveLast
            // 
            this.toolStripMoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMoveLast.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMoveLast.Image")));
            this.toolStripMoveLast.ImageTransparentColor = Color.Magenta;
            this.toolStripMoveLast.Name = "toolStripMoveLast";
            this.toolStripMoveLast.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.toolStripMoveLast.Size = new System.Drawing.Size(32, 20);
            this.toolStripMoveLast.Text = "toolStripButton4";
            // 
            // toolStripSearch
            // 
            this.toolStripSearch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTopLabel,
            this.toolStripLabelCriteria,
            this.toolStripTextCriteria,
            this.toolStripSeparator1,
            this.toolStripSpace1,
            this.toolStripLabelSortOrder,
            this.toolStripComboSortOrder,
            this.toolStripSeparator2,
            this.toolStripSpace2,
            this.toolStripLabelFilter,
            this.toolStripComboFilter,
            this.toolStripSeparator3,
            this.toolStripSpace3,
            this.toolStripLabelTypeSearch,
            this.toolStripComboTypeSearch,
            this.toolStripSeparator4,
            this.toolStripSpace4,
            this.toolStripLabelMaxRecords,
            this.toolStripTextMaxRecords,
            this.toolStripBottomLabel});
            this.toolStripSearch.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStripSearch.Location = new System.Drawing.Point(0, 0);
            this.toolStripSearch.Name = "toolStripSearch";
            this.toolStripSearch.Size = new System.Drawing.Size(178, 318);
            this.toolStripSearch.TabIndex = 0;
            this.toolStripSearch.TabStop = true;
            this.toolStripSearch.Text = "toolStrip1";
            // 
            // toolStripTopLabel
            // 
            this.toolStripTopLabel.Name = "toolStripTopLabel";
            this.toolStripTopLabel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.toolStripTopLabel.Size = new System.Drawing.Size(176, 10);
            // 
            // toolStripLabelCriteria
            // 
            this.toolStripLabelCriteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
            this.toolStripLabelCriteria.Name = "toolStripLabelCriteria";
            this.toolStripLabelCriteria.Size = new System.Drawing.Size(176, 15);
            this.toolStripLabelCriteria.Text = "toolStripLabelCriteria";
            this.toolStripLabelCriteria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripTextCriteria
            // 
            this.toolStripTextCriteria.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.toolStripTextCriteria.Name = "toolStripTextCriteria";
            this.toolStripTextCriteria.Size = new System.Drawing.Size(174, 23);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // toolStripSpace1
            // 
            this.toolStripSpace1.Name = "toolStripSpace1";
            this.toolStripSpace1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.toolStripSpace1.Size = new System.Drawing.Size(176, 10);
            // 
            // toolStripLabelSortOrder
            // 
            this.toolStripLabelSortOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
            this.toolStripLabelSortOrder.Name = "toolStripLabelSortOrder";
            this.toolStripLabelSortOrder.Size = new System.Drawing.Size(176, 15);
            this.toolStripLabelSortOrder.Text = "toolStripLabelSortOrder";
            this.toolStripLabelSortOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripComboSortOrder
            // 
            this.toolStripComboSortOrder.Name = "toolStripComboSortOrder";
            this.toolStripComboSortOrder.Size = new System.Drawing.Size(174, 23);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // toolStripSpace2
            // 
            this.toolStripSpace2.Name = "toolStripSpace2";
            this.toolStripSpace2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.toolStripSpace2.Size = new System.Drawing.Size(176, 10);
            // 
            // toolStripLabelFilter
            // 
            this.toolStripLabelFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
            this.toolStripLabelFilter.Name = "toolStripLabelFilter";
            this.toolStripLabelFilter.Size = new System.Drawing.Size(176, 15);
            this.toolStripLabelFilter.Text = "toolStripLabelFilter";
            this.toolStripLabelFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripComboFilter
            // 
            this.toolStripComboFilter.Name = "toolStripComboFilter";
            this.toolStripComboFilter.Size = new System.Drawing.Size(174, 23);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // toolStripSpace3
            // 
            this.toolStripSpace3.Name = "toolStripSpace3";
            this.toolStripSpace3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.toolStripSpace3.Size = new System.Drawing.Size(176, 10);
            // 
            // toolStripLabelTypeSearch
            // 
            this.toolStripLabelTypeSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
            this.toolStripLabelTypeSearch.Name = "toolStripLabelTypeSearch";
            this.toolStripLabelTypeSearch.Size = new System.Drawing.Size(176, 15);
            this.toolStripLabelTypeSearch.Text = "toolStripLabelTypeSearch";
            this.toolStripLabelTypeSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripComboTypeSearch
            // 
            this.toolStripComboTypeSearch.Name = "toolStripComboTypeSearch";
            this.toolStripComboTypeSearch.Size = new System.Drawing.Size(174, 23);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            // 
            // toolStripSpace4
            // 
            this.toolStripSpace4.Name = "toolStripSpace4";
            this.toolStripSpace4.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.toolStripSpace4.Size = new System.Drawing.Size(176, 10);
            // 
            // toolStripLabelMaxRecords
            // 
            this.toolStripLabelMaxRecords.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
            this.toolStripLabelMaxRecords.Name = "toolStripLabelMaxRecords";
            this.toolStripLabelMaxRecords.Size = new System.Drawing.Size(176, 15);
            this.toolStripLabelMaxRecords.Text = "toolStripLabelMaxRecords";
            this.toolStripLabelMaxRecords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripTextMaxRecords
            // 
            this.toolStripTextMaxRecords.Name = "toolStripTextMaxRecords";
            this.toolStripTextMaxRecords.Size = new System.Drawing.Size(174, 23);
            // 
            // toolStripBottomLabel
            // 
            this.toolStripBottomLabel.AutoSize = false;
            this.toolStripBottomLabel.Name = "toolStripBottomLabel";
            this.toolStripBottomLabel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.toolStripBottomLabel.Size = new System.Drawing.Size(151, 0);
            // 
            // SearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.panelToolStrips);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f);
            this.Name = "SearchControl";
            this.Size = new System.Drawing.Size(239, 462);
            this.panelToolStrips.ResumeLayout(false);
            this.panelToolStrips.PerformLayout();
            this.toolStripMove.ResumeLayout(false);
            this.toolStripMove.PerformLayout();
            this.toolStripSearch.ResumeLayout(false);
            this.toolStripSearch.PerformLayout();
            this.ResumeLayout(false);
        }

        // event definitions
        public delegate void CriteriaChangedEventHandler(object sender, ElviTec.Core.Shared.EventArguments.CriteriaEventArgs e);
        /// <summary>
        /// Raised only from ValidateCriteria, so only Enter in the criteria box or a ResetFilter
        /// call fires it. It is not raised when a combo or the max-records box changes.
        /// </summary>
        public event CriteriaChangedEventHandler CriteriaChanged;

        public delegate void SortOrderChangedEventHandler(object sender, ElviTec.Core.Shared.EventArguments.SortOrderChangedEventArgs e);
        /// <summary>
        /// Raised from the sort combo's SelectedIndexChanged handler. That includes the first
        /// automatic selection made by InitializeBrowse, so subscribe before filling the lists if
        /// that first value is needed.
        /// </summary>
        public event SortOrderChangedEventHandler SortOrderChanged;

        /// <summary>
        /// Raised by the navigation buttons and by the Up, Down, PageUp and PageDown keys in the
        /// criteria box. The handlers pass this control as sender.
        /// </summary>
        public event EventHandler MoveFirstEvent;
        public event EventHandler MoveNextEvent;
        public event EventHandler MovePreviousEvent;
        public event EventHandler MoveLastEvent;

        /// <summary>
        /// Handlers are attached only after InitializeComponent, because the tool strip items are
        /// null before it runs.
        /// </summary>
        public SearchControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Initialize values
            toolStripMoveFirst.Click += new EventHandler(toolStripMoveFirst_Click);
            // The two ToolStripTextBox items and the three ToolStripComboBox items get the key,
            // selection and focus handlers that keep input directed to the criteria box.
            toolStripMovePrevious.Click += new EventHandler(toolStripMovePrevious_Click);
            toolStripMoveNext.Click += new EventHandler(toolStripMoveNext_Click);
            toolStripMoveLast.Click += new EventHandler(toolStripMoveLast_Click);
            toolStripTextCriteria.KeyDown += new KeyEventHandler(toolStripTextCriteria_KeyDown);
            toolStripComboFilter.KeyDown += new KeyEventHandler(toolStripComboFilter_KeyDown);
            toolStripComboTypeSearch.KeyDown += new KeyEventHandler(toolStripComboTypeSearch_KeyDown);
            toolStripComboSortOrder.SelectedIndexChanged += new EventHandler(toolStripComboSortOrder_SelectedIndexChanged);
            toolStripComboTypeSearch.SelectedIndexChanged += new EventHandler(toolStripComboTypeSearch_SelectedIndexChanged);
            toolStripComboFilter.SelectedIndexChanged += new EventHandler(toolStripComboFilter_SelectedIndexChanged);
            toolStripComboSortOrder.KeyPress += new KeyPressEventHandler(toolStripComboSortOrder_KeyPress);
            toolStripTextMaxRecords.KeyDown += new KeyEventHandler(toolStripTextMaxRecords_KeyDown);
            // Validated stores and formats the maximum, and Enter removes the formatting for
            // editing. The pair converts between the displayed text and the maxRecords field.
            toolStripTextMaxRecords.Validated += new EventHandler(toolStripTextMaxRecords_Validated);
            toolStripTextMaxRecords.Enter += new EventHandler(toolStripTextMaxRecords_Enter);

            // Initialize controls
            toolStripLabelCriteria.Text = ElviTec.Core.ResourceFiles.FormLabels.Criteria;
            // Label and tooltip texts come from the shared resource classes, not from the designer
            // strings.
            toolStripLabelFilter.Text = ElviTec.Core.ResourceFiles.FormLabels.Filter;
            toolStripLabelSortOrder.Text = ElviTec.Core.ResourceFiles.FormLabels.SortOrder;
            toolStripLabelTypeSearch.Text = ElviTec.Core.ResourceFiles.FormLabels.TypeSearch;
            toolStripLabelMaxRecords.Text = ElviTec.Core.ResourceFiles.FormLabels.MaxRecords;
            toolStripMoveFirst.ToolTipText = ElviTec.Core.ResourceFiles.ButtonLabels.FirstTip;
            toolStripMovePrevious.ToolTipText = ElviTec.Core.ResourceFiles.ButtonLabels.PreviousTip;
            toolStripMoveNext.ToolTipText = ElviTec.Core.ResourceFiles.ButtonLabels.NextTip;
            toolStripMoveLast.ToolTipText = ElviTec.Core.ResourceFiles.ButtonLabels.LastTip;

            // This is so the combo boxes do not have the horizontal scroll bar
            toolStripBottomLabel.Text = " ";
            toolStripBottomLabel.Height = 10;
            toolStripMove.Margin = new Padding(15, 0, 0, 0);
            toolStripMove.Padding = new Padding(16, 4, 4, 4);

            toolStripMoveFirst.Padding = new Padding(6, 0, 6, 0);
            toolStripMovePrevious.Padding = new Padding(6, 0, 6, 0);
            toolStripMoveNext.Padding = new Padding(6, 0, 6, 0);
            toolStripMoveLast.Padding = new Padding(6, 0, 6, 0);

            // Search Tool Strip Controls
            toolStripTextCriteria.CharacterCasing = CharacterCasing.Upper;
            // DropDownList stops free typing in the combos, so their Text is always one of the
            // listed items or empty.
            toolStripComboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboSortOrder.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboTypeSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripTextMaxRecords.TextBoxTextAlign = HorizontalAlignment.Right;

            // Important: disable tabbing so we can control it
            panelToolStrips.TabIndex = 0;
            // The search strip is the only tab stop among the containers. This keeps keyboard
            // focus among the search inputs and away from the navigation buttons.
            toolStripSearch.TabIndex = 1;
            toolStripMove.TabIndex = 2;

            panelToolStrips.TabStop = false;
            toolStripSearch.TabStop = true;
            toolStripMove.TabStop = false;
        }


        // validate criteria
        private void ValidateCriteria()
        {
            // The wait cursor is restored in finally, so it is reset even on the early returns
            // after a failed parse.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // All inputs are read before any text changes. Later resets of the criteria box
                // therefore do not affect what the event carries.
                String strCriteria = toolStripTextCriteria.Text;
                String strSortOrder = toolStripComboSortOrder.Text;
                String strFilter = toolStripComboFilter.Text;
                String strTypeSearch = toolStripComboTypeSearch.Text;
                // Takes the stored maximum, not the max-records box text. A value typed there but
                // not yet validated by leaving the box is not used.
                Int32 intMaxRecords = maxRecords;

                // Why are we using this?
                // Textbox control has an exception bug, where character casing is not compatible with the text box text align
                // Character casing property does not work
                if (typeCriteria == ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Numeric)
                {
                    Int32 numResult;
                    // TryParse normalises the text, so "007" becomes "7" and "+5" becomes "5".
                    // Text such as "1.5" or a value above Int32.MaxValue fails and goes to the
                    // else branch.
                    if (Int32.TryParse(strCriteria, out numResult))
                    {
                        strCriteria = numResult.ToString();
                        toolStripTextCriteria.Text = strCriteria;
                        toolStripTextCriteria.Text = "0";
                        toolStripTextCriteria.SelectAll();
                    }
                    else
                    {
                        // On a bad number the control beeps, resets the box to "0", and returns
                        // without raising CriteriaChanged.
                        System.Console.Beep();
                        toolStripTextCriteria.Text = "0";
                        toolStripTextCriteria.SelectAll();
                        return; // ignore non-integer
                    }
                }
                else if (typeCriteria == ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Date)
                {
                    DateTime dtResult;
                    if (DateTime.TryParse(strCriteria, out dtResult))
                    {
                        // A parsed date is written back in the current culture's short date
                        // format, so the search and the display use the same form.
                        strCriteria = dtResult.ToShortDateString();
                        toolStripTextCriteria.Text = strCriteria;
                        toolStripTextCriteria.SelectAll();
                    }
                    else
                    {
                        System.Console.Beep();
                        // On an unparsable date the box is reset to five days before today, and no
                        // event is raised.
                        toolStripTextCriteria.Text = DateTime.Now.AddDays(-5).ToShortDateString();
                        toolStripTextCriteria.SelectAll();
                        return; // ignore invalid date
                    }
                }
                else
                {
                    // The box is cleared for alphanumeric searches, but strCriteria still holds
                    // the typed text, so the event carries it.
                    toolStripTextCriteria.Text = "";  // reset
                }

                // Raise event
                ElviTec.Core.Shared.EventArguments.CriteriaEventArgs eventArgs = new ElviTec.Core.Shared.EventArguments.CriteriaEventArgs(strCriteria, strSortOrder, strTypeSearch, strFilter, intMaxRecords);
                // Subscribers run synchronously inside this try block. Any exception they throw,
                // including a SqlException from a query, is caught below and shown in the error
                // form.
                CriteriaChanged(this, eventArgs);

                // Must set this up here or else the focus gets set before the validate are complete.
                // Must set this for numeric or date criteria, for more advanced topics
                if (typeCriteria == ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Numeric)
                {
                    toolStripTextCriteria.SelectAll();
                }
                else if (typeCriteria == ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Date)
                {
                    toolStripTextCriteria.SelectAll();
                }
                else
                {
                    // After a general search the box is left empty so the next text can be typed
                    // straight away.
                    toolStripTextCriteria.Text = ""; // for general searches
                }

                // the .focus should not be combined with the above text changes because we need the cursor there

                toolStripTextCriteria.Focus();
            }
            catch (SqlException ex)
            {
                // SqlException is caught before Exception so that database errors get the
                // SQL-specific display.
                ElviTec.Core.Shared.ErrorMessageForm errorForm = new ElviTec.Core.Shared.ErrorMessageForm();
                errorForm.SQLException(ex);
                errorForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorForm = new ElviTec.Core.Shared.ErrorMessageForm();
                errorForm.GenericError("Line #:  108", "ElviTec.Core.Standard.BrowseControl.SearchControl - ValidateCriteria", ex);
                errorForm.ShowDialog();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Holding Control skips all handling, so clipboard shortcuts reach the text box
        /// unfiltered. Pasted text is still checked by ValidateCriteria when Enter is pressed.
        /// </summary>
        private void toolStripTextCriteria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true)
            {
                return;
            }

            // The navigation keys apply in every criteria mode. They call the click handlers
            // directly, so they raise the same Move events as the buttons.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    {
                        toolStripMovePrevious_Click(this, new EventArgs());
                        return;
                    }
                case Keys.Down:
                    {
                        toolStripMoveNext_Click(this, new EventArgs());
                        return;
                    }
                case Keys.PageUp:
                    {
                        toolStripMoveFirst_Click(this, new EventArgs());
                        return;
                    }
                case Keys.PageDown:
                    {
                        toolStripMoveLast_Click(this, new EventArgs());
                        return;
                    }
                default:
                    {
                        // letter, number, backspace, delete and enter are ok
                        // special case:  when typeCriteria is numeric, allow minus and period
                        switch (typeCriteria)
                        {
                            // In numeric mode only listed keys reach the box. For example, typing
                            // "A" falls to the default case, which suppresses it, while "-" from
                            // either key row and "." are accepted.
                            case ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Numeric:
                                switch (e.KeyValue)
                                {
                                    case 8: // backspace
                                    case 46: // delete
                                    case 48: // 0
                                    case 49: // 1
                                    case 50: // 2
                                    case 51: // 3
                                    case 52: // 4
                                    case 53: // 5
                                    case 54: // 6
                                    case 55: // 7
                                    case 56: // 8
                                    case 57: // 9

                                    case 96: // 0
                                    case 97: // 1
                                    case 98: // 2
                                    case 99: // 3
                                    case 100: // 4
                                    case 101: // 5
                                    case 102: // 6
                                    case 103: // 7
                                    case 104: // 8
                                    case 105: // 9
                                    case 107: // +
                                    case 109: // -
                                    case 110: // .
                                        {
                                            break;
                                        }
                                    case 190: // .
                                        {
                                            break;
                                        }
                                    case 35: // home
                                    case 36: // end
                                    case 37: // left
                                    case 39: // right
                                        {
                                            break;
                                        }
                                    // SuppressKeyPress stops Enter from being passed on to the box
                                    // as a character after the search runs.
                                    case 13: // enter
                                        {
                                            ValidateCriteria();
                                            e.SuppressKeyPress = true;
                                            break;
                                        }
                                    default:
                                        {
                                            // Handled together with SuppressKeyPress stops the
                                            // rejected key from reaching the text box at all.
                                            e.Handled = true;
                                            e.SuppressKeyPress = true;
                                            break;
                                        }
                                }
                                break;

                            // Date mode accepts digits, the navigation and editing keys, and the
                            // "-", "." and "/" separators. The separators cover common date
                            // formats, and ValidateCriteria parses the result.
                            case ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Date:
                                switch (e.KeyValue)
                                {
                                    case 8: // backspace
                                    case 35: // home
                                    case 36: // end
                                    case 37: // left
                                    case 39: // right
                                    case 46: // delete
                                    case 48: // 0
                                    case 49: // 1
                                    case 50: // 2
                                    case 51: // 3
                                    case 52: // 4
                                    case 53: // 5
                                    case 54: // 6
                                    case 55: // 7
                                    case 56: // 8
                                    case 57: // 9

                                    case 96: // 0
                                    case 97: // 1
                                    case 98: // 2
                                    case 99: // 3
                                    case 100: // 4
                                    case 101: // 5
                                    case 102: // 6
                                    case 103: // 7
                                    case 104: // 8
                                    case 105: // 9
                                    case 109: // -
                                    case 110: // .
                                        {
                                            break;
                                        }
                                    case 189: // -
                                    case 190: // .
                                    case 191: // /
                                        {
                                            break;
                                        }
                                    case 13: // enter
                                        {
                                            ValidateCriteria();
                                            e.SuppressKeyPress = true;
                                            break;
                                        }
                                    default:
                                        {
                                            e.Handled = true;
                                            e.SuppressKeyPress = true;
                                            break;
                                        }
                                }
                                break;

                            // Alphanumeric and any other mode accept every key. Only Enter is
                            // intercepted to run the search.
                            default:
                                switch (e.KeyValue)
                                {
                                    case 13: // enter
                                        {
                                            ValidateCriteria();
                                            e.SuppressKeyPress = true;
                                            break;
                                        }
                                }
                                break;
                        }

                        break;
                    }
            }
        }


        // Restrict max records input to digits and navigation keys
        private void toolStripTextMaxRecords_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The allowed keys are the digits from both key rows plus editing and navigation
                // keys. Separators cannot be typed, and the "n0" formatting is removed again on
                // Enter.
                switch (e.KeyValue)
                {
                    case 8: // backspace
                    case 35: // home
                    case 36: // end
                    case 37: // left
                    case 39: // right
                    case 46: // delete
                    case 48: // 0
                    case 49: // 1
                    case 50: // 2
                    case 51: // 3
                    case 52: // 4
                    case 53: // 5
                    case 54: // 6
                    case 55: // 7
                    case 56: // 8
                    case 57: // 9

                    case 96: // 0
                    case 97: // 1
                    case 98: // 2
                    case 99: // 3
                    case 100: // 4
                    case 101: // 5
                    case 102: // 6
                    case 103: // 7
                    case 104: // 8
                    case 105: // 9
                        {
                            break;
                        }
                    case 13: // enter
                        {
                            // Moving focus to the criteria box makes this box lose focus. That
                            // triggers its Validated handler, which stores the value.
                            toolStripTextCriteria.Focus();
                            break;
                        }
                    default:
                        {
                            e.Handled = true;
                            e.SuppressKeyPress = true;
                            break;
                        }
                }
            }
            catch
            {
                // On any exception the box falls back to "100" and focus goes back to the criteria
                // box.
                toolStripTextMaxRecords.Text = "100";
                toolStripTextCriteria.Focus();
            }
        }

        // This shows the max records value without formatting for editing
        private void toolStripTextMaxRecords_Enter(object sender, EventArgs e)
        {
            Int32 numResult = 0;
            String temp = toolStripTextMaxRecords.Text;
            // Removes the group and decimal separators added by the "n0" format. For example,
            // "1,000" becomes "1000" before parsing.
            temp = temp.Replace(",", "");
            temp = temp.Replace(".", "");
            Int32.TryParse(temp, out numResult);
            // An empty box, an unparsable value or an overflow leaves numResult at 0, and the box
            // then shows 100.
            if (numResult == 0)
            {
                // set max results
                numResult = 100;
            }
            toolStripTextMaxRecords.Text = numResult.ToString();
            toolStripTextMaxRecords.SelectAll();
        }

        // This stores the max records value and shows it formatted
        private void toolStripTextMaxRecords_Validated(object sender, EventArgs e)
        {
            Int32 numResult = 0;
            String temp = toolStripTextMaxRecords.Text;
            temp = temp.Replace(",", "");
            temp = temp.Replace(".", "");
            Int32.TryParse(temp, out numResult);
            // Non-positive or unparsable input is stored as 100, the same default that the
            // MaxRecords property enforces.
            if (numResult <= 0)
            {
                // set max results
                numResult = 100;
            }
            maxRecords = numResult;
            // "n0" adds culture-specific group separators with no decimals. For example, 2500 is
            // shown as "2,500" under an English culture.
            toolStripTextMaxRecords.Text = numResult.ToString("n0");
            toolStripTextCriteria.Focus();
        }

        /// <summary>
        /// Each navigation handler forwards a click, or a key from the criteria box, as the
        /// matching public Move event.
        /// </summary>
        private void toolStripMoveFirst_Click(object sender, EventArgs e)
        {
            MoveFirstEvent(this, new EventArgs());
        }

        private void toolStripMovePrevious_Click(object sender, EventArgs e)
        {
            MovePreviousEvent(this, new EventArgs());
        }

        private void toolStripMoveNext_Click(object sender, EventArgs e)
        {
            MoveNextEvent(this, new EventArgs());
        }

        private void toolStripMoveLast_Click(object sender, EventArgs e)
        {
            MoveLastEvent(this, new EventArgs());
        }


        // Initialize Browse
        public void InitializeBrowse(List<String> _SortOrderList, List<String> _FilterList, List<String> _TypeSearchList)
        {
            try
            {
                List<String> array = _SortOrderList;
                for (Int32 i = 0; i < array.Count; i++)
                {
                    toolStripComboSortOrder.Items.Add(array[i]);
                }
                if (toolStripComboSortOrder.Items.Count > 0)
                {
                    toolStripComboSortOrder.SelectedIndex = 0;
                }

                array = _FilterList;
                for (Int32 i = 0; i < array.Count; i++)
                {
                    toolStripComboFilter.Items.Add(array[i]);
                }
                if (toolStripComboFilter.Items.Count > 0)
                {
                    toolStripComboFilter.SelectedIndex = 0;
                }

                array = _TypeSearchList;
                for (Int32 i = 0; i < array.Count; i++)
                {
                    toolStripComboTypeSearch.Items.Add(array[i]);
                }
                if (toolStripComboTypeSearch.Items.Count > 0)
                {
                    toolStripComboTypeSearch.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorForm = new ElviTec.Core.Shared.ErrorMessageForm();
                errorForm.GenericError("Line #:  397", "ElviTec.Core.Standard.BrowseControl.SearchControl - InitializeBrowse", ex);
                errorForm.ShowDialog();
            }
        }


        // Set Type Search List
        public void SetTypeSearchList(List<String> _TypeSearchList)
        {

            try
            {
                List<String> array = _TypeSearchList;
                toolStripComboTypeSearch.Items.Clear();
                for (Int32 i = 0; i < array.Count; i++)
                {
                    toolStripComboTypeSearch.Items.Add(array[i]);
                }
                if (toolStripComboTypeSearch.Items.Count > 0)
                {
                    toolStripComboTypeSearch.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorForm = new ElviTec.Core.Shared.ErrorMessageForm();
                errorForm.GenericError("Line #:  584", "ElviTec.Core.Standard.BrowseControl.SearchControl - SetTypeSearchList", ex);
                errorForm.ShowDialog();
            }
        }

        // Set Filter List
        public void SetFilterList(List<String> _FilterList)
        {

            try
            {
                List<String> array = _FilterList;
                toolStripComboFilter.Items.Clear();
                for (Int32 i = 0; i < array.Count; i++)
                {
                    toolStripComboFilter.Items.Add(array[i]);
                }
                if (toolStripComboFilter.Items.Count > 0)
                {
                    toolStripComboFilter.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ElviTec.Core.Shared.ErrorMessageForm errorForm = new ElviTec.Core.Shared.ErrorMessageForm();
                errorForm.GenericError("Line #:  584", "ElviTec.Core.Standard.BrowseControl.SearchControl - SetTypeSearchList", ex);
                errorForm.ShowDialog();
            }
        }

        // Reset Filter
        // This resets the filter for hyperlinking from one form to another, like when you are in the Hardware Browse and click Used
        // This is useful if you want to show all related records, not just filter by the filter box
        public void ResetFilter()
        {
            toolStripComboFilter.SelectedIndex = 0; // set to first item in list
            // Update controls
            ValidateCriteria();
        }

        // Set Filter
        // This sets the filter for hyperlinking from one form to another, like when you are in the Hardware Browse and click Used
        public String Filter
        {
            get
            {
                return toolStripComboFilter.Text;
            }
            set
            {
                if (toolStripComboFilter.Items.Contains(value))
                {
                    toolStripComboFilter.Text = value;
                }
            }
        }

        // Set Max Records
        public Int32 MaxRecords
        {
            get
            {
                if (maxRecords <= 0)
                {
                    maxRecords = 100;
                }
                return maxRecords;
            }
            set
            {
                if (value <= 0)
                {
                    value = 100;
                }
                maxRecords = value;
                toolStripTextMaxRecords.Text = maxRecords.ToString("n0");
            }
        }

        // Set Sort Order
        public String SortOrder
        {
            get
            {
                return toolStripComboSortOrder.Text;
            }
            set
            {
                if (toolStripComboSortOrder.Items.Contains(value))
                {
                    toolStripComboSortOrder.Text = value;
                }
            }
        }

        // TypeCriteria
        public ElviTec.Core.Shared.Constants.TypeCriteriaEnum TypeCrieteria
        {
            get
            {
                return typeCriteria;
            }
            set
            {
                typeCriteria = value;
                switch (value)
                {
                    case ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Numeric:
                        {
                            toolStripTextCriteria.TextBoxTextAlign = HorizontalAlignment.Right;
                            toolStripTextCriteria.Text = "0";
                            break;
                        }
                    case ElviTec.Core.Shared.Constants.TypeCriteriaEnum.Date:
                        {
                            toolStripTextCriteria.TextBoxTextAlign = HorizontalAlignment.Left;
                            toolStripTextCriteria.Text = DateTime.Now.AddDays(-7).ToShortDateString();
                            break;
                        }
                    default:
                        {
                            toolStripTextCriteria.TextBoxTextAlign = HorizontalAlignment.Left;
                            toolStripTextCriteria.Text = "";
                            break;
                        }
                }
                toolStripTextCriteria.SelectAll();
            }
        }

        // Set TypeSearch
        public String TypeSearch
        {
            set
            {
                toolStripComboTypeSearch.Text = value;
            }
        }


        // These events can fire before the controls are set properly, so do not call ValidateCriteria

        private void toolStripComboTypeSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripTextCriteria.Focus();
        }

        /// <summary>
        /// Focus moves first, and the event is raised only when there are subscribers. The handler
        /// receives the newly selected sort text.
        /// </summary>
        private void toolStripComboSortOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripTextCriteria.Focus();
            if (SortOrderChanged != null)
            {
                ElviTec.Core.Shared.EventArguments.SortOrderChangedEventArgs eventArgs = new ElviTec.Core.Shared.EventArguments.SortOrderChangedEventArgs(toolStripComboSortOrder.Text);
                SortOrderChanged(this, eventArgs);
            }
        }

        /// <summary>
        /// As with the search type, a new filter takes effect only at the next Enter in the
        /// criteria box or a ResetFilter call.
        /// </summary>
        private void toolStripComboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripTextCriteria.Focus();
        }


        // Put focus on Criteria box for Up/Down arrow keys
        private void toolStripComboTypeSearch_KeyDown(object sender, KeyEventArgs e)
        {
            toolStripTextCriteria.Focus();
        }

        // Put focus on Criteria box for Up/Down arrow keys
        private void toolStripComboFilter_KeyDown(object sender, KeyEventArgs e)
        {
            toolStripTextCriteria.Focus();
        }

        // Put focus on Criteria box for Up/Down arrow keys
        private void toolStripComboSortOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            toolStripTextCriteria.Focus();
        }
    }
}
