/*
 * Hosts a SearchControl in a strip docked to the left of the inherited browse grid and links its
 * events to the form's data provider. When the base class raises InitializeBrowseControls, the
 * search control is loaded with the sort, filter and type-search lists from FormData. Criteria
 * changes are copied onto FormData, which then reloads with FillTable, and navigation events move
 * the provider's BindSource. Focus returns to the search control whenever the grid or this control
 * is entered or a grid cell is clicked. Every FormData access casts to BaseDataProvider, so
 * FormData must be one or an InvalidCastException follows.
 */
using System;
using System.Windows.Forms;
using ElviTec.Core.Standard.Properties;
using ElviTec.Core.Shared.EventArguments;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.DataProvider;
using System.Collections.Generic;


namespace ElviTec.Core.Standard.BrowseControl
{
    
    public partial class StandardBrowseControl : IntermediateBrowseControl
    {
        #region ==================== Constructor ============

        public StandardBrowseControl()
            : base()
        {
            // InitializeComponent must run first because it creates searchControl1, which every
            // later line uses.
            InitializeComponent();
            // SendToBack moves the search control to the end of the Controls collection, so
            // docking lays it out first and it takes the left edge before the inherited controls
            // fill the rest.
            searchControl1.SendToBack();

            // Tab index 0 with TabStop puts the search control first in the tab order.
            searchControl1.TabIndex = 0;
            searchControl1.TabStop = true;

            this.InitializeBrowseControls += new EventHandler(StandardBrowseControl_InitializeBrowseControls);
            // One handler serves all three events; its EventArgs parameter also accepts the grid's
            // DataGridViewCellEventArgs.
            this.DataGridControl.CellClick += new DataGridViewCellEventHandler(SetFocusToSearchControl);
            this.DataGridControl.Enter += new EventHandler(SetFocusToSearchControl);
            this.Enter += new EventHandler(SetFocusToSearchControl);
            // Raises SaveSettings once the window handle is gone.
            this.HandleDestroyed += new EventHandler(StandardBrowseControl_HandleDestroyed);

            // Criteria changes reload the data here, while sort-order changes are only passed on
            // to subclasses.
            this.searchControl1.CriteriaChanged += new SearchControl.CriteriaChangedEventHandler(searchControl_CriteriaChanged);
            this.searchControl1.SortOrderChanged += new SearchControl.SortOrderChangedEventHandler(searchControl_SortOrderChanged);

            this.searchControl1.MoveFirstEvent += new EventHandler(searchControl_MoveFirstEvent);
            this.searchControl1.MoveNextEvent += new EventHandler(searchControl_MoveNextEvent);
            this.searchControl1.MoveLastEvent += new EventHandler(searchControl_MoveLastEvent);
            this.searchControl1.MovePreviousEvent += new EventHandler(searchControl_MovePreviousEvent);

        }

        #endregion

        #region =============== Event Handling ===============

        protected delegate void SortOrderChangedEventHandler(object sender, SortOrderChangedEventArgs e);
        /// <summary>
        /// Raised by searchControl_SortOrderChanged with the search control's arguments unchanged.
        /// </summary>
        protected event SortOrderChangedEventHandler SortOrderChanged;

        /// <summary>
        /// Raised from the HandleDestroyed handler so subscribers can store their settings.
        /// </summary>
        protected event EventHandler SaveSettings;

        private void StandardBrowseControl_HandleDestroyed(object sender, EventArgs e)
        {
            // Skips raising when nothing has subscribed, since invoking a null event would throw.
            if (this.SaveSettings != null)
            {
                this.SaveSettings(this, new EventArgs());
            }
        }

