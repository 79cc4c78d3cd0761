// Stand-in for the desktop host's main window: loads the plug-ins beside it, registers each under its
// full type name, and shows their menus, tool bars, status bar, dock windows and contents views.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.AppLoader
{
    public class MainForm : Form, IApplication
    {
        private readonly string[] arguments;
        private readonly PluginContainer container;
        private readonly StateManager stateManager = new StateManager();
        private readonly RecentFileManager recentFileManager = new RecentFileManager(
            Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "RalteTecApplication.RecentFiles.txt"));
        private readonly RalteTec.GeoMap.Document document = new RalteTec.GeoMap.Document();
        private readonly RalteTec.WorkSpaceEngine.IWorkSpace workSpace = new RalteTec.WorkSpaceEngine.WorkSpace();
        private IContentsView activeView;
        // Set once the window is shown: a dock window created from then on shows at the front of its dock.
        private bool started;

        private readonly MenuStrip menuStrip = new MenuStrip { LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly ToolStripPanel toolPanel = new BarPanel { Dock = DockStyle.Top };
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly TabControl centre = new TabControl { Dock = DockStyle.Fill };
        private readonly Dictionary<DockingStyle, TabControl> docks = new Dictionary<DockingStyle, TabControl>();
        private readonly Dictionary<DockingStyle, Splitter> splitters = new Dictionary<DockingStyle, Splitter>();

        private readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();
        private readonly Dictionary<string, Type> dockTypes = new Dictionary<string, Type>();
        private readonly Dictionary<string, IDockWindow> dockInstances = new Dictionary<string, IDockWindow>();
        private readonly Dictionary<object, TabPage> pages = new Dictionary<object, TabPage>();
        private readonly Dictionary<object, List<ToolStripItem>> itemsOf = new Dictionary<object, List<ToolStripItem>>();
        private readonly Dictionary<object, bool> enabledOf = new Dictionary<object, bool>();
        private readonly Dictionary<object, bool> checkedOf = new Dictionary<object, bool>();
        // The split buttons of tool bars with the plug-ins of their entries (enabled while any entry is).
        private readonly Dictionary<ToolStripSplitButton, List<object>> splitEntries = new Dictionary<ToolStripSplitButton, List<object>>();
        private readonly Dictionary<GalleryItem, List<ToolStripMenuItem>> galleryItems = new Dictionary<GalleryItem, List<ToolStripMenuItem>>();
        private readonly Dictionary<IBar, List<ToolStripItem>> barItems = new Dictionary<IBar, List<ToolStripItem>>();
        private readonly Dictionary<IBar, ToolStrip> toolStrips = new Dictionary<IBar, ToolStrip>();
        private readonly Dictionary<IBar, bool> barShown = new Dictionary<IBar, bool>();
        private readonly Dictionary<IBar, ToolStripMenuItem> barEntries = new Dictionary<IBar, ToolStripMenuItem>();
        private readonly HashSet<string> listedKeys = new HashSet<string>();

        public MainForm(string[] args)
        {
            arguments = args ?? new string[0];
            container = new PluginContainer(this);
            Text = "RalteTec";
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            BuildFrame();
            LoadPlugins(Path.GetDirectoryName(typeof(MainForm).Assembly.Location));
            BuildBars();
            UpdateBarVisibility();
            Shown += delegate
            {
                ApplicationLoadedEvent?.Invoke();
                stateManager.OnStateChanged(this, new StateEventArgs());
                started = true;
            };
        }

        #region IApplication

        public event ApplicationLoadedHandler ApplicationLoadedEvent;
        public event ApplicationClosingHandler ApplicationClosingEvent;

        public IContentsView ActiveContentsView
        {
            get { return activeView; }
        }

        public PluginContainer PluginContainer
        {
            get { return container; }
        }

        public StateManager StateManager
        {
            get { return stateManager; }
        }

        public AppLogManager AppLogManager { get; } = new AppLogManager();

        public RalteTec.GeoMap.Document Document
        {
            get { return document; }
        }

        public RalteTec.WorkSpaceEngine.IWorkSpace WorkSpaceEngine
        {
            get { return workSpace; }
        }

        public RecentFileManager RecentFileManager
        {
            get { return recentFileManager; }
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string[] args
        {
            get { return arguments; }
        }

        public void CloseApplication()
        {
            Close();
        }

        #endregion

        #region frame and plug-in loading

        private void BuildFrame()
        {
            Controls.Add(centre);
            centre.SelectedIndexChanged += delegate { OnViewSwitched(); };
            centre.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Middle && e.Button != MouseButtons.Right)
                    return;
                for (int i = 0; i < centre.TabCount; i++)
                {
                    if (centre.GetTabRect(i).Contains(e.Location) && centre.TabPages[i].Tag is IContentsView view && view.ControlBox)
                        CloseContentsView(view);
                }
            };
            foreach (DockingStyle side in new[] { DockingStyle.Bottom, DockingStyle.Right, DockingStyle.Left })
            {
                var dock = side == DockingStyle.Bottom ? DockStyle.Bottom : side == DockingStyle.Right ? DockStyle.Right : DockStyle.Left;
                var tabs = new TabControl { Dock = dock, Visible = false, Width = 280, Height = 200 };
                var splitter = new Splitter { Dock = dock, Visible = false };
                // Mono's Splitter takes for its target the control its edge touches when it is laid out (as it is sized), not when
                // it moves: shown before its dock, the bottom one took the status strip; laid out again as it moves, it takes its dock.
                splitter.Move += delegate { splitter.PerformLayout(); };
                TabPage last = null;
                tabs.SelectedIndexChanged += delegate
                {
                    if (last != null && last.Tag is IDockWindow oldDw)
                        Run(() => oldDw.OnActive(false));
                    last = tabs.SelectedTab;
                    if (last != null && last.Tag is IDockWindow dw)
                        Run(() => dw.OnActive(true));
                };
                // A drag held over a tab shows its page (a class dragged from the catalog onto the workspace tree docked with it).
                tabs.AllowDrop = true;
                tabs.DragOver += (s, e) =>
                {
                    for (int i = 0; i < tabs.TabCount; i++)
                    {
                        if (tabs.GetTabRect(i).Contains(tabs.PointToClient(new Point(e.X, e.Y))))
                            tabs.SelectedIndex = i;
                    }
                };
                tabs.MouseUp += (s, e) =>
                {
                    if (e.Button != MouseButtons.Middle)
                        return;
                    for (int i = 0; i < tabs.TabCount; i++)
                    {
                        if (tabs.GetTabRect(i).Contains(e.Location) && tabs.TabPages[i].Tag is IDockWindow dw)
                            DestroyDockWindow(dw);
                    }
                };
                Controls.Add(splitter);
                Controls.Add(tabs);
                docks[side] = tabs;
                splitters[side] = splitter;
            }
            Controls.Add(statusStrip);
            Controls.Add(toolPanel);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
        }

        private void LoadPlugins(string folder)
        {
            foreach (string file in Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                string name = Path.GetFileName(file);
                if (name.StartsWith("System.", StringComparison.OrdinalIgnoreCase) || name.StartsWith("Microsoft.", StringComparison.OrdinalIgnoreCase)
                    || name.StartsWith("xunit", StringComparison.OrdinalIgnoreCase))
                    continue;
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Not loaded: " + file + ": " + ex.Message);
                    continue;
                }
                foreach (Type type in types)
                    Register(type);
            }

            foreach (var pair in dockInstances.ToList())
            {
                bool initCreate = false;
                Run(() => initCreate = pair.Value.InitCreate);
                if (initCreate)
                    CreateDockWindow(pair.Key);
            }
            foreach (IPlugin plugin in container.Plugins.Values.Where(p => !(p is IDockWindow)).ToList())
            {
                Run(() => plugin.OnCreate(this));
                container.RaisePluginLoaded(plugin);
            }
            foreach (IConnect connect in container.Connects.Values.ToList())
                Run(() => connect.OnConnection(this));
            // Contents views whose InitCreate is true are created at start, keyed by their type name.
            foreach (var pair in viewTypes.ToList())
            {
                bool initCreate = false;
                Run(() => initCreate = ((IContentsView)Activator.CreateInstance(pair.Value, true)).InitCreate);
                if (initCreate)
                    Run(() => CreateContentsView(pair.Key, pair.Key));
            }
        }

        private static readonly Type[] contract =
        {
            typeof(IPlugin), typeof(IBar), typeof(IFunction), typeof(IConnect), typeof(ISubItem),
            typeof(IRibbonPage), typeof(IRibbonPageGroup), typeof(IRibbonPageCategory)
        };

        private void Register(Type type)
        {
            if (!type.IsClass || type.IsAbstract || type.ContainsGenericParameters || !contract.Any(c => c.IsAssignableFrom(type))
                || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                return;
            string key = type.ToString();
            if (typeof(IContentsView).IsAssignableFrom(type))
            {
                viewTypes[key] = type;
                return;
            }
            object obj;
            try
            {
                obj = Activator.CreateInstance(type, true);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Not created: " + key + ": " + (ex.InnerException ?? ex).Message);
                return;
            }
            if (obj is IDockWindow dockWindow)
            {
                dockTypes[key] = type;
                dockInstances[key] = dockWindow;
                return;
            }
            if (obj is IPlugin plugin) container.Plugins[key] = plugin;
            if (obj is ICommand command) container.Commands[key] = command;
            if (obj is IStatic item) container.Statics[key] = item;
            if (obj is IEditCombobox combobox) container.EditComboboxes[key] = combobox;
            if (obj is IDropDown dropDown) container.DropDowns[key] = dropDown;
            if (obj is IGallery gallery) container.Galleries[key] = gallery;
            if (obj is ISubItem subItem) container.SubItems[key] = subItem;
            if (obj is IMenuBar menuBar) container.MenuBars[key] = menuBar;
            if (obj is IToolBar toolBar) container.ToolBars[key] = toolBar;
            if (obj is IStatusBar statusBar) container.StatusBars[key] = statusBar;
            if (obj is IFunction function) container.Functions[key] = function;
            if (obj is IConnect connect) container.Connects[key] = connect;
            if (obj is IRibbonPageCategory category) container.RibbonPageCategories[key] = category;
            if (obj is IRibbonPage page) container.RibbonPages[key] = page;
            if (obj is IRibbonPageGroup group) container.RibbonPageGroups[key] = group;
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
        }

        private void RunClick(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region menus, tool bars and status bar

        private void BuildBars()
        {
            foreach (IMenuBar bar in container.MenuBars.Values)
            {
                var menu = new ToolStripMenuItem(bar.Caption);
                menu.DropDownItems.AddRange(BuildItems(bar.IItems, true).ToArray());
                menuStrip.Items.Add(menu);
                barItems[bar] = new List<ToolStripItem> { menu };
            }
            foreach (IToolBar bar in container.ToolBars.Values)
            {
                var strip = new ToolStrip { Text = bar.Caption, GripStyle = ToolStripGripStyle.Visible };
                strip.Items.AddRange(BuildItems(bar.IItems, false).ToArray());
                toolStrips[bar] = strip;
                toolPanel.Join(strip);
            }
            foreach (IStatusBar bar in container.StatusBars.Values.OrderBy(b => b.IsDefaultStatusBar ? 0 : 1))
            {
                var items = BuildItems(bar.IItems, false);
                statusStrip.Items.AddRange(items.ToArray());
                barItems[bar] = items;
            }
            // Status items that no status bar lists are shown too, after the bars' items.
            foreach (string key in container.Statics.Where(p => !itemsOf.ContainsKey(p.Value)).Select(p => p.Key).ToList())
                statusStrip.Items.Add(BuildItem(key, false));
            BuildHostMenus();
        }

        private void BuildHostMenus()
        {
            var commands = new ToolStripMenuItem("Commands");
            foreach (var category in container.Commands.Where(p => !listedKeys.Contains(p.Key))
                .GroupBy(p => SafeGet(() => p.Value.Category) ?? "").OrderBy(g => g.Key))
            {
                var sub = new ToolStripMenuItem(category.Key.Length == 0 ? "-" : category.Key);
                foreach (var pair in category.OrderBy(p => p.Key))
                    sub.DropDownItems.Add(CommandItem(pair.Value, true));
                commands.DropDownItems.Add(sub);
            }
            if (commands.DropDownItems.Count > 0)
                menuStrip.Items.Add(commands);

            var windows = new ToolStripMenuItem("Windows");
            foreach (var pair in dockInstances.OrderBy(p => p.Key))
            {
                string key = pair.Key;
                var item = new ToolStripMenuItem(SafeGet(() => pair.Value.Caption) ?? key, SafeGet(() => pair.Value.Bitmap));
                item.Click += delegate { RunClick(() => ActivateDockWindow(CreateDockWindow(key))); };
                windows.DropDownItems.Add(item);
            }
            // The tool bars, checked while shown: a click shows or hides one.
            var bars = new ToolStripMenuItem("Tool bars");
            foreach (IToolBar bar in container.ToolBars.Values)
            {
                var item = new ToolStripMenuItem(SafeGet(() => bar.Caption) ?? bar.GetType().ToString())
                {
                    Checked = !barShown.TryGetValue(bar, out bool shown) || shown
                };
                item.Click += delegate { SetBarVisible(bar, !item.Checked); };
                barEntries[bar] = item;
                bars.DropDownItems.Add(item);
            }
            windows.DropDownItems.Add(new ToolStripSeparator());
            windows.DropDownItems.Add(bars);
            var recent = new ToolStripMenuItem("Recent");
            recent.DropDownOpening += delegate
            {
                recent.DropDownItems.Clear();
                foreach (RecentFileGroup group in recentFileManager.Groups)
                {
                    for (int i = 0; i < group.Count; i++)
                    {
                        string path = group[i];
                        recent.DropDownItems.Add(path, null, delegate { RunClick(() => group.Click(path)); });
                    }
                }
            };
            recent.DropDownItems.Add(new ToolStripMenuItem("-") { Enabled = false });
            windows.DropDownItems.Add(new ToolStripSeparator());
            windows.DropDownItems.Add(recent);
            menuStrip.Items.Add(windows);
        }

        private static T SafeGet<T>(Func<T> get) where T : class
        {
            try
            {
                return get();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private List<ToolStripItem> BuildItems(IEnumerable<IItem> items, bool menu)
        {
            var result = new List<ToolStripItem>();
            if (items == null)
                return result;
            foreach (IItem item in items)
            {
                if (item == null)
                    continue;
                if (item.Key != null)
                    listedKeys.Add(item.Key);
                if (item.Group && result.Count > 0)
                    result.Add(new ToolStripSeparator());
                if (item is ButtonGroup buttonGroup)
                {
                    result.AddRange(BuildItems(buttonGroup.Items, menu));
                    continue;
                }
                if (item is SubItem subItem)
                {
                    result.Add(BuildSubItem(subItem, menu));
                    continue;
                }
                ToolStripItem built = BuildItem(item.Key, menu);
                if (built != null)
                    result.Add(built);
            }
            return result;
        }

        private ToolStripItem BuildSubItem(SubItem subItem, bool menu)
        {
            ICommand command = null;
            ISubItem heading = null;
            if (subItem.Key != null)
            {
                container.Commands.TryGetValue(subItem.Key, out command);
                container.SubItems.TryGetValue(subItem.Key, out heading);
            }
            // An empty caption (as a bar may give its split button) is taken as none: the heading's or the command's shows.
            string caption = new[] { subItem.Caption, heading != null ? SafeGet(() => heading.Caption) : null, command != null ? SafeGet(() => command.Caption) : null }
                .FirstOrDefault(c => !string.IsNullOrEmpty(c));
            Image image = (heading != null ? SafeGet(() => heading.Bitmap) : null) ?? (command != null ? SafeGet(() => command.Bitmap) : null);
            ToolStripItem[] children = BuildItems(subItem.Items, true).ToArray();
            if (menu)
            {
                var item = new ToolStripMenuItem(caption, image);
                item.DropDownItems.AddRange(children);
                return item;
            }
            ToolStripDropDownItem button;
            if (command != null && heading == null)
            {
                // Each entry keeps its own state; the button runs its first command while that one is enabled.
                var split = new ToolStripSplitButton(caption, image);
                split.ButtonClick += delegate
                {
                    if (IsEnabled(command))
                        RunClick(command.OnClick);
                };
                Track(command, split);
                var below = new HashSet<ToolStripItem>();
                Action<IEnumerable<ToolStripItem>> collect = null;
                collect = items =>
                {
                    foreach (ToolStripItem child in items)
                    {
                        below.Add(child);
                        if (child is ToolStripDropDownItem dropDownItem)
                            collect(dropDownItem.DropDownItems.Cast<ToolStripItem>());
                    }
                };
                collect(children);
                var entries = itemsOf.Where(p => p.Value.Any(below.Contains)).Select(p => p.Key).ToList();
                splitEntries[split] = entries;
                split.Enabled = entries.Any(IsEnabled);
                button = split;
            }
            else
            {
                button = new ToolStripDropDownButton(caption, image);
            }
            button.DisplayStyle = Shows(image) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            button.ToolTipText = caption;
            button.DropDownItems.AddRange(children);
            return button;
        }

        private ToolStripItem BuildItem(string key, bool menu)
        {
            if (key == null)
                return null;
            if (container.Commands.TryGetValue(key, out ICommand command))
                return CommandItem(command, menu);
            if (container.EditComboboxes.TryGetValue(key, out IEditCombobox combobox))
                return ComboboxItem(combobox);
            if (container.Statics.TryGetValue(key, out IStatic item))
            {
                var label = new ToolStripStatusLabel(item.Caption) { AutoSize = item.AutoSize != StaticItemSize.Spring, Spring = item.AutoSize == StaticItemSize.Spring };
                if (item.Width > 0 && item.AutoSize != StaticItemSize.Spring && item.AutoSize != StaticItemSize.Content)
                {
                    label.AutoSize = false;
                    label.Width = item.Width;
                    // The width is the cell's least: a wider text (a position of more digits) widens it, the spring cell yielding.
                    label.TextChanged += delegate
                    {
                        int width = Math.Max(item.Width, TextRenderer.MeasureText(label.Text, label.Font).Width + label.Padding.Horizontal);
                        if (width != label.Width)
                        {
                            label.Width = width;
                            label.Owner?.PerformLayout();
                        }
                    };
                }
                label.DoubleClickEnabled = true;
                label.DoubleClick += delegate { RunClick(item.OnDoubleClick); };
                return Track(item, label);
            }
            if (container.DropDowns.TryGetValue(key, out IDropDown dropDown))
            {
                // A drop-down with no caption and a blank glyph (012's colour pickers) shows its tooltip as its text.
                string caption = string.IsNullOrEmpty(dropDown.Caption) && !Shows(dropDown.Bitmap) ? dropDown.Tooltip : dropDown.Caption;
                var button = new ToolStripDropDownButton(caption, dropDown.Bitmap) { ToolTipText = dropDown.Tooltip };
                if (!menu)
                    button.DisplayStyle = Shows(dropDown.Bitmap) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                var popup = new ToolStripDropDown();
                button.DropDown = popup;
                button.DropDownOpening += delegate
                {
                    RunClick(dropDown.OnClick);
                    if (popup.Items.Count == 0 && dropDown.DropDownControl != null)
                        popup.Items.Add(new ToolStripControlHost(dropDown.DropDownControl));
                };
                return Track(dropDown, button);
            }
            if (container.Galleries.TryGetValue(key, out IGallery gallery))
            {
                var button = new ToolStripDropDownButton(gallery.Caption) { ToolTipText = gallery.Tooltip };
                foreach (GalleryItem galleryItem in gallery.GalleryItems ?? new GalleryItem[0])
                {
                    var entry = new ToolStripMenuItem(galleryItem.Caption, galleryItem.Image) { ToolTipText = galleryItem.Hint, Checked = galleryItem.Checked };
                    entry.Click += delegate { RunClick(() => gallery.ItemClick(galleryItem)); };
                    if (!galleryItems.TryGetValue(galleryItem, out var list))
                        galleryItems[galleryItem] = list = new List<ToolStripMenuItem>();
                    list.Add(entry);
                    button.DropDownItems.Add(entry);
                }
                var more = BuildItems(gallery.IItems, true);
                if (more.Count > 0)
                {
                    button.DropDownItems.Add(new ToolStripSeparator());
                    button.DropDownItems.AddRange(more.ToArray());
                }
                return Track(gallery, button);
            }
            return null;
        }

        private ToolStripItem CommandItem(ICommand command, bool menu)
        {
            ToolStripItem item;
            Image image = SafeGet(() => command.Bitmap);
            if (menu)
            {
                item = new ToolStripMenuItem(command.Caption, image) { Checked = IsChecked(command) };
            }
            else
            {
                item = new ToolStripButton(command.Caption, image)
                {
                    Checked = IsChecked(command),
                    DisplayStyle = Shows(image) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text
                };
            }
            item.ToolTipText = command.Tooltip;
            item.Enabled = enabledOf.TryGetValue(command, out bool enabled) ? enabled : command.Enabled;
            item.Click += delegate { RunClick(command.OnClick); };
            return Track(command, item);
        }

        /// <summary>A tool-bar button shows its picture, or its caption where the picture has nothing to show.</summary>
        private static bool Shows(Image image)
        {
            var bitmap = image as Bitmap;
            if (bitmap == null)
                return image != null;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).A != 0)
                        return true;
                }
            }
            return false;
        }

        private ToolStripItem ComboboxItem(IEditCombobox combobox)
        {
            var box = new ToolStripComboBox
            {
                DropDownStyle = combobox.Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList,
                MaxDropDownItems = Math.Max(1, combobox.DropDownRows),
                ToolTipText = combobox.Tooltip,
                Enabled = combobox.Enabled
            };
            box.Size = new Size(combobox.Width > 0 ? combobox.Width : 120, box.Height);
            if (combobox.Items != null)
                box.Items.AddRange(combobox.Items.Cast<object>().ToArray());
            if (combobox.Value != null)
                box.Text = combobox.Value.ToString();
            bool setting = false;
            box.SelectedIndexChanged += delegate
            {
                if (!setting && box.SelectedItem is ComboBoxItem selected)
                    RunClick(() => combobox.EditValueChanged(selected.value));
            };
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    RunClick(() => combobox.EditValueChanged(box.Text));
            };
            box.Tag = (Action<bool>)(b => setting = b);
            return Track(combobox, box);
        }

        private ToolStripItem Track(object plugin, ToolStripItem item)
        {
            if (!itemsOf.TryGetValue(plugin, out var list))
                itemsOf[plugin] = list = new List<ToolStripItem>();
            list.Add(item);
            return item;
        }

        private IEnumerable<ToolStripItem> ItemsOf(object plugin)
        {
            return itemsOf.TryGetValue(plugin, out var list) ? list : Enumerable.Empty<ToolStripItem>();
        }

        /// <summary>The check state last set for the command, or else its own.</summary>
        private bool IsChecked(ICommand command)
        {
            return checkedOf.TryGetValue(command, out bool check) ? check : command.Checked;
        }

        /// <summary>The enabled state last set for the plug-in, or else its own.</summary>
        private bool IsEnabled(object plugin)
        {
            if (enabledOf.TryGetValue(plugin, out bool enabled))
                return enabled;
            var command = plugin as ICommand;
            try
            {
                return command == null || command.Enabled;
            }
            catch (Exception)
            {
                return true;
            }
        }

        internal void SetItemState(object plugin, bool? enabled, bool? check, Image image)
        {
            // Kept, so that items built later (the menus are built after the plug-ins' OnCreate) show them too.
            if (enabled.HasValue)
                enabledOf[plugin] = enabled.Value;
            if (check.HasValue)
                checkedOf[plugin] = check.Value;
            foreach (ToolStripItem item in ItemsOf(plugin))
            {
                if (enabled.HasValue && !(item is ToolStripSplitButton))
                    item.Enabled = enabled.Value;
                if (check.HasValue && item is ToolStripButton button)
                    button.Checked = check.Value;
                if (check.HasValue && item is ToolStripMenuItem menuItem)
                    menuItem.Checked = check.Value;
                if (image != null)
                    item.Image = image;
            }
            if (enabled.HasValue)
            {
                foreach (var pair in splitEntries.Where(p => p.Value.Contains(plugin)))
                    pair.Key.Enabled = pair.Value.Any(IsEnabled);
            }
        }

        internal bool IsItemEnabled(object plugin)
        {
            return enabledOf.TryGetValue(plugin, out bool enabled) ? enabled : ItemsOf(plugin).Where(i => !(i is ToolStripSplitButton)).All(i => i.Enabled);
        }

        internal void SetItemVisible(object plugin, bool visible)
        {
            foreach (ToolStripItem item in ItemsOf(plugin))
                item.Visible = visible;
        }

        internal void SetItemText(object plugin, string text)
        {
            foreach (ToolStripItem item in ItemsOf(plugin))
            {
                var setting = item.Tag as Action<bool>;
                setting?.Invoke(true);
                item.Text = text;
                setting?.Invoke(false);
            }
        }

        internal void AddComboBoxItem(IEditCombobox combobox, ComboBoxItem value)
        {
            foreach (ToolStripComboBox box in ItemsOf(combobox).OfType<ToolStripComboBox>())
                box.Items.Insert(0, value);
        }

        internal void RemoveComboBoxItem(IEditCombobox combobox, string value)
        {
            foreach (ToolStripComboBox box in ItemsOf(combobox).OfType<ToolStripComboBox>())
            {
                foreach (ComboBoxItem entry in box.Items.OfType<ComboBoxItem>().Where(c => c.value == value).ToList())
                    box.Items.Remove(entry);
            }
        }

        internal void CloseUpDropDown(IDropDown dropDown)
        {
            foreach (ToolStripDropDownItem item in ItemsOf(dropDown).OfType<ToolStripDropDownItem>())
                item.DropDown.Close();
        }

        internal void RefreshGalleryItem(GalleryItem galleryItem)
        {
            if (galleryItems.TryGetValue(galleryItem, out var list))
            {
                foreach (ToolStripMenuItem entry in list)
                    entry.Checked = galleryItem.Checked;
            }
        }

        internal void SetBarVisible(IBar bar, bool visible)
        {
            barShown[bar] = visible;
            if (barEntries.TryGetValue(bar, out ToolStripMenuItem entry))
                entry.Checked = visible;
            UpdateBarVisibility();
        }

        private void UpdateBarVisibility()
        {
            string activeKey = activeView != null ? activeView.GetType().ToString() : null;
            foreach (IBar bar in barItems.Keys.Concat(toolStrips.Keys))
            {
                string attach = SafeGet(() => bar.AttachContentsViewKey);
                bool visible = string.IsNullOrEmpty(attach) || attach == activeKey;
                if (barShown.TryGetValue(bar, out bool shown))
                    visible = visible && shown;
                // A hidden bar stays in the panel, so its controls are disposed with the window; the panel lays out the shown
                // bars only, so its row closes up.
                if (toolStrips.TryGetValue(bar, out ToolStrip strip))
                    strip.Visible = visible;
                if (barItems.TryGetValue(bar, out var items))
                {
                    foreach (ToolStripItem item in items)
                        item.Visible = visible;
                }
            }
        }

        #endregion

        #region dock windows

        internal IDockWindow CreateDockWindow(string typeKey)
        {
            if (container.DockWindows.TryGetValue(typeKey, out IDockWindow created))
                return created;
            if (!dockTypes.TryGetValue(typeKey, out Type type))
                return null;
            if (!dockInstances.TryGetValue(typeKey, out IDockWindow dockWindow) || dockWindow == null)
                dockWindow = (IDockWindow)Activator.CreateInstance(type, true);
            AddDockWindow(typeKey, dockWindow, true);
            return dockWindow;
        }

        /// <summary>Registers the dock window under its key and docks its page (made by OnCreate first where create is set).</summary>
        private void AddDockWindow(string typeKey, IDockWindow dockWindow, bool create)
        {
            dockInstances[typeKey] = dockWindow;
            container.DockWindows[typeKey] = dockWindow;
            container.Plugins[typeKey] = dockWindow;
            if (create)
                dockWindow.OnCreate(this);
            container.RaisePluginLoaded(dockWindow);

            DockingStyle side = dockWindow.DefaultDock;
            if (side == DockingStyle.Top)
                side = DockingStyle.Bottom;
            else if (!docks.ContainsKey(side))
                side = DockingStyle.Right;
            var page = new TabPage(dockWindow.Caption) { Tag = dockWindow };
            Control child = dockWindow.ChildHWND;
            if (child != null)
            {
                child.Dock = DockStyle.Fill;
                page.Controls.Add(child);
            }
            pages[dockWindow] = page;
            docks[side].TabPages.Add(page);
            if (started)
                docks[side].SelectedTab = page;
            docks[side].Visible = splitters[side].Visible = true;
        }

        internal void ActivateDockWindow(IDockWindow dockWindow)
        {
            // A dock window whose tab was closed is docked again as it is (not made anew), while no other one holds its key.
            string key = dockWindow?.GetType().ToString();
            if (dockWindow != null && !pages.ContainsKey(dockWindow) && dockTypes.ContainsKey(key) && !container.DockWindows.ContainsKey(key))
                AddDockWindow(key, dockWindow, false);
            if (dockWindow != null && pages.TryGetValue(dockWindow, out TabPage page) && page.Parent is TabControl tabs)
            {
                tabs.Visible = true;
                tabs.SelectedTab = page;
            }
        }

        internal void DestroyDockWindow(IDockWindow dockWindow)
        {
            if (dockWindow == null || !pages.TryGetValue(dockWindow, out TabPage page))
                return;
            var tabs = page.Parent as TabControl;
            tabs?.TabPages.Remove(page);
            page.Controls.Clear();
            pages.Remove(dockWindow);
            string key = dockWindow.GetType().ToString();
            container.DockWindows.Remove(key);
            container.Plugins.Remove(key);
            dockInstances[key] = null;
            Run(dockWindow.OnDestroy);
            container.RaisePluginUnLoaded(dockWindow);
            if (tabs != null && tabs.TabCount == 0)
            {
                tabs.Visible = false;
                splitters[docks.First(p => p.Value == tabs).Key].Visible = false;
            }
        }

        #endregion

        #region contents views

        internal IContentsView CreateContentsView(string typeKey, string instanceKey)
        {
            if (!viewTypes.TryGetValue(typeKey, out Type type))
                return null;
            var view = (IContentsView)Activator.CreateInstance(type, true);
            view.OnCreate(this);
            var page = new TabPage(view.Caption) { Tag = view };
            Control child = view.ObjecthWnd;
            if (child != null)
            {
                child.Dock = DockStyle.Fill;
                page.Controls.Add(child);
            }
            pages[view] = page;
            container.ContentsViews[instanceKey] = view;
            centre.TabPages.Add(page);
            container.RaisePluginLoaded(view);
            ActivateContentsView(view);
            return view;
        }

        internal void ActivateContentsView(IContentsView view)
        {
            if (view == null || !pages.TryGetValue(view, out TabPage page))
                return;
            if (centre.SelectedTab != page)
                centre.SelectedTab = page;
            OnViewSwitched();
        }

        private void OnViewSwitched()
        {
            var view = centre.SelectedTab != null ? centre.SelectedTab.Tag as IContentsView : null;
            if (view == activeView)
                return;
            IContentsView old = activeView;
            if (old != null)
                Run(() => old.OnActive(false));
            activeView = view;
            if (view != null)
                Run(() => view.OnActive(true));
            UpdateBarVisibility();
            container.RaiseContentsViewChanged(view, old);
            stateManager.OnStateChanged(this, new StateEventArgs());
        }

        internal void CloseContentsView(IContentsView view)
        {
            if (view == null || !pages.TryGetValue(view, out TabPage page))
                return;
            if (!container.RaiseContentsViewClosing(view))
                return;
            RemoveView(view, page);
            OnViewSwitched();
        }

        private void RemoveView(IContentsView view, TabPage page)
        {
            Run(view.OnClose);
            pages.Remove(view);
            foreach (string key in container.ContentsViews.Where(p => p.Value == view).Select(p => p.Key).ToList())
                container.ContentsViews.Remove(key);
            if (activeView == view)
                activeView = null;
            // Focus leaves the page first: WinForms (Mono) would move it on removal through a tab index that is gone.
            if (ActiveControl != null && page.Contains(ActiveControl))
                ActiveControl = centre;
            // The following page takes a selected page's place shown: Mono keeps the index for it and never shows it.
            int index = centre.TabPages.IndexOf(page);
            if (centre.SelectedTab == page && index < centre.TabCount - 1)
                centre.SelectedIndex = index + 1;
            centre.TabPages.Remove(page);
            page.Controls.Clear();
            container.RaisePluginUnLoaded(view);
        }

        internal void SetContentsViewText(IContentsView view, string text)
        {
            if (view != null && pages.TryGetValue(view, out TabPage page))
                page.Text = text;
        }

        internal string GetContentsViewText(IContentsView view)
        {
            return view != null && pages.TryGetValue(view, out TabPage page) ? page.Text : null;
        }

        #endregion

        /// <summary>
        /// A modal dialog enables the window again as it closes; the window takes the focus back to the control that had it, as
        /// Windows does when it activates a dialog's owner. Mono leaves the focus on no window where no window manager activates
        /// one, and a click then makes a control (a grid) the active one without handing it the keys.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled && IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate
                {
                    Control active = ActiveControl;
                    while (active is ContainerControl inner && inner.ActiveControl != null)
                        active = inner.ActiveControl;
                    if (!System.Windows.Forms.Application.OpenForms.Cast<Form>().Any(f => f.ContainsFocus) && (active == null || !active.Focus()))
                        Focus();
                });
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            var args = new ApplicationClosingEventArgs();
            ApplicationClosingEvent?.Invoke(args);
            if (args.Cancel)
            {
                e.Cancel = true;
                return;
            }
            foreach (var pair in pages.Where(p => p.Key is IContentsView).ToList())
                RemoveView((IContentsView)pair.Key, pair.Value);
            foreach (IDockWindow dockWindow in container.DockWindows.Values.ToList())
                DestroyDockWindow(dockWindow);
            foreach (IConnect connect in container.Connects.Values)
                Run(connect.OnDisconnection);
            foreach (IPlugin plugin in container.Plugins.Values.ToList())
                container.RaisePluginUnLoaded(plugin);
            base.OnFormClosing(e);
        }
        /// <summary>
        /// The tool bar panel: the shown bars side by side in their order, a new row where the next one does not fit, each at most
        /// as wide as the window (the rest of its items behind its overflow button); the panel is as high as its rows.
        /// </summary>
        private sealed class BarPanel : ToolStripPanel
        {
            protected override void OnLayout(LayoutEventArgs e)
            {
                int width = ClientSize.Width, x = 0, y = 0, rowHeight = 0;
                foreach (Control strip in Controls)
                {
                    if (!strip.Visible)
                        continue;
                    strip.AutoSize = false;
                    Size size = strip.GetPreferredSize(Size.Empty);
                    size.Width = Math.Min(size.Width, width);
                    if (x > 0 && x + size.Width > width)
                    {
                        x = 0;
                        y += rowHeight;
                        rowHeight = 0;
                    }
                    strip.Bounds = new Rectangle(x, y, size.Width, size.Height);
                    x += size.Width;
                    rowHeight = Math.Max(rowHeight, size.Height);
                }
                AutoSize = false;
                Height = y + rowHeight;
            }
        }
    }
}
