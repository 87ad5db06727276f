// Stand-in for the control library (grids, combos, toolbars, docking, status bar) that the screen's
// designer code uses. Plain Windows Forms controls with the members the screen sets or calls; the
// toolbars, status bar, dock manager and grid do their work for real.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum UIElementBorderStyle { Default, None, Solid, Etched, Rounded1, Rounded4 }

    public class Appearance
    {
        public object Image { get; set; }
        public Color ForeColorDisabled { get; set; }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum AutoFillDate { None, Month, MonthAndYear, Year }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraComboStyle { DropDown, DropDownList }

    public class UltraGridOverride
    {
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridBand
    {
        /// <summary>
        /// Key and parent index are ignored, so the band has no Key, unlike the library's band,
        /// which keeps the key it is given.
        /// </summary>
        public UltraGridBand(string key, int parentIndex) { }
        public bool ColHeadersVisible { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class UltraGridLayout
    {
        public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public class BeforeRowInsertEventArgs : CancelEventArgs { }
    public class BeforeRowsDeletedEventArgs : CancelEventArgs { }
    public delegate void BeforeRowInsertEventHandler(object sender, BeforeRowInsertEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    /// <summary>A read-only grid that takes the focus when clicked; Insert and Delete ask the owner through cancelable events.</summary>
    public class UltraGrid : DataGridView
    {
        public event BeforeRowInsertEventHandler BeforeRowInsert;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

        public UltraGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono's grid does not take the focus itself, so after a dialog its keys would go elsewhere.
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Insert and Delete only raise the events; no row is added or removed and Cancel is
            // never read, whereas the library raises them before a real insert or delete and skips
            // it when canceled.
            if (e.KeyCode == Keys.Insert && BeforeRowInsert != null)
            {
                BeforeRowInsert(this, new BeforeRowInsertEventArgs());
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete && BeforeRowsDeleted != null)
            {
                BeforeRowsDeleted(this, new BeforeRowsDeletedEventArgs());
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }

    public class UltraCombo : ComboBox, ISupportInitialize
    {
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
        /// <summary>
        /// AutoCompleteMode and DropDownStyle are only stored; the box always stays a list the user
        /// cannot type into, unlike the library's combo in DropDown style.
        /// </summary>
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }
        public new UltraComboStyle DropDownStyle { get; set; }
        public UltraCombo() { base.DropDownStyle = ComboBoxStyle.DropDownList; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Adjustable, Automatic, Spring, Fixed }
    public enum PanelStyle { Text, Date, Time }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel();
        public string Key { get; set; }
        public PanelSizingMode SizingMode { get; set; }
        public PanelStyle Style { get; set; }
        public string Text { get { return Label.Text; } set { Label.Text = value; } }
    }

    public class UltraStatusPanels : List<UltraStatusPanel>
    {
        private readonly StatusStrip owner;
        internal UltraStatusPanels(StatusStrip owner) { this.owner = owner; }

        public UltraStatusPanel this[string key] { get { return Find(p => p.Key == key); } }

        public void AddRange(UltraStatusPanel[] panels)
        {
            base.AddRange(panels);
            foreach (UltraStatusPanel p in panels)
            {
                p.Label.Name = p.Key;
                p.Label.Spring = p.SizingMode == PanelSizingMode.Spring;
                p.Label.TextAlign = ContentAlignment.MiddleLeft;
                // Date and Time panels are filled once, when added, and then stay fixed, unlike
                // the library's, which keep showing the current date and time.
                if (p.Style == PanelStyle.Date) p.Text = DateTime.Now.ToShortDateString();
                if (p.Style == PanelStyle.Time) p.Text = DateTime.Now.ToShortTimeString();
                owner.Items.Add(p.Label);
            }
        }
    }

    /// <summary>Shows its keyed panels as the labels of a status strip.</summary>
    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar() { Panels = new UltraStatusPanels(this); }
        public UltraStatusPanels Panels { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { DockedLeft, DockedRight, DockedTop, DockedBottom, Floating }
    public enum ChildPaneStyle { VerticalSplit, HorizontalSplit, TabGroup }
    public enum DockAreaLayoutStyle { SideBySide, FillContainer }

    public abstract class DockablePaneBase
    {
        public Size Size { get; set; }
        public string Text { get; set; }
    }

    public class DockableControlPane : DockablePaneBase
    {
        internal TabPage Page;
        /// <summary>
        /// All ids and indexes are ignored: a pane's tab position follows its place in Panes, and
        /// the area fills the host rather than docking at its edge as in the library.
        /// </summary>
        public DockableControlPane(Guid id, Guid parentId, int index, Guid dockedParentId, int dockedIndex) { }
        public Control Control { get; set; }
        public Rectangle OriginalControlBounds { get; set; }
        public bool IsSelectedTab { get { return Page != null && ((TabControl)Page.Parent).SelectedTab == Page; } }
    }

    public class DockAreaPane : DockablePaneBase
    {
        public DockAreaPane(DockedLocation location, Guid id) { }
        public Guid DockedBefore { get; set; }
        public List<DockablePaneBase> Panes { get; } = new List<DockablePaneBase>();
        public ChildPaneStyle ChildPaneStyle { get; set; }
        public Size UnfilledSize { get; set; }
    }

    /// <summary>
    /// Fills each docked window with its pane's control; the panes of a tab group whose controls sit
    /// nowhere else become the pages of a tab control filling the host.
    /// </summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager(IContainer container) { container.Add(this); }
        public List<DockAreaPane> DockAreas { get; } = new List<DockAreaPane>();
        public Control HostControl { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public bool ShowCloseButton { get; set; }

        public DockableControlPane PaneFromControl(Control control)
        {
            foreach (DockAreaPane area in DockAreas)
                foreach (DockableControlPane pane in area.Panes)
                    if (pane.Control == control) return pane;
            return null;
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (DockAreaPane area in DockAreas)
            {
                TabControl tabs = null;
                foreach (DockableControlPane pane in area.Panes)
                {
                    pane.Control.Dock = DockStyle.Fill;
                    // Panes of split areas are only set to fill and are not added to the host,
                    // while the library shows them side by side.
                    if (pane.Control.Parent != null || area.ChildPaneStyle != ChildPaneStyle.TabGroup) continue;
                    if (tabs == null)
                    {
                        tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };
                        HostControl.Controls.Add(tabs);
                    }
                    pane.Page = new TabPage(pane.Text) { Name = pane.Control.Name };
                    pane.Page.Controls.Add(pane.Control);
                    tabs.TabPages.Add(pane.Page);
                }
            }
        }
    }

    public class WindowDockingArea : Panel { public UltraDockManager Owner { get; set; } }
    public class DockableWindow : Panel
    {
        public DockableWindow() { Dock = DockStyle.Fill; }
        public UltraDockManager Owner { get; set; }
    }
    public class UnpinnedTabArea : Panel { public UltraDockManager Owner { get; set; } }
    public class AutoHideControl : Panel
    {
        public AutoHideControl() { Visible = false; }
        public UltraDockManager Owner { get; set; }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Left, Right, Top, Bottom }
    public enum DropDownArrowStyle { None, Standard, Segmented }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }
    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways }

    public class AppearanceHolder { public Appearance Appearance { get; set; } }
    public class InstanceProps { public bool IsFirstInGroup { get; set; } }

    /// <summary>The settings a tool shares with every place it shows; Enabled and Visible follow on screen.</summary>
    public class SharedProps
    {
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
        private bool enabled = true, visible = true;
        public string Caption { get; set; }
        public Shortcut Shortcut { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Items.ForEach(i => i.Enabled = value); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Items.ForEach(i => i.Visible = value); }
        }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        public SharedProps SharedPropsInternal { get; } = new SharedProps();
        public SharedProps SharedProps { get { return SharedPropsInternal; } }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        public string ForceApplyResources { get; set; }
    }

    public class ButtonTool : ToolBase { public ButtonTool(string key) : base(key) { } }

    public class StateButtonTool : ButtonTool
    {
        /// <summary>
        /// The option set is ignored and there is no checked state, so the tool acts as a plain
        /// button, unlike the library's state button, which toggles on click.
        /// </summary>
        public StateButtonTool(string key, string optionSet) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key) { }
        public string ControlName { get; set; }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { }
        public ToolsCollection Tools { get; } = new ToolsCollection();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
    }

    public class ToolsCollection : List<ToolBase>
    {
        public ToolBase this[string key] { get { return Find(t => t.Key == key); } }
    }

    public class RootToolsCollection : ToolsCollection { }

    public class UltraToolbar
    {
        public UltraToolbar(string key) { Key = key; }
        public string Key { get; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public Size FloatingSize { get; set; }
        public ToolsCollection NonInheritedTools { get; } = new ToolsCollection();
    }

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition position;
        private UltraToolbarsManager manager;
        public DockedPosition DockedPosition
        {
            get { return position; }
            set { position = value; Dock = (DockStyle)Enum.Parse(typeof(DockStyle), value.ToString()); }
        }
        public UltraToolbarsManager ToolbarsManager
        {
            get { return manager; }
            set { manager = value; value.DockAreas.Add(this); }
        }
    }

    /// <summary>
    /// Shows its toolbars as a menu strip (a toolbar of menus) or tool strips in the top dock area of
    /// the container it docks within, once that container has a handle, and raises ToolClick.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private Control container;
        internal readonly List<UltraToolbarsDockArea> DockAreas = new List<UltraToolbarsDockArea>();

        public UltraToolbarsManager(IContainer container) { container.Add(this); }
        public event ToolClickEventHandler ToolClick;
        public int DesignerFlags { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public List<UltraToolbar> Toolbars { get; } = new List<UltraToolbar>();
        public RootToolsCollection Tools { get; } = new RootToolsCollection();

        public Control DockWithinContainer
        {
            get { return container; }
            // Toolbars are built once, when the container's handle is created; tools added later
            // never show, unlike the library, which shows later changes.
            set { container = value; container.HandleCreated += (s, e) => Build(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private void Build()
        {
            Control top = DockAreas.Find(a => a.DockedPosition == DockedPosition.Top) ?? container;
            int height = 0;
            // Toolbars stack in list order, the first on top, whatever their DockedRow and
            // DockedColumn, which the library uses to place them.
            for (int i = Toolbars.Count - 1; i >= 0; i--)
            {
                bool menus = Toolbars[i].NonInheritedTools.TrueForAll(t => t is PopupMenuTool);
                ToolStrip strip = menus ? new MenuStrip() : new ToolStrip();
                strip.Name = Toolbars[i].Key;
                strip.Dock = DockStyle.Top;
                foreach (ToolBase tool in Toolbars[i].NonInheritedTools)
                {
                    ToolStripItem item = Item(tool, menus);
                    if (item != null) strip.Items.Add(item);
                }
                top.Controls.Add(strip);
                height += strip.Height;
            }
            if (top != container) top.Height = height;
        }

        private ToolStripItem Item(ToolBase instance, bool inMenu)
        {
            ToolBase tool = Tools[instance.Key] ?? instance;
            SharedProps props = tool.SharedProps;
            ToolStripItem item;
            PopupMenuTool popup = tool as PopupMenuTool;
            ControlContainerTool host = tool as ControlContainerTool;
            if (popup != null)
            {
                if (popup.Tools.Count == 0) return null;
                ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                foreach (ToolBase child in popup.Tools)
                {
                    ToolStripItem sub = Item(child, true);
                    if (sub != null) menu.DropDownItems.Add(sub);
                }
                item = menu;
            }
            else if (host != null)
            {
                Control control = container.Controls.Find(host.ControlName, true)[0];
                control.Visible = true;
                item = new ToolStripControlHost(control);
            }
            else
            {
                item = inMenu ? new ToolStripMenuItem { ShortcutKeys = (Keys)props.Shortcut } : (ToolStripItem)new ToolStripButton();
                item.Click += (s, e) => { if (ToolClick != null) ToolClick(this, new ToolClickEventArgs(tool)); };
            }
            item.Name = tool.Key;
            // Items show only text, the caption or else the key without Tool; appearance images
            // are not drawn as they are in the library.
            if (host == null) item.Text = props.Caption ?? tool.Key.Replace("Tool", "");
            item.Enabled = props.Enabled;
            item.Visible = props.Visible;
            props.Items.Add(item);
            return item;
        }
    }
}
