// Stand-in for the desktop's workspace tree: shows a document's maps, layers, scenes and 3D layers, opens,
// saves and closes the document, offers each item's context menu from the workspace engine (built-in entries
// and the ones plug-ins inserted) and passes on the events of the document's items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;
using RalteTec.Scene3D;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.Desktop.UI.Controls
{
    public class WorkSpaceTree : TreeList
    {
        public delegate void ExternalNodeImageHandler(DocumentItem item, out Image image);

        /// <summary>The kind of class a URL segment names (sfcls, acls, ocls, rcls, ncls, ds, rcat, ras, mapset).</summary>
        public static RalteTec.GeoDataBase.XClsType GetTypeFromClsTypeStr(string clsTypeStr)
        {
            switch ((clsTypeStr ?? "").ToLowerInvariant())
            {
                case "ds": return RalteTec.GeoDataBase.XClsType.FeatureDataSet;
                case "sfcls": return RalteTec.GeoDataBase.XClsType.SFeatureCls;
                case "acls": return RalteTec.GeoDataBase.XClsType.AnnotationCls;
                case "ocls": return RalteTec.GeoDataBase.XClsType.ObjectCls;
                case "rcls": return RalteTec.GeoDataBase.XClsType.RelationCls;
                case "ncls": return RalteTec.GeoDataBase.XClsType.GNetLinkCls;
                case "rcat": return RalteTec.GeoDataBase.XClsType.RasterCatalog;
                case "ras": return RalteTec.GeoDataBase.XClsType.RasterDataset;
                case "mapset": return RalteTec.GeoDataBase.XClsType.MapSet;
                default: return RalteTec.GeoDataBase.XClsType.Unknown;
            }
        }

        /// <summary>The kind of class a GDBP:// URL names (from its next to last segment; a dataset URL ends in ds/name).</summary>
        public static RalteTec.GeoDataBase.XClsType GetTypeFromUrl(string url)
        {
            string[] parts = (url ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length >= 2 ? GetTypeFromClsTypeStr(parts[parts.Length - 2]) : RalteTec.GeoDataBase.XClsType.Unknown;
        }

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(DocumentItem item)
            {
                Item = item;
                ThemeInfoIndex = -1;
            }

            public DocumentItem Item { get; private set; }
            public RalteTec.GeoMap.Theme Theme { get; set; }
            public RalteTec.Scene3D.Theme3D Theme3D { get; set; }
            public int ThemeInfoIndex { get; set; }
        }

        public class MouseItemEventArgs : ItemEventArgs
        {
            public MouseItemEventArgs(DocumentItem item, MouseEventArgs mouse)
                : base(item)
            {
                Button = mouse.Button;
                Clicks = mouse.Clicks;
                Location = mouse.Location;
                ThemeInfoIndex = -1;
            }

            public MouseButtons Button { get; private set; }
            public int Clicks { get; private set; }
            public Point Location { get; private set; }
            public Theme Theme { get; private set; }
            public int ThemeInfoIndex { get; private set; }
        }

        private const string Style = "RalteTec.WorkSpace.Style.";
        private const string DocumentFilter = "Map documents (*.mapx)|*.mapx|All files (*.*)|*.*";
        private readonly Document document;
        private readonly TreeListColumn nameColumn;
        private readonly List<Action> detachers = new List<Action>();
        private readonly Dictionary<DocumentItem, string> captions = new Dictionary<DocumentItem, string>();
        private readonly Dictionary<DocumentItem, Image> images = new Dictionary<DocumentItem, Image>();
        private readonly Dictionary<object, string> themeCaptions = new Dictionary<object, string>();
        private IWorkSpace workSpace;
        private int updating;
        private bool rebuilding;
        private bool renaming;

        public WorkSpaceTree(Document document)
        {
            this.document = document;
            nameColumn = new TreeListColumn();
            Columns.Add(nameColumn);
            nameColumn.FieldName = "Name";
            nameColumn.Visible = true;
            OptionsView.ShowColumns = false;
            AllowDrop = true;
            base.FocusedNodeChanged += (s, e) =>
            {
                if (rebuilding)
                    return;
                var themeNode = e.Node != null ? e.Node.Tag as ThemeNode : null;
                FocusedNodeChanged?.Invoke(this, themeNode != null
                    ? new ItemEventArgs(themeNode.Layer) { Theme = themeNode.Theme, Theme3D = themeNode.Theme3D }
                    : new ItemEventArgs(ItemOf(e.Node)));
                StateChanged?.Invoke(this, EventArgs.Empty);
            };
            document.ContentChanged += (s, e) => Rebuild();
            document.GetMaps().RemoveMap += (s, e) => RemoveMap?.Invoke(s, e);
            document.GetScenes().RemoveScene += (s, e) => RemoveScene?.Invoke(s, e);
            Rebuild();
        }

        public event EventHandler<MouseItemEventArgs> ItemMouseClick;
        public new event EventHandler<ItemEventArgs> FocusedNodeChanged;
        public event EventHandler<MouseItemEventArgs> ItemMouseDoubleClick;
        public event MenuItemOnClickHandler MenuItemClick;
        public event EventHandler StateChanged;
        public event ExternalNodeImageHandler ExternalNodeImage;
        public event Maps.RemoveMapHandle RemoveMap;
        public event Map.RemoveLayerHandle Map_RemoveLayer;
        public event GroupLayer.RemoveLayerHandle Group_RemoveLayer;
        public event Map.PropertyChangeHandle Map_PropertyChanged;
        public event Scenes.RemoveSceneHandle RemoveScene;
        public event Scene.RemoveLayerHandle Scene_RemoveLayer;
        public event Scene.PropertyChangeHandle Scene_PropertyChanged;
        public event MapLayer.PropertyChangeHandle Layer_PropertyChanged;
        public event G3DLayer.PropertyChangeHandle G3DLayer_PropertyChanged;

        public Document Document
        {
            get { return document; }
        }

        /// <summary>The workspace engine whose menus the tree shows and whose menu clicks it handles.</summary>
        public IWorkSpace WorkSpace
        {
            get { return workSpace; }
            set
            {
                var oldEngine = workSpace as WorkSpaceEngine.WorkSpace;
                if (oldEngine != null)
                {
                    oldEngine.MenuItemClick -= OnMenuItemClick;
                    oldEngine.UpdateTree -= OnUpdateTree;
                }
                workSpace = value;
                var engine = value as WorkSpaceEngine.WorkSpace;
                if (engine != null)
                {
                    engine.MenuItemClick += OnMenuItemClick;
                    engine.UpdateTree += OnUpdateTree;
                }
            }
        }

        /// <summary>The item of the focused node.</summary>
        public DocumentItem FocusedItem
        {
            get { return ItemOf(FocusedNode); }
        }

        /// <summary>Asks for a document file and opens it in place of the current one.</summary>
        public bool OpenDocument()
        {
            using (var dialog = new OpenFileDialog { Filter = DocumentFilter })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return false;
                return OpenDocument(dialog.FileName);
            }
        }

        /// <summary>Opens the document file in place of the current one.</summary>
        public bool OpenDocument(string filePath)
        {
            if (!File.Exists(filePath) || !CloseDocument(false))
                return false;
            return document.Open(filePath);
        }

        /// <summary>Saves the document (the tree's when null) to its file, or asks for one when it has none.</summary>
        public bool SaveDocument(Document doc)
        {
            doc = doc ?? document;
            if (string.IsNullOrEmpty(doc.GetFilePath()))
                return SaveAsDocument(doc);
            return doc.Save();
        }

        public bool SaveAsDocument()
        {
            return SaveAsDocument(document);
        }

        /// <summary>Asks for a file name and saves the document to it.</summary>
        public bool SaveAsDocument(Document doc)
        {
            using (var dialog = new SaveFileDialog { Filter = DocumentFilter, DefaultExt = "mapx" })
            {
                string path = doc.GetFilePath();
                dialog.FileName = !string.IsNullOrEmpty(path) ? Path.GetFileName(path) : (doc.Title ?? "Document") + ".mapx";
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return false;
                return doc.SaveAs(dialog.FileName);
            }
        }

        /// <summary>Closes the document, saving it first when asked (and it has a file); false when the close was cancelled.</summary>
        public bool CloseDocument(bool save)
        {
            return document.Close(save);
        }

        public void RefreshDocumentItem(DocumentItem item)
        {
            Rebuild();
        }

        /// <summary>Redraws the view showing the item's map.</summary>
        public void RefreshMapView(DocumentItem item, LayerOperType operType, bool isTryRefresh)
        {
            Map map = OwnerMap(item);
            var control = workSpace != null && map != null ? workSpace.GetMapControl(map) : null;
            if (control == null)
                return;
            if (isTryRefresh)
                control.TryRefresh();
            else
                control.Refresh();
        }

        /// <summary>The icon of an item (as set by SetImageCaption, given by ExternalNodeImage, or of its kind).</summary>
        public Image GetImageByItem(DocumentItem item)
        {
            Image image;
            if (item == null)
                return null;
            if (images.TryGetValue(item, out image))
                return image;
            if (ExternalNodeImage != null)
            {
                ExternalNodeImage(item, out image);
                if (image != null)
                    return image;
            }
            if (item is Document)
                return Resources.Png_WorkSpace_16;
            if (item is Map)
                return Resources.Png_MapView_16;
            if (item is Scene)
                return Resources.Png_SceneView_16;
            return Resources.Png_SfClsLin_16;
        }

        public void SetImageCaption(DocumentItem item, GeomInfo info, string caption)
        {
            SetImageCaption(item, (Image)null, caption);
        }

        /// <summary>Shows the item with another icon and text.</summary>
        public void SetImageCaption(DocumentItem item, Image image, string caption)
        {
            if (item == null)
                return;
            if (image != null)
                images[item] = image;
            if (caption != null)
                captions[item] = caption;
            Rebuild();
        }

        public void SetImageCaption(MapLayer layer, Theme theme, GeomInfo info, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, -1)] = caption;
        }

        public void SetImageCaption(G3DLayer layer, Theme3D theme, GeomInfo info, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, -1)] = caption;
        }

        public void SetImageCaption(MapLayer layer, Theme theme, Image image, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, -1)] = caption;
        }

        public void SetImageCaption(G3DLayer layer, Theme3D theme, Image image, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, -1)] = caption;
        }

        public void SetImageCaption(MapLayer layer, Theme theme, int themeInfoIndex, GeomInfo info, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, themeInfoIndex)] = caption;
        }

        public void SetImageCaption(G3DLayer layer, Theme3D theme, int themeInfoIndex, GeomInfo info, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, themeInfoIndex)] = caption;
        }

        public void SetImageCaption(MapLayer layer, Theme theme, int themeInfoIndex, Image image, string caption)
        {
            themeCaptions[Tuple.Create<object, object, int>(layer, theme, themeInfoIndex)] = caption;
        }

        public void RefreshTheme(MapLayer layer, Theme theme)
        {
            Rebuild();
            RefreshMapView(layer, LayerOperType.Update, true);
        }

        public void RefreshTheme3D(G3DLayer layer, Theme3D theme)
        {
            Rebuild();
        }

        /// <summary>The tag of a theme's node under its layer.</summary>
        private class ThemeNode
        {
            public DocumentItem Layer;
            public Theme Theme;
            public Theme3D Theme3D;
        }

        /// <summary>The node (under a parent node, or at the top) whose text is the name.</summary>
        public TreeListNode GetTrNodeByName(TreeListNode parent, string name)
        {
            foreach (TreeListNode node in parent == null ? Nodes : parent.Nodes)
            {
                if (Convert.ToString(node.GetValue(nameColumn)) == name)
                    return node;
            }
            return null;
        }

        private void OnUpdateTree(bool begin)
        {
            if (begin)
            {
                updating++;
                return;
            }
            if (updating > 0 && --updating == 0)
                Rebuild();
        }

        /// <summary>Shows the document again (keeping which items are expanded and focused).</summary>
        private void Rebuild()
        {
            if (updating > 0 || IsDisposed)
                return;
            var expanded = new HashSet<DocumentItem>();
            Collect(Nodes, expanded);
            DocumentItem focusedItem = FocusedItem;
            rebuilding = true;
            BeginUpdate();
            try
            {
                foreach (Action detach in detachers)
                    detach();
                detachers.Clear();
                ClearNodes();
                TreeListNode root = Add(null, document);
                Maps maps = document.GetMaps();
                for (int i = 0; i < maps.Count; i++)
                    AddMap(root, maps.GetMap(i));
                Scenes scenes = document.GetScenes();
                for (int i = 0; i < scenes.Count; i++)
                    AddScene(root, scenes.GetScene(i));
                root.Expanded = true;
                Restore(Nodes, expanded, focusedItem);
            }
            finally
            {
                EndUpdate();
                rebuilding = false;
            }
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        private TreeListNode Add(TreeListNode parent, DocumentItem item)
        {
            string text;
            if (!captions.TryGetValue(item, out text))
                text = item is Document ? DocumentText() : item.Name ?? item.GetType().Name;
            return AppendNode(new object[] { text }, parent, item);
        }

        private string DocumentText()
        {
            if (!string.IsNullOrEmpty(document.Title))
                return document.Title;
            string path = document.GetFilePath();
            return string.IsNullOrEmpty(path) ? "Document" : Path.GetFileNameWithoutExtension(path);
        }

        private void AddMap(TreeListNode parent, Map map)
        {
            TreeListNode node = Add(parent, map);
            Map.RemoveLayerHandle removeLayer = (s, e) => Map_RemoveLayer?.Invoke(s, e);
            Map.PropertyChangeHandle changed = (s, e) => Map_PropertyChanged?.Invoke(s, e);
            map.RemoveLayer += removeLayer;
            map.PropertyChanged += changed;
            detachers.Add(() =>
            {
                map.RemoveLayer -= removeLayer;
                map.PropertyChanged -= changed;
            });
            for (int i = map.LayerCount - 1; i >= 0; i--)
                AddLayer(node, map.get_Layer(i));
        }

        private void AddLayer(TreeListNode parent, MapLayer layer)
        {
            TreeListNode node = Add(parent, layer);
            for (int i = 0; layer.Themes != null && i < layer.Themes.Count; i++)
                AppendNode(new object[] { layer.Themes.GetTheme(i).Name }, node, new ThemeNode { Layer = layer, Theme = layer.Themes.GetTheme(i) });
            MapLayer.PropertyChangeHandle changed = (s, e) => Layer_PropertyChanged?.Invoke(s, e);
            layer.PropertyChanged += changed;
            detachers.Add(() => layer.PropertyChanged -= changed);
            var group = layer as GroupLayer;
            if (group == null)
                return;
            GroupLayer.RemoveLayerHandle removeLayer = (s, e) => Group_RemoveLayer?.Invoke(s, e);
            group.RemoveLayer += removeLayer;
            detachers.Add(() => group.RemoveLayer -= removeLayer);
            for (int i = group.Count - 1; i >= 0; i--)
                AddLayer(node, group[i]);
        }

        private void AddScene(TreeListNode parent, Scene scene)
        {
            TreeListNode node = Add(parent, scene);
            Scene.RemoveLayerHandle removeLayer = (s, e) => Scene_RemoveLayer?.Invoke(s, e);
            Scene.PropertyChangeHandle changed = (s, e) => Scene_PropertyChanged?.Invoke(s, e);
            scene.RemoveLayer += removeLayer;
            scene.PropertyChanged += changed;
            detachers.Add(() =>
            {
                scene.RemoveLayer -= removeLayer;
                scene.PropertyChanged -= changed;
            });
            for (int i = scene.LayerCount - 1; i >= 0; i--)
                AddLayer3D(node, scene.GetLayer(i));
        }

        private void AddLayer3D(TreeListNode parent, G3DLayer layer)
        {
            TreeListNode node = Add(parent, layer);
            Themes3D themes3D = layer is Vector3DLayer ? ((Vector3DLayer)layer).Get3DThemes() : null;
            for (int i = 0; themes3D != null && i < themes3D.Count; i++)
                AppendNode(new object[] { themes3D.GetTheme(i).Name }, node, new ThemeNode { Layer = layer, Theme3D = themes3D.GetTheme(i) });
            G3DLayer.PropertyChangeHandle changed = (s, e) => G3DLayer_PropertyChanged?.Invoke(s, e);
            layer.PropertyChanged += changed;
            detachers.Add(() => layer.PropertyChanged -= changed);
            var group = layer as Group3DLayer;
            if (group == null)
                return;
            for (int i = group.Count - 1; i >= 0; i--)
                AddLayer3D(node, group.GetLayer(i));
        }

        private static void Collect(TreeListNodes nodes, HashSet<DocumentItem> expanded)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Expanded && node.Tag is DocumentItem)
                    expanded.Add((DocumentItem)node.Tag);
                Collect(node.Nodes, expanded);
            }
        }

        private void Restore(TreeListNodes nodes, HashSet<DocumentItem> expanded, DocumentItem focusedItem)
        {
            foreach (TreeListNode node in nodes)
            {
                if (expanded.Contains(node.Tag as DocumentItem))
                    node.Expanded = true;
                if (focusedItem != null && node.Tag == focusedItem)
                    FocusedNode = node;
                Restore(node.Nodes, expanded, focusedItem);
            }
        }

        private static DocumentItem ItemOf(TreeListNode node)
        {
            return node != null ? node.Tag as DocumentItem : null;
        }

        private TreeListNode NodeOf(TreeListNodes nodes, DocumentItem item)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Tag == item)
                    return node;
                TreeListNode found = NodeOf(node.Nodes, item);
                if (found != null)
                    return found;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TreeListNode node = CalcHitInfo(e.Location).Node;
            if (node != null && e.Button == MouseButtons.Right)
                FocusedNode = node;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DocumentItem item = ItemOf(CalcHitInfo(e.Location).Node);
            if (item == null)
                return;
            ItemMouseClick?.Invoke(this, new MouseItemEventArgs(item, e));
            var engine = workSpace as WorkSpaceEngine.WorkSpace;
            if (e.Button == MouseButtons.Left && engine != null)
                engine.RaiseClickNode(item);
            if (e.Button == MouseButtons.Right)
                ShowMenu(item, e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            DocumentItem item = ItemOf(CalcHitInfo(e.Location).Node);
            if (item != null)
                ItemMouseDoubleClick?.Invoke(this, new MouseItemEventArgs(item, e));
        }

        /// <summary>The map, scene or group layer under them that a drag of class URLs (the catalog's) is over; null elsewhere.</summary>
        private DocumentItem DropTarget(DragEventArgs e)
        {
            DocumentItem item = ItemOf(CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node);
            return e.Data.GetDataPresent(typeof(string)) && (item is Map || item is GroupLayer || item is Scene || item is Group3DLayer) ? item : null;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = DropTarget(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            e.Effect = DropTarget(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>Each class URL dropped (joined with ';') becomes a layer of the map, scene or group layer dropped on.</summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            DocumentItem target = DropTarget(e);
            if (target != null)
                foreach (string url in ((string)e.Data.GetData(typeof(string))).Split(';'))
                    AddClassLayer(target, url);
        }

        /// <summary>Adds a layer on the class the URL names to a map, scene or group layer: in a map a vector or annotation layer
        /// (or a raster layer on a raster dataset), in a scene a 3D vector layer on a point, line or region class, a model
        /// layer on a surface or body class and a terrain layer on a raster dataset (its grid the heights); false (nothing added)
        /// when the URL names no class.</summary>
        public static bool AddClassLayer(DocumentItem target, string url)
        {
            RalteTec.GeoDataBase.XClsType type = GetTypeFromUrl(url);
            if (target is Map || target is GroupLayer)
            {
                MapLayer layer = type == RalteTec.GeoDataBase.XClsType.SFeatureCls || type == RalteTec.GeoDataBase.XClsType.AnnotationCls ? MapLayerHelp.CreateMapLayerByUrl(url, true) : null;
                RalteTec.GeoDataBase.IBasCls raster = type == RalteTec.GeoDataBase.XClsType.RasterDataset ? SceneData.Open(url) : null;
                if (raster != null)
                {
                    layer = new RasterLayer { URL = url, Name = raster.ClsName };
                    layer.AttachData(raster);
                }
                return layer != null && (target is Map ? ((Map)target).Append(layer) : ((GroupLayer)target).Append(layer)) >= 0;
            }
            RalteTec.GeoDataBase.IBasCls cls = type == RalteTec.GeoDataBase.XClsType.SFeatureCls || type == RalteTec.GeoDataBase.XClsType.RasterDataset ? SceneData.Open(url) : null;
            var sfcls = cls as RalteTec.GeoDataBase.SFeatureCls;
            if (cls == null)
                return false;
            G3DLayer layer3D = sfcls == null ? new TerrainLayer() : sfcls.GeomType == RalteTec.GeoObjects.GeomType.Surface || sfcls.GeomType == RalteTec.GeoObjects.GeomType.Entity ? (G3DLayer)new ModelLayer() : new Vector3DLayer();
            layer3D.URL = url;
            layer3D.Name = cls.ClsName;
            layer3D.AttachData(cls);
            return (target is Scene ? ((Scene)target).Append(layer3D) : ((Group3DLayer)target).Append(layer3D)) >= 0;
        }

        /// <summary>The context menu of the item: the workspace engine's entries for its kind.</summary>
        public ContextMenuStrip BuildMenu(DocumentItem item)
        {
            var menu = new ContextMenuStrip();
            IMenuExtander extander = workSpace != null && item != null ? workSpace.GetMenuExtand(item.GetType()) : null;
            if (extander != null)
                AddItems(menu.Items, extander.GetItems(), item);
            return menu;
        }

        private void ShowMenu(DocumentItem item, Point location)
        {
            ContextMenuStrip menu = BuildMenu(item);
            if (menu.Items.Count > 0)
                menu.Show(this, location);
        }

        private void AddItems(ToolStripItemCollection target, IMenuItem[] items, DocumentItem item)
        {
            var engine = workSpace as WorkSpaceEngine.WorkSpace;
            foreach (IMenuItem menuItem in items)
            {
                if (menuItem == null || !menuItem.Visible)
                    continue;
                if (menuItem.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                var entry = new ToolStripMenuItem(menuItem.Caption, menuItem.Bitmap)
                {
                    Checked = menuItem.Checked || StateChecked(menuItem as WorkSpaceEngine.StyleMenuItem, item),
                    Enabled = engine != null ? engine.IsMenuItemEnabled(menuItem) : menuItem.Enabled,
                    Tag = menuItem
                };
                var subItem = menuItem as WorkSpaceEngine.ISubItem;
                if (subItem != null)
                    AddItems(entry.DropDownItems, subItem.Items ?? new IMenuItem[0], item);
                var single = menuItem as ISingleMenuItem;
                if (single != null)
                    entry.Click += delegate
                    {
                        System.Reflection.MethodInfo onClick = single.GetType().GetMethod("OnClick", new[] { typeof(DocumentItem) });
                        if (onClick != null)
                            onClick.Invoke(single, new object[] { item });
                        else if (engine != null)
                            engine.FireMenuItemClickEvent(single.GetType().ToString(), item);
                    };
                target.Add(entry);
            }
        }

        /// <summary>Handles the built-in entries that change the document, then passes every click on.</summary>
        private void OnMenuItemClick(string typeName, DocumentItem item)
        {
            switch (typeName)
            {
                case Style + "NewMap":
                    document.GetMaps().Append(new Map { Name = "Map" + (document.GetMaps().Count + 1) });
                    break;
                case Style + "NewScene":
                    document.GetScenes().Append(new Scene { Name = "Scene" + (document.GetScenes().Count + 1) });
                    break;
                case Style + "NewGroupLayer":
                    var group = new GroupLayer { Name = "Group" };
                    if (item is Map)
                        ((Map)item).Append(group);
                    else if (item is GroupLayer)
                        ((GroupLayer)item).Append(group);
                    else if (item is Scene)
                        ((Scene)item).Append(new Group3DLayer { Name = "Group" });
                    else if (item is Group3DLayer)
                        ((Group3DLayer)item).Append(new Group3DLayer { Name = "Group" });
                    break;
                case Style + "Visible":
                case Style + "Editable":
                case Style + "Active":
                    if (item is MapLayer || item is G3DLayer)
                    {
                        LayerState state = StateOf(item);
                        if (typeName == Style + "Visible")
                            SetState(item, state == LayerState.Invisible ? LayerState.Visible : LayerState.Invisible);
                        else if (typeName == Style + "Editable")
                            SetState(item, state == LayerState.Editable || state == LayerState.Active ? LayerState.Visible : LayerState.Editable);
                        else if (state == LayerState.Active)
                            SetState(item, LayerState.Editable);
                        else
                        {
                            // A map (or scene) has one current edit layer of each kind: the one of this kind active before becomes editable.
                            DocumentItem owner = item;
                            while (owner != null && !(owner is Map) && !(owner is Scene))
                                owner = owner.Parent;
                            foreach (DocumentItem other in LayersOf(owner))
                            {
                                if (other != item && StateOf(other) == LayerState.Active && KindOf(other) == KindOf(item))
                                    SetState(other, LayerState.Editable);
                            }
                            SetState(item, LayerState.Active);
                        }
                        RefreshMapView(item, LayerOperType.Update, true);
                        StateChanged?.Invoke(this, EventArgs.Empty);
                    }
                    break;
                case Style + "Rename":
                    TreeListNode node = NodeOf(Nodes, item);
                    if (node != null)
                    {
                        renaming = true;
                        FocusedNode = node;
                        ShowEditor();
                    }
                    break;
                case Style + "Remove":
                    Remove(item);
                    break;
            }
            MenuItemClick?.Invoke(typeName, item);
        }

        private static LayerState StateOf(DocumentItem item)
        {
            return item is MapLayer ? ((MapLayer)item).State : ((G3DLayer)item).State;
        }

        /// <summary>The layer's kind (point, line, region, annotation, raster, …).</summary>
        private static EditLayerType KindOf(DocumentItem item)
        {
            return item is MapLayer ? Map.KindOf((MapLayer)item) : SceneLayerKind.KindOf((G3DLayer)item);
        }

        private static void SetState(DocumentItem item, LayerState state)
        {
            if (item is MapLayer)
                ((MapLayer)item).State = state;
            else
                ((G3DLayer)item).State = state;
        }

        /// <summary>Whether a layer state entry of the layer's menu is checked: visible, editable (or active), active.</summary>
        private static bool StateChecked(WorkSpaceEngine.StyleMenuItem menuItem, DocumentItem item)
        {
            if (menuItem == null || !(item is MapLayer || item is G3DLayer))
                return false;
            LayerState state = StateOf(item);
            switch (menuItem.TypeName)
            {
                case Style + "Visible":
                    return state != LayerState.Invisible;
                case Style + "Editable":
                    return state == LayerState.Editable || state == LayerState.Active;
                case Style + "Active":
                    return state == LayerState.Active;
            }
            return false;
        }

        /// <summary>The layers of a map or scene, those in groups included.</summary>
        private static IEnumerable<DocumentItem> LayersOf(DocumentItem owner)
        {
            var found = new List<DocumentItem>();
            var map = owner as Map;
            var scene = owner as Scene;
            for (int i = 0; map != null && i < map.LayerCount; i++)
                AddLayers(map.get_Layer(i), found);
            for (int i = 0; scene != null && i < scene.LayerCount; i++)
                AddLayers(scene.GetLayer(i), found);
            return found;
        }

        private static void AddLayers(DocumentItem layer, List<DocumentItem> found)
        {
            found.Add(layer);
            var group = layer as GroupLayer;
            var group3D = layer as Group3DLayer;
            for (int i = 0; group != null && i < group.Count; i++)
                AddLayers(group[i], found);
            for (int i = 0; group3D != null && i < group3D.Count; i++)
                AddLayers(group3D.GetLayer(i), found);
        }

        private void Remove(DocumentItem item)
        {
            if (item is Map)
                document.GetMaps().Remove((Map)item);
            else if (item is Scene)
                document.GetScenes().Remove((Scene)item);
            else if (item is MapLayer && item.Parent is Map)
                ((Map)item.Parent).Remove((MapLayer)item);
            else if (item is MapLayer && item.Parent is GroupLayer)
                ((GroupLayer)item.Parent).Remove((MapLayer)item);
            else if (item is G3DLayer && item.Parent is Scene)
                ((Scene)item.Parent).Remove((G3DLayer)item);
            else if (item is G3DLayer && item.Parent is Group3DLayer)
                ((Group3DLayer)item.Parent).Remove((G3DLayer)item);
        }

        private static Map OwnerMap(DocumentItem item)
        {
            while (item != null && !(item is Map))
                item = item.Parent;
            return item as Map;
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnBeforeLabelEdit(e);
            if (!renaming)
                e.CancelEdit = true;
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            renaming = false;
            DocumentItem item = (e.Node.Tag as TreeListNode) != null ? ((TreeListNode)e.Node.Tag).Tag as DocumentItem : null;
            if (e.CancelEdit || string.IsNullOrEmpty(e.Label) || item == null)
                return;
            base.OnAfterLabelEdit(e);
            captions.Remove(item);
            if (item is Document)
                ((Document)item).Title = e.Label;
            else
                item.Name = e.Label;
        }
        /// <summary>Shows a theme made for the layer: the layer's node (and its view) is drawn again with its themes.</summary>
        public void Append3DTheme(RalteTec.Scene3D.Vector3DLayer vector3DLayer, object createdTheme3D)
        {
            RefreshTheme3D(vector3DLayer, createdTheme3D as RalteTec.Scene3D.Theme3D);
        }
        public void AppendTheme(RalteTec.GeoMap.MapLayer mapLayer, object createdTheme)
        {
            RefreshTheme(mapLayer, createdTheme as RalteTec.GeoMap.Theme);
        }
        /// <summary>Appends the themes of an exported text (Themes3D.ToXML) to the 3D layer and shows them.</summary>
        public void Import3DTheme(RalteTec.Scene3D.Vector3DLayer vector3DLayer, string arg2)
        {
            if (vector3DLayer.Get3DThemes().Import(arg2) > 0)
                RefreshTheme3D(vector3DLayer, null);
        }
        /// <summary>Appends the themes of an exported text (Themes.Export) to the layer and shows them.</summary>
        public void ImportTheme(RalteTec.GeoMap.MapLayer mapLayer, string arg2)
        {
            if (mapLayer.Themes == null)
                mapLayer.Themes = new Themes();
            if (mapLayer.Themes.Import(arg2) > 0)
                RefreshTheme(mapLayer, null);
        }
    }
}
