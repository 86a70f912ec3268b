/*
 * A resizable browse window: a search panel docked on the left and a data grid filling the rest,
 * both driven by a ListBoxDataProvider assigned through ListDataProvider. Assigning the provider
 * sets up the grid and loads the search panel's sort, filter and search-type lists. It also picks
 * the starting filter and criteria type, and subscribes to the provider's record count changes.
 * FillDataGrid then binds the provider's BindSource to the grid and runs the first browse, while
 * later search-panel events rerun the browse or move through that same BindSource. The provider
 * must be assigned before FillDataGrid, any search-panel event or closing, since those paths
 * dereference it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.Standard;
using ElviTec.Core.Standard.BrowseControl;
using ElviTec.Core.DataProvider;
using ElviTec.Core.Shared;
using ElviTec.Core.Shared.Constants;
using ElviTec.Core.Shared.EventArguments;

namespace ElviTec.Core.Controls
{
    public class ListBrowseForm : StandardForm
	{
        /// <summary>
        /// Stays null until the ListDataProvider setter receives a non-null value.
        /// </summary>
        private ListBoxDataProvider listDataProvider;
        private SearchControl searchControl1;
        private BaseBrowse BaseBrowse1;
        private System.ComponentModel.IContainer components = null;

		public ListBrowseForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // Setup Event handlers
            //
            BaseBrowse1.DataGridControl.Enter += this.DataGridControl_Enter;
            // Double-clicking any cell ends the browse by closing the form.
            BaseBrowse1.DataGridControl.CellDoubleClick += this.DataGridControl_CellDoubleClick;

            // A criteria change reruns the query, while a sort order change only switches which
            // kind of criteria the search panel accepts.
            this.searchControl1.CriteriaChanged += this.searchControl1_CriteriaChanged;
            this.searchControl1.SortOrderChanged += this.searchControl1_SortOrderChanged;

            // All four move events step the provider's BindSource, which is also the grid's data
            // source, so the grid's current row follows them.
            this.searchControl1.MoveFirstEvent += this.searchControl1_MoveFirstEvent;
            this.searchControl1.MoveLastEvent += this.searchControl1_MoveLastEvent;
            this.searchControl1.MoveNextEvent += this.searchControl1_MoveNextEvent;
            this.searchControl1.MovePreviousEvent += this.searchControl1_MovePreviousEvent;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.Sizable;

            // This runs after InitializeComponent and replaces the 800x500 minimum set there, so
            // the floor is 800x550.
            MinimumSize = new Size(800, 550); 
        }

        public override void InitializeForm(FormNumbers _FormNumber, ConnectionObject _PririRixConnection)
        {
            base.InitializeForm(_FormNumber, _PririRixConnection );          
            // The closing handler is attached here rather than in the constructor, so it exists
            // only after InitializeForm; each further call attaches it again.
            this.FormClosing += this.ListBrowseForm_FormClosing;
        }

        private void ListBrowseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //
            // Save off current record
            //
            listDataProvider.GetCurrentRow();
        }

        private void listDataProvider_RecordCountChanged(object sender, RecordCountChangeEventArgs e)
        {
            // The event's Position is handed straight to the browse control's status label.
            BaseBrowse1.SetStatusLabel = e.Position;
        }

        private void DataGridControl_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.Close();
        }

        private void DataGridControl_Enter(object sender, System.EventArgs e)
        {
            // Entering the grid sends focus back to the search panel, so keyboard input keeps
            // going to the search criteria.
            this.searchControl1.Focus();
        }

        public void FillDataGrid(string _criteria)
        {
            CriteriaEventArgs CriteriaEvent;

            try
            {
                // The grid is bound before browsing so that it shows the rows BrowseRecords puts
                // into BindSource.
                BaseBrowse1.DataGridControl.DataSource = listDataProvider.BindSource;

                // The first browse uses the first entry of SortOrderList and TypeSearchList; if
                // either is empty, the indexing throws and ends up in the generic catch below.
                CriteriaEvent = new CriteriaEventArgs(_criteria,
                    listDataProvider.SortOrderList[0], listDataProvider.TypeSearchList[0],
                    listDataProvider.CurrentFilter, listDataProvider.CurrentMaxRecords);

                listDataProvider.BrowseRecords(CriteriaEvent);

                // BrowseControl returns BaseBrowse1, so after the browse the same BindSource is
                // passed through SetDataSource, and the title comes from the provider.
                BrowseControl.SetDataSource(listDataProvider.BindSource);
                this.Text = listDataProvider.BrowseFormTitle;

            }
            catch (System.Data.SqlClient.SqlException e2)
            {
                // Errors are shown modally and then swallowed: the form stays open, and the title
                // is left unchanged when the browse fails.
                ErrorMessageForm frm = new ErrorMessageForm();

                frm.SQLException(e2);
                frm.ShowDialog();
            }
            catch (Exception e2)
            {
                ErrorMessageForm frm = new ErrorMessageForm();

                // The location text is fixed and is not taken from the exception.
                frm.GenericError("Line #:  81", "ElviTec.Core.Controls.ListBrowseForm - CreateDataGrid", e2);
                frm.ShowDialog();
            }

        }

        #region Properties

        protected SearchControl SearchControl
        {
            get
            {
                return searchControl1;
            }
        }

        protected BaseBrowse BrowseControl
        {
            get
            {
                return BaseBrowse1;
            }
        }

        public ListBoxDataProvider ListDataProvider
        {
            get { return listDataProvider; }
            set
            {
                // A null value is stored without any grid or search setup.
                listDataProvider = value;

                if (listDataProvider != null)
                {
                    BaseBrowse1.SetupDataGrid();

                    this.SearchControl.InitializeBrowse(listDataProvider.SortOrderList,
                        listDataProvider.FilterList, listDataProvider.TypeSearchList);

                    //
                    // Get any filter that maybe stored in the data provider
                    //
                    if (listDataProvider.CurrentFilter != null)
                    {
                        // A filter already held by the provider is kept, and otherwise
                        // DefaultFilter is used; either way the search panel shows the filter the
                        // provider will browse with.
                        searchControl1.Filter = listDataProvider.CurrentFilter;
                        listDataProvider.CurrentFilter = listDataProvider.CurrentFilter;
                    }
                    else
                    {
                        searchControl1.Filter = listDataProvider.DefaultFilter;
                        listDataProvider.CurrentFilter = listDataProvider.DefaultFilter;
                    }

                    // This sets only the starting entry mode; SortOrderChanged later replaces it
                    // through GetTypeCriteria for the chosen sort.
                    if (listDataProvider.IsNumericField == false)
                    {
                        searchControl1.TypeCrieteria = TypeCriteriaEnum.SearchCriteria;
                    }
                    else
                    {
                        searchControl1.TypeCrieteria = TypeCriteriaEnum.NumericCriteria;
                    }

                    listDataProvider.SetDataGrid(BrowseControl.DataGridControl);
                    // The handler is added each time a non-null provider is assigned.
                    listDataProvider.RecordCountChanged +=
                        new ListBoxDataProvider.RecordCountChangedEventHandler(
                        listDataProvider_RecordCountChanged);
                }
            }
        }
        #endregion

        #region Events
        private void searchControl1_CriteriaChanged(object sender, CriteriaEventArgs e)
        {
            // The outer finally restores the cursor even if showing an error dialog itself throws.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                try
                {
                    //
                    // Browse records - new criteria changed
                    //
                    listDataProvider.BrowseRecords(e);
                }
                catch (System.Data.SqlClient.SqlException e2)
                {
                    ErrorMessageForm frm = new ErrorMessageForm();

                    frm.SQLException(e2);
                    frm.ShowDialog();
                }
                catch (Exception e2)
                {
                    ErrorMessageForm frm = new ErrorMessageForm();

                    frm.GenericError("Line #:  189", "ElviTec.Core.Controls.ListBrowseForm - CriteriaChanged", e2);
                    frm.ShowDialog();
                }
            }

            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void searchControl1_SortOrderChanged(object sender, SortOrderChangedEventArgs e)
        {
            searchControl1.TypeCrieteria = listDataProvider.GetTypeCriteria(e.SortOrder);
        }

        private void searchControl1_MoveFirstEvent(object sender, System.EventArgs e)
        {
            listDataProvider.BindSource.MoveFirst();
        }

        private void searchControl1_MoveNextEvent(object sender, System.EventArgs e)
        {
            listDataProvider.BindSource.MoveNext();
        }

        private void searchControl1_MovePreviousEvent(object sender, System.EventArgs e)
        {
            listDataProvider.BindSource.MovePrevious();
        }

        private void searchControl1_MoveLastEvent(object sender, System.EventArgs e)
        {
            listDataProvider.BindSource.MoveLast();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //
            // Perform any cleanup, make sure to dispose of Resources
            //
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base cleanup runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListBrowseForm));
            this.searchControl1 = new ElviTec.Core.Standard.BrowseControl.SearchControl();
            this.BaseBrowse1 = new ElviTec.Core.Standard.BrowseControl.BaseBrowse();
            this.SuspendLayout();
            // 
            // searchControl1
            // 
            this.searchControl1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.searchControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.searchControl1.Filter = "";
            this.searchControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.searchControl1.Location = new System.Drawing.Point(0, 0);
            this.searchControl1.MaxRecords = 100;
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Size = new System.Drawing.Size(239, 462);
            this.searchControl1.SortOrder = "";
            this.searchControl1.TabIndex = 0;
            this.searchControl1.TypeCrieteria = ElviTec.Core.Shared.Constants.TypeCriteriaEnum.SearchCriteria;
            // 
            // BaseBrowse1
            // 
            this.BaseBrowse1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseBrowse1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.BaseBrowse1.Location = new System.Drawing.Point(239, 0);
            this.BaseBrowse1.Name = "BaseBrowse1";
            this.BaseBrowse1.Size = new System.Drawing.Size(545, 462);
            this.BaseBrowse1.TabIndex = 1;
            // 
            // ListBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.BaseBrowse1);
            this.Controls.Add(this.searchControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "ListBrowseForm";
            this.Text = "frmBrowse";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
