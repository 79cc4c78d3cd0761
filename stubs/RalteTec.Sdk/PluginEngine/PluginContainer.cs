// Stand-in for the host's plug-in container: every plug-in registered under its full type name, and the
// calls through which plug-ins change what the main window shows.
using System.Collections.Generic;
using System.Drawing;

namespace RalteTec.PluginEngine
{
    public class PluginContainer
    {
        private readonly RalteTec.AppLoader.MainForm host;

        internal PluginContainer(RalteTec.AppLoader.MainForm host)
        {
            this.host = host;
            Plugins = new Dictionary<string, IPlugin>();
            Commands = new Dictionary<string, ICommand>();
            Statics = new Dictionary<string, IStatic>();
            EditComboboxes = new Dictionary<string, IEditCombobox>();
            DropDowns = new Dictionary<string, IDropDown>();
            Galleries = new Dictionary<string, IGallery>();
            SubItems = new Dictionary<string, ISubItem>();
            DockWindows = new Dictionary<string, IDockWindow>();
            ContentsViews = new Dictionary<string, IContentsView>();
            MenuBars = new Dictionary<string, IMenuBar>();
            ToolBars = new Dictionary<string, IToolBar>();
            StatusBars = new Dictionary<string, IStatusBar>();
            Functions = new Dictionary<string, IFunction>();
            Connects = new Dictionary<string, IConnect>();
            RibbonPageCategories = new Dictionary<string, IRibbonPageCategory>();
            RibbonPages = new Dictionary<string, IRibbonPage>();
            RibbonPageGroups = new Dictionary<string, IRibbonPageGroup>();
        }

        public event ContentsViewChangedHandler ContentsViewChangedEvent;
        public event ContentsViewClosingHandler ContentsViewClosingEvent;
        /// <summary>Raised when a contents view's tab text is set.</summary>
        public event SetContentsViewTextHandler SetContentsViewTextEvent;
        public event PluginLoadedHandler PluginLoadedEvent;
        public event PluginUnLoadedHandler PluginUnLoadedEvent;

        public Dictionary<string, IPlugin> Plugins { get; private set; }
        public Dictionary<string, ICommand> Commands { get; private set; }
        public Dictionary<string, IStatic> Statics { get; private set; }
        public Dictionary<string, IEditCombobox> EditComboboxes { get; private set; }
        public Dictionary<string, IDropDown> DropDowns { get; private set; }
        public Dictionary<string, IGallery> Galleries { get; private set; }
        public Dictionary<string, ISubItem> SubItems { get; private set; }
        /// <summary>The dock windows that are created; CreateDockWindow adds to it.</summary>
        public Dictionary<string, IDockWindow> DockWindows { get; private set; }
        /// <summary>The open contents views, under the instance key they were created with.</summary>
        public Dictionary<string, IContentsView> ContentsViews { get; private set; }
        public Dictionary<string, IMenuBar> MenuBars { get; private set; }
        public Dictionary<string, IToolBar> ToolBars { get; private set; }
        public Dictionary<string, IStatusBar> StatusBars { get; private set; }
        public Dictionary<string, IFunction> Functions { get; private set; }
        public Dictionary<string, IConnect> Connects { get; private set; }
        public Dictionary<string, IRibbonPageCategory> RibbonPageCategories { get; private set; }
        public Dictionary<string, IRibbonPage> RibbonPages { get; private set; }
        public Dictionary<string, IRibbonPageGroup> RibbonPageGroups { get; private set; }

        public void PluginEnable(IPlugin plugin, bool enable)
        {
            host.SetItemState(plugin, enable, null, null);
            PluginEnableChanged?.Invoke(plugin, enable);
        }

        public bool PluginIsEnable(IPlugin plugin)
        {
            return host.IsItemEnabled(plugin);
        }

        public void SetCommandCheckState(ICommand command, bool check)
        {
            host.SetItemState(command, null, check, null);
        }

        public void SetPluginImage(IPlugin plugin, Bitmap bitmap)
        {
            host.SetItemState(plugin, null, null, bitmap);
        }

        public void PluginVisible(IBar bar, bool visible)
        {
            host.SetBarVisible(bar, visible);
        }

        public void PluginVisible(IPlugin plugin, bool visible)
        {
            host.SetItemVisible(plugin, visible);
            PluginVisibleChanged?.Invoke(plugin, visible);
        }

        public void SetStaticCaption(IStatic item, string caption)
        {
            host.SetItemText(item, caption);
        }

        public void SetEditComboboxText(IEditCombobox item, string text)
        {
            host.SetItemText(item, text);
        }

        public void AddComboBoxItem(IEditCombobox combobox, ComboBoxItem item)
        {
            host.AddComboBoxItem(combobox, item);
        }

        public void RemoveComboBoxItem(IEditCombobox combobox, ComboBoxItem item)
        {
            host.RemoveComboBoxItem(combobox, item.value);
        }

        public void RemoveComboBoxItem(IEditCombobox combobox, string value)
        {
            host.RemoveComboBoxItem(combobox, value);
        }

        public void CloseUpDropDownControl(IDropDown dropDown)
        {
            host.CloseUpDropDown(dropDown);
        }

        public void SetGalleryItemCheckState(GalleryItem item, bool check)
        {
            item.Checked = check;
            host.RefreshGalleryItem(item);
        }

        public IDockWindow CreateDockWindow(string typeKey)
        {
            return host.CreateDockWindow(typeKey);
        }

        public void ActiveDockWindow(IDockWindow dockWindow)
        {
            host.ActivateDockWindow(dockWindow);
        }

        public void DestroyDockWindow(IDockWindow dockWindow)
        {
            host.DestroyDockWindow(dockWindow);
        }

        public IContentsView CreateContentsView(string typeKey, string instanceKey)
        {
            return host.CreateContentsView(typeKey, instanceKey);
        }

        public void ActiveContentsView(IContentsView contentsView)
        {
            host.ActivateContentsView(contentsView);
        }

        public void CloseContentsView(IContentsView contentsView)
        {
            host.CloseContentsView(contentsView);
        }

        public void SetContentsViewText(IContentsView contentsView, string text)
        {
            host.SetContentsViewText(contentsView, text);
            SetContentsViewTextEvent?.Invoke(contentsView, text);
        }

        public string GetContentsViewText(IContentsView contentsView)
        {
            return host.GetContentsViewText(contentsView);
        }

        internal void RaiseContentsViewChanged(IContentsView contentsView, IContentsView oldContentsView)
        {
            ContentsViewChangedEvent?.Invoke(contentsView, oldContentsView);
        }

        internal bool RaiseContentsViewClosing(IContentsView contentsView)
        {
            var args = new ContentsViewClosingEventArgs();
            ContentsViewClosingEvent?.Invoke(contentsView, args);
            return !args.Cancel;
        }

        internal void RaisePluginLoaded(IPlugin plugin)
        {
            PluginLoadedEvent?.Invoke(plugin);
        }

        internal void RaisePluginUnLoaded(IPlugin plugin)
        {
            PluginUnLoadedEvent?.Invoke(plugin);
        }
        /// <summary>Raised when a plug-in is enabled or disabled (PluginEnable), for panels that mirror the bars.</summary>
        public event PluginEnableChangedHandler PluginEnableChanged;
        public event PluginVisibleChangedHandler PluginVisibleChanged;
    }
}
