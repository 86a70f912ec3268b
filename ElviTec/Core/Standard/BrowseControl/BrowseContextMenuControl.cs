/*
 * Provides a right-click menu for a browse grid with nine fixed items: New, Edit, View, Delete,
 * Preview, View PDF, two special items with caller-set captions, and Help. Which items are visible
 * and enabled depends on a control mode, a record count and a set of feature flags. Callers set
 * RecordCount and the flags first, then assign BrowseControlMode or call SetMenuProperties. That
 * step is what rewrites the items, so most flag changes made afterwards do not show until it runs
 * again. Clicks are forwarded by private handlers to matching public events, which callers
 * subscribe to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared.Constants;

namespace ElviTec.Core.Standard.BrowseControl
{
    /// <summary>
    /// Being a ContextMenuStrip, an instance can be assigned to a control's ContextMenuStrip
    /// property or shown directly. InitializeComponent adds the items in this order: New, Edit,
    /// View, Delete, Preview, View PDF, the two special items, then Help. Help is never touched by
    /// any layout method, so it keeps its initial visible and enabled state in every mode.
    /// </summary>
    public class BrowseContextMenuControl : ContextMenuStrip
    {
        #region Private Variables

        /// <summary>
        /// The row count reported by the owner. Each layout method only tests it with
        /// greater-than-zero, so 0 or any negative value gives the empty-grid layout and any
        /// positive value gives the populated one. Setting it does not change the menu by itself.
        /// </summary>
        private int recordCount = 0;

        /// <summary>
        /// Feature flags default to New, Delete and Preview being offered and View PDF and both
        /// special items not. Layout methods read them only when they run, except where a setter
        /// below also writes to an item directly.
        /// </summary>
        private bool hasDeleteMenuItem = true;
        private bool hasNewMenuItem = true;
        private bool hasPreviewMenuItem = true;
        private bool hasViewPDFMenuItem = false;
        private bool hasSpecialMenuItem1 = false;
        private bool hasSpecialMenuItem2 = false;
        /// <summary>
        /// Consulted only when recordCount is zero or less, and only by the ReadOnly, PostedOnly
        /// and Normal layouts, each of which reacts to it differently.
        /// </summary>
        private bool previewIfHasRecordsOnly = false;
        /// <summary>
        /// Read only by the PostedOnlySecondLevel layout, where it decides whether Preview appears
        /// at all.
        /// </summary>
        private bool previewPostedSecondLevel = true;
        private bool showSpecialButtonWhenPosted = false;
        /// <summary>
        /// canClose gates the first special item only in the Normal layout when there are rows.
        /// </summary>
        private bool canClose = true;
        private bool canReOpen = true;
        /// <summary>
        /// canDelete gates Delete only in the Normal layout when there are rows and
        /// hasDeleteMenuItem is true.
        /// </summary>
        private bool canDelete = true;


        /// <summary>
        /// Selects the layout applied by SetMenuProperties. Any value without its own case there
        /// falls through to the Normal layout.
        /// </summary>
        private ControlModeEnum browseControlMode;

        /// <summary>
        /// Container released by Dispose when it is set.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The item fields are created and added to Items by InitializeComponent, so nothing may
        /// touch them before the constructor has called it.
        /// </summary>
        private ToolStripMenuItem toolStripNewMenuItem;
        private ToolStripMenuItem toolStripViewMenuItem;
        private ToolStripMenuItem toolStripEditMenuItem;
        private ToolStripMenuItem toolStripHelpMenuItem;
        private ToolStripMenuItem toolStripDeleteMenuItem;
        private ToolStripMenuItem toolStripPreviewMenuItem;
        private ToolStripMenuItem toolStripSpecialMenuItem1;
        private ToolStripMenuItem toolStripSpecialMenuItem2;
        private ToolStripMenuItem toolStripViewPDFMenuItem;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Backing delegates for the public events below. Each private click handler invokes its
        /// matching field.
        /// </summary>
        private EventHandler NewMenuItemClick;
        private EventHandler EditMenuItemClick;
        private EventHandler ViewMenuItemClick;
        private EventHandler DeleteMenuItemClick;
        private EventHandler PreviewMenuItemClick;
        private EventHandler ViewPDFMenuItemClick;
        private EventHandler HelpMenuItemClick;
        private EventHandler SpecialMenuItem1Click;
        private EventHandler SpecialMenuItem2Click;

        /// <summary>
        /// Subscription uses a lock-free retry loop instead of a lock. The same pattern is repeated
        /// for every event below, each over its own backing field.
        /// </summary>
        public event EventHandler NewMenuItemClickEvent
        {
            // Take a snapshot of the current list and combine the new handler into a fresh
            // delegate. CompareExchange publishes it only if the field still holds the snapshot.
            // Because it returns the field's actual value, a mismatch with the snapshot means
            // another thread changed the field in between, and the loop retries from that newer
            // value, so the other thread's change is not overwritten.
            add
            {
                EventHandler newMenuItemClick = NewMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = newMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    newMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NewMenuItemClick, value2, prevHandler);
                }
                while ((object)newMenuItemClick != prevHandler);
            }
            // Same retry loop using Delegate.Remove. This drops the last matching occurrence of
            // the handler, returns the list unchanged when the handler is absent, and returns null
            // when the only handler is removed.
            remove
            {
                EventHandler newMenuItemClick = NewMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = newMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    newMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref NewMenuItemClick, value2, prevHandler);
                }
                while ((object)newMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the Edit item's Click through toolStripEditMenuItem_Click. Handlers receive
        /// the menu item itself as sender.
        /// </summary>
        public event EventHandler EditMenuItemClickEvent
        {
            add
            {
                EventHandler editMenuItemClick = EditMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = editMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    editMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref EditMenuItemClick, value2, prevHandler);
                }
                while ((object)editMenuItemClick != prevHandler);
            }
            remove
            {
                EventHandler editMenuItemClick = EditMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = editMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    editMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref EditMenuItemClick, value2, prevHandler);
                }
                while ((object)editMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the View item's Click. The sender is the View item, not this menu.
        /// </summary>
        public event EventHandler ViewMenuItemClickEvent
        {
            add
            {
                EventHandler viewMenuItemClick = ViewMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = viewMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    viewMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ViewMenuItemClick, value2, prevHandler);
                }
                while ((object)viewMenuItemClick != prevHandler);
            }
            remove
            {
                EventHandler viewMenuItemClick = ViewMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = viewMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    viewMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ViewMenuItemClick, value2, prevHandler);
                }
                while ((object)viewMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the Delete item's Click with the item as sender. Whether the item can be
        /// clicked depends on the layout: only the Normal and NormalSecondLevel layouts ever enable
        /// it.
        /// </summary>
        public event EventHandler DeleteMenuItemClickEvent
        {
            add
            {
                EventHandler deleteMenuItemClick = DeleteMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = deleteMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    deleteMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref DeleteMenuItemClick, value2, prevHandler);
                }
                while ((object)deleteMenuItemClick != prevHandler);
            }
            remove
            {
                EventHandler deleteMenuItemClick = DeleteMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = deleteMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    deleteMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref DeleteMenuItemClick, value2, prevHandler);
                }
                while ((object)deleteMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the Preview item's Click, passing through the item's sender and arguments.
        /// </summary>
        public event EventHandler PreviewMenuItemClickEvent
        {
            add
            {
                EventHandler previewMenuItemClick = PreviewMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = previewMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    previewMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PreviewMenuItemClick, value2, prevHandler);
                }
                while ((object)previewMenuItemClick != prevHandler);
            }
            remove
            {
                EventHandler previewMenuItemClick = PreviewMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = previewMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    previewMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref PreviewMenuItemClick, value2, prevHandler);
                }
                while ((object)previewMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the View PDF item's Click. That item is offered exactly when
        /// HasViewPDFMenuItem is true, once the flag is set or a layout has run.
        /// </summary>
        public event EventHandler ViewPDFMenuItemClickEvent
        {
            add
            {
                EventHandler viewPDFMenuItemClick = ViewPDFMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = viewPDFMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    viewPDFMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ViewPDFMenuItemClick, value2, prevHandler);
                }
                while ((object)viewPDFMenuItemClick != prevHandler);
            }
            remove
            {
                EventHandler viewPDFMenuItemClick = ViewPDFMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = viewPDFMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    viewPDFMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref ViewPDFMenuItemClick, value2, prevHandler);
                }
                while ((object)viewPDFMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the Help item. Unlike the record events, the sender is this menu and the
        /// arguments are a new EventArgs.
        /// </summary>
        public event EventHandler HelpMenuItemClickEvent
        {
            add
            {
                EventHandler helpMenuItemClick = HelpMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = helpMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    helpMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref HelpMenuItemClick, value2, prevHandler);
                }
                while ((object)helpMenuItemClick != prevHandler);
            }
            remove
            {
                EventHandler helpMenuItemClick = HelpMenuItemClick;
                EventHandler prevHandler;
                do
                {
                    prevHandler = helpMenuItemClick;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    helpMenuItemClick = System.Threading.Interlocked.CompareExchange<EventHandler>(ref HelpMenuItemClick, value2, prevHandler);
                }
                while ((object)helpMenuItemClick != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the first special item's Click, with this menu as sender and the item's
        /// original EventArgs.
        /// </summary>
        public event EventHandler SpecialMenuItem1ClickEvent
        {
            add
            {
                EventHandler specialMenuItem1Click = SpecialMenuItem1Click;
                EventHandler prevHandler;
                do
                {
                    prevHandler = specialMenuItem1Click;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    specialMenuItem1Click = System.Threading.Interlocked.CompareExchange<EventHandler>(ref SpecialMenuItem1Click, value2, prevHandler);
                }
                while ((object)specialMenuItem1Click != prevHandler);
            }
            remove
            {
                EventHandler specialMenuItem1Click = SpecialMenuItem1Click;
                EventHandler prevHandler;
                do
                {
                    prevHandler = specialMenuItem1Click;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    specialMenuItem1Click = System.Threading.Interlocked.CompareExchange<EventHandler>(ref SpecialMenuItem1Click, value2, prevHandler);
                }
                while ((object)specialMenuItem1Click != prevHandler);
            }
        }

        /// <summary>
        /// Raised from the second special item's Click, with this menu as sender and the item's
        /// original EventArgs.
        /// </summary>
        public event EventHandler SpecialMenuItem2ClickEvent
        {
            add
            {
                EventHandler specialMenuItem2Click = SpecialMenuItem2Click;
                EventHandler prevHandler;
                do
                {
                    prevHandler = specialMenuItem2Click;
                    EventHandler value2 = (EventHandler)Delegate.Combine(prevHandler, value);
                    specialMenuItem2Click = System.Threading.Interlocked.CompareExchange<EventHandler>(ref SpecialMenuItem2Click, value2, prevHandler);
                }
                while ((object)specialMenuItem2Click != prevHandler);
            }
            remove
            {
                EventHandler specialMenuItem2Click = SpecialMenuItem2Click;
                EventHandler prevHandler;
                do
                {
                    prevHandler = specialMenuItem2Click;
                    EventHandler value2 = (EventHandler)Delegate.Remove(prevHandler, value);
                    specialMenuItem2Click = System.Threading.Interlocked.CompareExchange<EventHandler>(ref SpecialMenuItem2Click, value2, prevHandler);
                }
                while ((object)specialMenuItem2Click != prevHandler);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because it creates the items the later lines
        /// configure. Captions come from ButtonLabels, except the special items keep their designer
        /// text until SpecialButtonOneCaption or SpecialButtonTwoCaption is set. No layout method
        /// runs here, so every item starts visible and enabled as created, View PDF included, until
        /// BrowseControlMode is set or SetMenuProperties is called.
        /// </summary>
        public BrowseContextMenuControl()
            : base()
        {
            // Required for Windows.Forms Class Composition Designer support
            this.InitializeComponent();

            // Set Properties
            toolStripNewMenuItem.Text = ButtonLabels.New;
            toolStripEditMenuItem.Text = ButtonLabels.Edit;
            toolStripViewMenuItem.Text = ButtonLabels.View;
            toolStripDeleteMenuItem.Text = ButtonLabels.Delete;
            toolStripPreviewMenuItem.Text = ButtonLabels.Preview;
            toolStripViewPDFMenuItem.Text = ButtonLabels.ViewPDF;
            toolStripHelpMenuItem.Text = ButtonLabels.Help;

            // Route each item's Click to its private forwarder, which raises the matching public
            // event.
            toolStripNewMenuItem.Click += new System.EventHandler(this.toolStripNewMenuItem_Click);
            toolStripEditMenuItem.Click += new System.EventHandler(this.toolStripEditMenuItem_Click);
            toolStripViewMenuItem.Click += new System.EventHandler(this.toolStripViewMenuItem_Click);
            toolStripDeleteMenuItem.Click += new System.EventHandler(this.toolStripDeleteMenuItem_Click);
            toolStripPreviewMenuItem.Click += new System.EventHandler(this.toolStripPreviewMenuItem_Click);
            toolStripViewPDFMenuItem.Click += new System.EventHandler(this.toolStripViewPDFMenuItem_Click);
            toolStripHelpMenuItem.Click += new System.EventHandler(this.toolStripHelpMenuItem_Click);
            toolStripSpecialMenuItem1.Click += new System.EventHandler(this.toolStripSpecialMenuItem1_Click);
            toolStripSpecialMenuItem2.Click += new System.EventHandler(this.toolStripSpecialMenuItem2_Click);

            // Control-key shortcuts for the record actions. Delete is bound to Ctrl+X and View to
            // Ctrl+V.
            toolStripNewMenuItem.ShortcutKeys = (Keys)(Keys.N | Keys.Control);
            toolStripViewMenuItem.ShortcutKeys = (Keys)(Keys.V | Keys.Control);
            toolStripEditMenuItem.ShortcutKeys = (Keys)(Keys.E | Keys.Control);
            toolStripDeleteMenuItem.ShortcutKeys = (Keys)(Keys.X | Keys.Control);
            toolStripPreviewMenuItem.ShortcutKeys = (Keys)(Keys.P | Keys.Control);

            // The special items get F5 and F6 and Help gets F1. View PDF has no shortcut.
            toolStripSpecialMenuItem1.ShortcutKeys = (Keys)Keys.F5;
            toolStripSpecialMenuItem2.ShortcutKeys = (Keys)Keys.F6;

            toolStripHelpMenuItem.ShortcutKeys = (Keys)(Keys.F1);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Forwards the item's own sender and arguments to NewMenuItemClickEvent subscribers.
        /// </summary>
        private void toolStripNewMenuItem_Click(object sender, System.EventArgs e)
        {
            this.NewMenuItemClick(sender, e);
        }

        private void toolStripEditMenuItem_Click(object sender, System.EventArgs e)
        {
            this.EditMenuItemClick(sender, e);
        }

        private void toolStripViewMenuItem_Click(object sender, System.EventArgs e)
        {
            this.ViewMenuItemClick(sender, e);
        }

        private void toolStripPreviewMenuItem_Click(object sender, System.EventArgs e)
        {
            this.PreviewMenuItemClick(sender, e);
        }

        private void toolStripViewPDFMenuItem_Click(object sender, System.EventArgs e)
        {
            this.ViewPDFMenuItemClick(sender, e);
        }

        private void toolStripDeleteMenuItem_Click(object sender, System.EventArgs e)
        {
            this.DeleteMenuItemClick(sender, e);
        }

        private void toolStripHelpMenuItem_Click(object sender, System.EventArgs e)
        {
            // Replaces the item as sender with this menu, so Help handlers can reach the menu's
            // properties through sender.
            this.HelpMenuItemClick(this, new EventArgs());
        }

        private void toolStripSpecialMenuItem1_Click(object sender, System.EventArgs e)
        {
            // The special forwarders also report this menu as sender but keep the original
            // arguments.
            this.SpecialMenuItem1Click(this, e);
        }

        private void toolStripSpecialMenuItem2_Click(object sender, System.EventArgs e)
        {
            this.SpecialMenuItem2Click(this, e);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting the mode calls SetMenuProperties at once, so assign it after RecordCount and the
        /// flags the layout reads. There is no equality check, so assigning the same mode again
        /// re-applies the layout, which is a way to refresh the menu.
        /// </summary>
        public ControlModeEnum BrowseControlMode
        {
            set
            {
                browseControlMode = value;
                SetMenuProperties();
            }
            get { return browseControlMode; }
        }


        /// <summary>
        /// Only stored. The menu keeps its previous layout until SetMenuProperties runs or
        /// BrowseControlMode is set again. For example, after RecordCount goes from 0 to 5 in
        /// Normal mode, Edit stays visible but disabled until the layout is re-applied.
        /// </summary>
        public int RecordCount
        {
            set
            {
                recordCount = value;
            }
            get
            {
                return recordCount;
            }
        }

        /// <summary>
        /// Read by the Normal, NormalSecondLevel and PostedOnly layouts. ReadOnly,
        /// ReadOnlySecondLevel and PostedOnlySecondLevel hide Delete whatever this flag says.
        /// </summary>
        public bool HasDeleteMenuItem
        {
            set
            {
                hasDeleteMenuItem = value;
            }
            get
            {
                return hasDeleteMenuItem;
            }
        }

        /// <summary>
        /// Setting false hides and disables New immediately. Setting true only stores the flag, and
        /// the item comes back when the Normal or NormalSecondLevel layout next runs. The ReadOnly,
        /// ReadOnlySecondLevel and PostedOnlySecondLevel layouts hide New anyway, and PostedOnly
        /// shows it regardless of this flag.
        /// </summary>
        public bool HasNewMenuItem
        {
            set
            {
                hasNewMenuItem = value;

                if (!value)
                {
                    toolStripNewMenuItem.Enabled = false;
                    toolStripNewMenuItem.Visible = false;
                }
            }
            get
            {
                return hasNewMenuItem;
            }
        }

        /// <summary>
        /// Read only by the Normal and NormalSecondLevel layouts. The other layouts decide Preview
        /// from the record count and their own flags.
        /// </summary>
        public bool HasPreviewMenuItem
        {
            set
            {
                hasPreviewMenuItem = value;
            }
            get
            {
                return hasPreviewMenuItem;
            }
        }

        /// <summary>
        /// Writes to the item at once and is re-applied by every layout. After that, View PDF is
        /// visible and enabled exactly when this flag is true, regardless of mode or record count.
        /// </summary>
        public bool HasViewPDFMenuItem
        {
            set
            {
                hasViewPDFMenuItem = value;
                toolStripViewPDFMenuItem.Visible = value;
                toolStripViewPDFMenuItem.Enabled = value;
            }
            get
            {
                return hasViewPDFMenuItem;
            }
        }

        /// <summary>
        /// Read by the Normal and PostedOnly layouts. In PostedOnly the item can be shown but is
        /// never enabled. In Normal it is enabled only when there are rows and CanClose is true.
        /// All other layouts hide it.
        /// </summary>
        public bool HasSpecialMenuItem1
        {
            set
            {
                hasSpecialMenuItem1 = value;
            }
            get
            {
                return hasSpecialMenuItem1;
            }
        }

        /// <summary>
        /// Behaves like HasSpecialMenuItem1, except that Normal mode with rows enables this item
        /// without checking any other property.
        /// </summary>
        public bool HasSpecialMenuItem2
        {
            set
            {
                hasSpecialMenuItem2 = value;
            }
            get
            {
                return hasSpecialMenuItem2;
            }
        }

        /// <summary>
        /// Only matters when RecordCount is zero or less. For an empty grid: ReadOnly hides Preview
        /// when this is true and enables it when false. Normal keeps Preview visible per
        /// HasPreviewMenuItem and disables it when this is true. PostedOnly enables Preview when
        /// this is true and shows it disabled when false.
        /// </summary>
        public bool PreviewIfHasRecordsOnly
        {
            set
            {
                previewIfHasRecordsOnly = value;
            }
            get
            {
                return previewIfHasRecordsOnly;
            }
        }

        /// <summary>
        /// Read only by the PostedOnlySecondLevel layout. True shows Preview and enables it when
        /// RecordCount is above zero; false hides it.
        /// </summary>
        public bool PreviewPostedSecondLevel
        {
            set
            {
                previewPostedSecondLevel = value;
            }
            get
            {
                return previewPostedSecondLevel;
            }
        }

        public bool ShowSpecialButtonWhenPosted
        {
            set
            {
                showSpecialButtonWhenPosted = value;
            }
            get
            {
                return showSpecialButtonWhenPosted;
            }
        }

        /// <summary>
        /// Writes straight through to the first special item's text, so it takes effect without
        /// re-running a layout. Reading returns the item's current text, which is the designer
        /// placeholder if it was never set.
        /// </summary>
        public String SpecialButtonOneCaption
        {
            set
            {
                toolStripSpecialMenuItem1.Text = value;
            }
            get
            {
                return toolStripSpecialMenuItem1.Text;
            }
        }

        /// <summary>
        /// Same pass-through as SpecialButtonOneCaption, for the second special item.
        /// </summary>
        public String SpecialButtonTwoCaption
        {
            set
            {
                toolStripSpecialMenuItem2.Text = value;
            }
            get
            {
                return toolStripSpecialMenuItem2.Text;
            }
        }

        // Used only in Normal control mode
        public bool CanClose
        {
            // Read by SetMenu_NormalMode only when there are rows and HasSpecialMenuItem1 is true.
            // A change needs a layout re-run to show.
            get { return canClose; }
            set { canClose = value; }
        }

        public bool CanReOpen
        {
            get { return canReOpen; }
            set { canReOpen = value; }
        }

        /// <summary>
        /// Consulted only by the Normal layout when there are rows and HasDeleteMenuItem is true.
        /// There, false leaves Delete visible but greyed. NormalSecondLevel enables Delete without
        /// checking it.
        /// </summary>
        public bool CanDelete
        {
            get { return canDelete; }
            set { canDelete = value; }
        }

        #endregion

        #region Set Menu Properties

        /// <summary>
        /// Being public, this lets callers re-apply the layout after changing RecordCount or a flag
        /// without reassigning the mode. Every layout writes Enabled and Visible for all items
        /// except Help. The result therefore depends only on the current fields, not on which
        /// layout ran before.
        /// </summary>
        public void SetMenuProperties()
        {
            switch (browseControlMode)
            {
                case ControlModeEnum.ReadOnly:
                    SetMenu_ReadOnlyMode();
                    break;
                case ControlModeEnum.ReadOnlySecondLevel:
                    SetMenu_ReadOnlySecondLevelMode();
                    break;
                case ControlModeEnum.PostedOnly:
                    SetMenu_PostedOnlyMode();
                    break;
                case ControlModeEnum.PostedOnlySecondLevel:
                    SetMenu_PostedOnlySecondLevelMode();
                    break;
                case ControlModeEnum.NormalSecondLevel:
                    SetMenu_NormalModeSecondLevel();
                    break;

                default:
                    SetMenu_NormalMode();
                    break;
            }
        }

        // Allow preview of ReadOnly menu even if the item cannot be previewed from the grid record. 
        private void SetMenu_ReadOnlyMode()
        {
            // With rows, View and Preview are both offered. With an empty grid, View stays visible
            // but greyed, and Preview is hidden when PreviewIfHasRecordsOnly is true or left
            // enabled otherwise. HasPreviewMenuItem is not consulted in this mode.
            if (recordCount > 0)
            {
                toolStripViewMenuItem.Enabled = true;
                toolStripViewMenuItem.Visible = true;
                toolStripPreviewMenuItem.Enabled = true;
                toolStripPreviewMenuItem.Visible = true;
            }
            else
            {
                toolStripViewMenuItem.Enabled = false;
                toolStripViewMenuItem.Visible = true;

                if (previewIfHasRecordsOnly)
                {
                    toolStripPreviewMenuItem.Enabled = false;
                    toolStripPreviewMenuItem.Visible = false;
                }
                else
                {
                    toolStripPreviewMenuItem.Enabled = true;
                    toolStripPreviewMenuItem.Visible = true;

                }
            }

            // The editing items and both special items are hidden in read-only mode whatever their
            // Has flags say.
            toolStripNewMenuItem.Enabled = false;
            toolStripNewMenuItem.Visible = false;
            toolStripEditMenuItem.Enabled = false;
            toolStripEditMenuItem.Visible = false;
            toolStripDeleteMenuItem.Enabled = false;
            toolStripDeleteMenuItem.Visible = false;

            toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
            toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;

            toolStripSpecialMenuItem1.Enabled = false;
            toolStripSpecialMenuItem1.Visible = false;
            toolStripSpecialMenuItem2.Enabled = false;
            toolStripSpecialMenuItem2.Visible = false;
        }

        /// <summary>
        /// Like the ReadOnly layout but Preview is always hidden. Only View, enabled when
        /// RecordCount is above zero, and View PDF can be offered.
        /// </summary>
        private void SetMenu_ReadOnlySecondLevelMode()
        {
            if (recordCount > 0)
            {
                toolStripViewMenuItem.Enabled = true;
                toolStripViewMenuItem.Visible = true;
            }
            else
            {
                toolStripViewMenuItem.Enabled = false;
                toolStripViewMenuItem.Visible = true;
            }

            toolStripNewMenuItem.Enabled = false;
            toolStripNewMenuItem.Visible = false;

            toolStripEditMenuItem.Enabled = false;
            toolStripEditMenuItem.Visible = false;

            toolStripDeleteMenuItem.Enabled = false;
            toolStripDeleteMenuItem.Visible = false;

            toolStripPreviewMenuItem.Enabled = false;
            toolStripPreviewMenuItem.Visible = false;

            toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
            toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;

            toolStripSpecialMenuItem1.Enabled = false;
            toolStripSpecialMenuItem1.Visible = false;
            toolStripSpecialMenuItem2.Enabled = false;
            toolStripSpecialMenuItem2.Visible = false;
        }

        private void SetMenu_PostedOnlyMode()
        {
            // With rows, View and Preview are enabled and Edit is hidden. On an empty grid, Edit
            // is shown greyed and View is hidden, and Preview is shown and enabled only when
            // PreviewIfHasRecordsOnly is true.
            if (recordCount > 0)
            {
                toolStripViewMenuItem.Enabled = true;
                toolStripViewMenuItem.Visible = true;

                toolStripEditMenuItem.Enabled = false;
                toolStripEditMenuItem.Visible = false;

                toolStripPreviewMenuItem.Enabled = true;
                toolStripPreviewMenuItem.Visible = true;
            }
            else
            {
                toolStripEditMenuItem.Enabled = false;
                toolStripEditMenuItem.Visible = true;
                toolStripViewMenuItem.Enabled = false;
                toolStripViewMenuItem.Visible = false;

                if (previewIfHasRecordsOnly)
                {
                    toolStripPreviewMenuItem.Enabled = true;
                    toolStripPreviewMenuItem.Visible = true;
                }
                else
                {
                    toolStripPreviewMenuItem.Enabled = false;
                    toolStripPreviewMenuItem.Visible = true;
                }
            }

            // New is shown and enabled here regardless of HasNewMenuItem.
            toolStripNewMenuItem.Enabled = true;
            toolStripNewMenuItem.Visible = true;

            // Delete and both special items may be shown per their Has flags, but this layout
            // never enables them.
            if (hasDeleteMenuItem)
            {
                toolStripDeleteMenuItem.Enabled = false;
                toolStripDeleteMenuItem.Visible = true;
            }
            else
            {
                toolStripDeleteMenuItem.Enabled = false;
                toolStripDeleteMenuItem.Visible = false;
            }

            if (hasSpecialMenuItem1)
            {
                toolStripSpecialMenuItem1.Enabled = false;
                toolStripSpecialMenuItem1.Visible = true;
            }
            else
            {
                toolStripSpecialMenuItem1.Enabled = false;
                toolStripSpecialMenuItem1.Visible = false;
            }

            if (hasSpecialMenuItem2)
            {
                toolStripSpecialMenuItem2.Enabled = false;
                toolStripSpecialMenuItem2.Visible = true;
            }
            else
            {
                toolStripSpecialMenuItem2.Enabled = false;
                toolStripSpecialMenuItem2.Visible = false;
            }

            toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
            toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;
        }

        /// <summary>
        /// View tracks the record count, Preview depends on PreviewPostedSecondLevel, and every
        /// editing and special item is hidden.
        /// </summary>
        private void SetMenu_PostedOnlySecondLevelMode()
        {
            if (recordCount > 0)
            {
                toolStripViewMenuItem.Enabled = true;
                toolStripViewMenuItem.Visible = true;
            }
            else
            {
                toolStripViewMenuItem.Enabled = false;
                toolStripViewMenuItem.Visible = true;
            }

            toolStripNewMenuItem.Enabled = false;
            toolStripNewMenuItem.Visible = false;

            toolStripEditMenuItem.Enabled = false;
            toolStripEditMenuItem.Visible = false;

            toolStripDeleteMenuItem.Enabled = false;
            toolStripDeleteMenuItem.Visible = false;

            // Example: with PreviewPostedSecondLevel true and RecordCount 0, Preview is visible
            // but disabled; with RecordCount 2 it becomes enabled.
            if (previewPostedSecondLevel)
            {
                if (recordCount > 0)
                {
                    toolStripPreviewMenuItem.Enabled = true;
                    toolStripPreviewMenuItem.Visible = true;
                }
                else
                {
                    toolStripPreviewMenuItem.Enabled = false;
                    toolStripPreviewMenuItem.Visible = true;
                }
            }
            else
            {
                toolStripPreviewMenuItem.Enabled = false;
                toolStripPreviewMenuItem.Visible = false;
            }

            toolStripSpecialMenuItem1.Enabled = false;
            toolStripSpecialMenuItem1.Visible = false;
            toolStripSpecialMenuItem2.Enabled = false;
            toolStripSpecialMenuItem2.Visible = false;

            toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
            toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;
        }

        /// <summary>
        /// In this layout Edit, Delete, Preview and the special items depend on whether rows exist,
        /// New depends on HasNewMenuItem alone, and View is always hidden.
        /// </summary>
        private void SetMenu_NormalMode()
        {
            if (recordCount > 0)
            {
                toolStripEditMenuItem.Enabled = true;
                toolStripEditMenuItem.Visible = true;

                // Example with RecordCount 3: HasDeleteMenuItem true and CanDelete false give a
                // visible but disabled Delete; HasDeleteMenuItem false hides it whatever CanDelete
                // is.
                if (hasDeleteMenuItem)
                {
                    if (canDelete)
                    {
                        toolStripDeleteMenuItem.Enabled = true;
                        toolStripDeleteMenuItem.Visible = true;
                    }
                    else
                    {
                        toolStripDeleteMenuItem.Enabled = false;
                        toolStripDeleteMenuItem.Visible = true;
                    }
                }
                else
                {
                    toolStripDeleteMenuItem.Enabled = false;
                    toolStripDeleteMenuItem.Visible = false;
                }


                // With rows, Preview follows HasPreviewMenuItem alone. PreviewIfHasRecordsOnly is
                // read only in the empty branch.
                if (hasPreviewMenuItem)
                {
                    toolStripPreviewMenuItem.Enabled = true;
                    toolStripPreviewMenuItem.Visible = true;
                }
                else
                {
                    toolStripPreviewMenuItem.Enabled = false;
                    toolStripPreviewMenuItem.Visible = false;
                }

                // Add support for canClose. 
                if (hasSpecialMenuItem1)
                {
                    // Enabled tracks CanClose, so CanClose false leaves the first special item
                    // visible but greyed.
                    toolStripSpecialMenuItem1.Enabled = canClose;
                    toolStripSpecialMenuItem1.Visible = true;
                }
                else
                {
                    toolStripSpecialMenuItem1.Enabled = false;
                    toolStripSpecialMenuItem1.Visible = false;
                }

                // The second special item has no gating property, so with rows it is enabled
                // whenever HasSpecialMenuItem2 is true.
                if (hasSpecialMenuItem2)
                {
                    toolStripSpecialMenuItem2.Enabled = true;
                    toolStripSpecialMenuItem2.Visible = true;
                }
                else
                {
                    toolStripSpecialMenuItem2.Enabled = false;
                    toolStripSpecialMenuItem2.Visible = false;
                }
            }
            else
            {
                // Empty grid: Edit stays visible and Delete stays visible when HasDeleteMenuItem
                // is true, but both are disabled.
                toolStripEditMenuItem.Enabled = false;
                toolStripEditMenuItem.Visible = true;

                if (hasDeleteMenuItem)
                {
                    toolStripDeleteMenuItem.Enabled = false;
                    toolStripDeleteMenuItem.Visible = true;
                }
                else
                {
                    toolStripDeleteMenuItem.Enabled = false;
                    toolStripDeleteMenuItem.Visible = false;
                }


                // Unlike read-only mode, this keeps Preview visible when the menu has one, and only
                // disables it when PreviewIfHasRecordsOnly is set.
                if (previewIfHasRecordsOnly)
                {
                    toolStripPreviewMenuItem.Enabled = false;
                    toolStripPreviewMenuItem.Visible = hasPreviewMenuItem;
                }
                else
                {
                    toolStripPreviewMenuItem.Enabled = hasPreviewMenuItem;
                    toolStripPreviewMenuItem.Visible = hasPreviewMenuItem;
                }

                // With no rows, the special items keep their flag-driven visibility but cannot be
                // clicked.
                if (hasSpecialMenuItem1)
                {
                    toolStripSpecialMenuItem1.Enabled = false;
                    toolStripSpecialMenuItem1.Visible = true;
                }
                else
                {
                    toolStripSpecialMenuItem1.Enabled = false;
                    toolStripSpecialMenuItem1.Visible = false;
                }

                if (hasSpecialMenuItem2)
                {
                    toolStripSpecialMenuItem2.Enabled = false;
                    toolStripSpecialMenuItem2.Visible = true;
                }
                else
                {
                    toolStripSpecialMenuItem2.Enabled = false;
                    toolStripSpecialMenuItem2.Visible = false;
                }
            }

            // New depends only on HasNewMenuItem, not on the record count.
            if (hasNewMenuItem)
            {
                toolStripNewMenuItem.Enabled = true;
                toolStripNewMenuItem.Visible = true;
            }
            else
            {
                toolStripNewMenuItem.Enabled = false;
                toolStripNewMenuItem.Visible = false;
            }

            // View is hidden in both Normal layouts. View PDF follows its flag as in every other
            // mode.
            toolStripViewMenuItem.Enabled = false;
            toolStripViewMenuItem.Visible = false;
            toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
            toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;
        }

        /// <summary>
        /// Differs from the Normal layout in three ways: Delete ignores CanDelete, Preview ignores
        /// both the record count and PreviewIfHasRecordsOnly, and both special items are always
        /// hidden.
        /// </summary>
        private void SetMenu_NormalModeSecondLevel()
        {
            if (recordCount > 0)
            {
                toolStripEditMenuItem.Enabled = true;
                toolStripEditMenuItem.Visible = true;

                if (hasDeleteMenuItem)
                {
                    toolStripDeleteMenuItem.Enabled = true;
                    toolStripDeleteMenuItem.Visible = true;
                }
                else
                {
                    toolStripDeleteMenuItem.Enabled = false;
                    toolStripDeleteMenuItem.Visible = false;
                }
            }
            else
            {
                toolStripEditMenuItem.Enabled = false;
                toolStripEditMenuItem.Visible = true;

                if (hasDeleteMenuItem)
                {
                    toolStripDeleteMenuItem.Enabled = false;
                    toolStripDeleteMenuItem.Visible = true;
                }
                else
                {
                    toolStripDeleteMenuItem.Enabled = false;
                    toolStripDeleteMenuItem.Visible = false;
                }
            }
            // Gives the same result as the branch on HasNewMenuItem in SetMenu_NormalMode.
            toolStripNewMenuItem.Enabled = hasNewMenuItem;
            toolStripNewMenuItem.Visible = hasNewMenuItem;

            toolStripViewMenuItem.Enabled = false;
            toolStripViewMenuItem.Visible = false;

            // Example: HasPreviewMenuItem true with RecordCount 0 still yields an enabled Preview
            // here, whereas the Normal layout with PreviewIfHasRecordsOnly true would grey it out.
            if (hasPreviewMenuItem)
            {
                toolStripPreviewMenuItem.Enabled = true;
                toolStripPreviewMenuItem.Visible = true;
            }
            else
            {
                toolStripPreviewMenuItem.Enabled = false;
                toolStripPreviewMenuItem.Visible = false;
            }

            toolStripSpecialMenuItem1.Enabled = false;
            toolStripSpecialMenuItem1.Visible = false;
            toolStripSpecialMenuItem2.Enabled = false;
            toolStripSpecialMenuItem2.Visible = false;

            toolStripViewPDFMenuItem.Enabled = hasViewPDFMenuItem;
            toolStripViewPDFMenuItem.Visible = hasViewPDFMenuItem;
        }

        #endregion

        #region Dispose Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true, that is, on an
            // explicit Dispose call rather than from finalization. The base call then releases the
            // strip itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSpecialMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSpecialMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripViewPDFMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // toolStripNewMenuItem
            // 
            this.toolStripNewMenuItem.Name = "toolStripNewMenuItem";
            this.toolStripNewMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toolStripNewMenuItem.Text = "toolStripNewMenuItem";
            // 
            // toolStripViewMenuItem
            // 
            this.toolStripViewMenuItem.Name = "toolStripViewMenuItem";
            this.toolStripViewMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toolStripViewMenuItem.Text = "toolStripViewMenuItem";
            // 
            // toolStripEditMenuItem
            // 
            this.toolStripEditMenuItem.Name = "toolStripEditMenuItem";
            this.toolStripEditMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toolStripEditMenuItem.Text = "toolStripEditMenuItem";
            // 
            // toolStripHelpMenuItem
            // 
            this.toolStripHelpMenuItem.Name = "toolStripHelpMenuItem";
            this.toolStripHelpMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toolStripHelpMenuItem.Text = "toolStripHelpMenuItem";
            // 
            // toolStripDeleteMenuItem
            // 
            this.toolStripDeleteMenuItem.Name = "toolStripDeleteMenuItem";
            this.toolStripDeleteMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toolStripDeleteMenuItem.Text = "toolStripDeleteMenuItem";
            // 
            // toolStripPreviewMenuItem
            // 
            this.toolStripPreviewMenuItem.Name = "toolStripPreviewMenuItem";
            this.toolStripPreviewMenuItem.Size = new System.Drawing.Size(217, 22);
            this.toolStripPreviewMenuItem.Text = "toolStripPreviewMenuItem";
            // 
            // toolStripSpecialMenuItem1
            // 
            this.toolStripSpecialMenuItem1.Name = "toolStripSpecialMenuItem1";
            this.toolStripSpecialMenuItem1.Size = new System.Drawing.Size(217, 22);
            this.toolStripSpecialMenuItem1.Text = "toolStripSpecialMenuItem1";
            // 
            // toolStripSpecialMenuItem2
            // 
            this.toolStripSpecialMenuItem2.Name = "toolStripSpecialMenuItem2";
            this.toolStripSpecialMenuItem2.Size = new System.Drawing.Size(217, 22);
            this.toolStripSpecialMenuItem2.Text = "toolStripSpecialMenuItem2";
            // 
            // toolStripViewPDFMenuItem
            // 
            this.toolStripViewPDFMenuItem.Name = "toolStripViewPDFMenuItem";
            this.toolStripViewPDFMenuItem.Size = new System.Drawing.Size(220, 22);
            this.toolStripViewPDFMenuItem.Text = "toolStripViewPDFMenuItem";
            // 
            // BrowseContextMenuControl
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNewMenuItem,
            this.toolStripEditMenuItem,
            this.toolStripViewMenuItem,
            this.toolStripDeleteMenuItem,
            this.toolStripPreviewMenuItem,
            this.toolStripViewPDFMenuItem,
            this.toolStripSpecialMenuItem1,
            this.toolStripSpecialMenuItem2,
            this.toolStripHelpMenuItem});
            this.Size = new System.Drawing.Size(218, 180);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