        private void StandardBrowseControl_InitializeBrowseControls(object sender, EventArgs e)
        {
            // Fills the search control's lists from the provider, so FormData must be set before
            // the base class raises this event.
            this.searchControl1.InitializeBrowse(((BaseDataProvider)FormData).SortOrderList, ((BaseDataProvider)FormData).FilterList, ((BaseDataProvider)FormData).TypeSearchList);
        }
        /// <summary>
        /// Focus handler shared by the grid's CellClick and Enter events and this control's Enter
        /// event.
        /// </summary>
        private void SetFocusToSearchControl(object sender, EventArgs e)
        {
            this.searchControl1.Focus();
        }
        private void searchControl_CriteriaChanged(object sender, CriteriaEventArgs e)
        {
            ((BaseDataProvider)this.FormData).CurrentCriteria = e.Criteria;
            ((BaseDataProvider)this.FormData).CurrentFilter = e.Filter;
            ((BaseDataProvider)this.FormData).CurrentMaxRecords = e.MaxRecords;
            ((BaseDataProvider)this.FormData).CurrentSortOrder = e.SortOrder;
            ((BaseDataProvider)this.FormData).CurrentTypeSearch = e.TypeSearch;

            // All five values are assigned first so that FillTable reloads with the new criteria
            // rather than the previous ones.
            this.FormData.FillTable();
        }
        /// <summary>
        /// The four navigation handlers pass the request straight to the provider's BindSource.
        /// </summary>
        private void searchControl_MoveFirstEvent(object sender, EventArgs e)
        {
            ((BaseDataProvider)this.FormData).BindSource.MoveFirst();
        }
        private void searchControl_MoveNextEvent(object sender, EventArgs e) {
            ((BaseDataProvider)this.FormData).BindSource.MoveNext();
        }
        private void searchControl_MovePreviousEvent(object sender, EventArgs e) {
            ((BaseDataProvider)this.FormData).BindSource.MovePrevious();
        }
        private void searchControl_MoveLastEvent(object sender, EventArgs e) {
            ((BaseDataProvider)this.FormData).BindSource.MoveLast();
        }
        /// <summary>
        /// Passes the event on with this control as sender instead of the search control.
        /// </summary>
        private void searchControl_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
        {
            if (this.SortOrderChanged != null)
            {
                this.SortOrderChanged(this, e);
            }
        }

        #endregion

        #region ====================== Methods ======================
        /// <summary>
        /// These setters write straight to the search control and do not touch FormData.
        /// </summary>
        public void SetTypeSearchList(List<string> _typeSearchList)
        {
            this.searchControl1.SetTypeSearchList(_typeSearchList);
        }

        public void SetFilterList(List<string> _filterList)
        {
            this.searchControl1.SetFilterList(_filterList);
        }
        public void SetFilter(string _filter)
        {
            this.searchControl1.Filter = _filter;
        }

        public void SetSortOrder(string _sortOrder)
        {
            this.searchControl1.SortOrder = _sortOrder;
        }

        public void SetMaxRecords(int _maxRecords)
        {
            this.searchControl1.MaxRecords = _maxRecords;
        }
        #endregion

        #region ==================== Properties ==================

        /// <summary>
        /// These getters read the search control, so they return what it shows now, which can
        /// differ from FormData until the next criteria change.
        /// </summary>
        public string CurrentSortOrder
        {
            get { return this.searchControl1.SortOrder; }
        }

        public string CurrentFilter
        {
            get { return this.searchControl1.Filter; }
        }

        public int CurrentMaxRecords
        {
            get { return this.searchControl1.MaxRecords; }
        }

        /// <summary>
        /// Reads and writes the search control's TypeCrieteria property.
        /// </summary>
        public TypeCriteriaEnum TypeCriteria 
        {
           get { return this.searchControl1.TypeCrieteria; }
           set { this.searchControl1.TypeCrieteria = value; }
        }

        /// <summary>
        /// Setting the value also pushes it to the context menu and the toolstrip so both stay in
        /// step; it starts as true.
        /// </summary>
        public bool CanClose
        {
            get { return this.canClose; }
            set
            {
                this.canClose = value;
                base.browseContextMenu.CanClose = value;
                base.browseToolStripControl.CanClose = value;
            }
        }

        /// <summary>
        /// Stored in canReOpen and pushed to the context menu and toolstrip as CanReOpen.
        /// </summary>
        public bool CanReOpenRO
        {
            get { return this.canReOpen; }
            set
            {
                this.canReOpen = value;
                base.browseContextMenu.CanReOpen = value;
                base.browseToolStripControl.CanReOpen = value;
            }
        }
        
        public bool CanDelete
        {
            get { return this.canDelete; }
            set
            {
                this.canDelete = value;
                base.browseContextMenu.CanDelete = value;
                base.browseToolStripControl.CanDelete = value;
            }
        }
        #endregion

        #region ======================Overloads=====================
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ===================== Components =====================
        private SearchControl searchControl1;
        
        /// <summary>
        /// All three permissions start enabled until a caller sets them.
        /// </summary>
        private bool canClose = true;
        private bool canReOpen = true;
        private bool canDelete = true;
        private System.ComponentModel.IContainer components = null;
        #endregion

    }
}
