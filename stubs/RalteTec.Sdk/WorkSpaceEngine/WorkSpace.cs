// Stand-in for the host's workspace engine: the object behind IApplication.WorkSpaceEngine. It keeps the tree
// menus of each kind of item (built-in entries first, plug-ins insert theirs), which view shows which map,
// scene or layout, and passes menu clicks on to the workspace tree attached to it.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.Scene3D;

namespace RalteTec.WorkSpaceEngine
{
    public class WorkSpace : IWorkSpace
    {
        private const string Style = "RalteTec.WorkSpace.Style.";
        private readonly Dictionary<Type, MenuExtander> extanders = new Dictionary<Type, MenuExtander>();
        private readonly Dictionary<Map, MapControl> mapControls = new Dictionary<Map, MapControl>();
        private readonly Dictionary<Scene, SceneControl> sceneControls = new Dictionary<Scene, SceneControl>();
        private readonly Dictionary<Document, LayoutControl> layoutControls = new Dictionary<Document, LayoutControl>();
        private readonly Dictionary<IMenuItem, bool> enabled = new Dictionary<IMenuItem, bool>();

        public event ClickNodeHandler ClickNodeEvent;

        /// <summary>Raised for every tree menu entry clicked (and for FireMenuItemClickEvent).</summary>
        internal event MenuItemOnClickHandler MenuItemClick;

        /// <summary>Raised by BeginUpdateTree (true) and EndUpdateTree (false).</summary>
        internal event Action<bool> UpdateTree;

        public IMenuExtander GetMenuExtand(Type nodeType)
        {
            if (nodeType == null)
                return null;
            MenuExtander extander;
            if (!extanders.TryGetValue(nodeType, out extander))
            {
                extander = new MenuExtander();
                foreach (StyleMenuItem item in DefaultItems(nodeType))
                    extander.InsertItem(item, int.MaxValue);
                extanders[nodeType] = extander;
            }
            return extander;
        }

        public MapControl GetMapControl(Map map)
        {
            MapControl control;
            return map != null && mapControls.TryGetValue(map, out control) ? control : null;
        }

        /// <summary>Links a map to the view showing it; a null control unlinks the map.</summary>
        public void SetMapControl(Map map, MapControl mapControl)
        {
            if (map == null)
                return;
            if (mapControl == null)
                mapControls.Remove(map);
            else
                mapControls[map] = mapControl;
        }

        public SceneControl GetSceneControl(Scene scene)
        {
            SceneControl control;
            return scene != null && sceneControls.TryGetValue(scene, out control) ? control : null;
        }

        /// <summary>Links a scene to the view showing it; a null scene unlinks the control from every scene.</summary>
        public void SetSceneControl(Scene scene, SceneControl sceneControl)
        {
            if (scene == null)
            {
                foreach (Scene key in sceneControls.Where(p => p.Value == sceneControl).Select(p => p.Key).ToList())
                    sceneControls.Remove(key);
            }
            else if (sceneControl == null)
                sceneControls.Remove(scene);
            else
                sceneControls[scene] = sceneControl;
        }

        public LayoutControl GetLayoutControl(Document doc)
        {
            LayoutControl control;
            return doc != null && layoutControls.TryGetValue(doc, out control) ? control : null;
        }

        public void SetLayoutControl(Document doc, LayoutControl layoutControl)
        {
            if (doc == null)
                return;
            if (layoutControl == null)
                layoutControls.Remove(doc);
            else
                layoutControls[doc] = layoutControl;
        }

        /// <summary>Acts as if the tree menu entry of that type name were clicked on the item.</summary>
        public void FireMenuItemClickEvent(string typeName, DocumentItem item)
        {
            MenuItemClick?.Invoke(typeName, item);
        }

        public void SetMenuItemEnable(IMenuItem item, bool enable)
        {
            if (item != null)
                enabled[item] = enable;
        }

        /// <summary>Whether a menu entry is enabled (as set, or as the entry says).</summary>
        internal bool IsMenuItemEnabled(IMenuItem item)
        {
            bool value;
            return enabled.TryGetValue(item, out value) ? value : item.Enabled;
        }

        internal void RaiseClickNode(DocumentItem item)
        {
            ClickNodeEvent?.Invoke(item);
        }

        public void BeginUpdateTree()
        {
            UpdateTree?.Invoke(true);
        }

        public void EndUpdateTree()
        {
            UpdateTree?.Invoke(false);
        }

        private IEnumerable<StyleMenuItem> DefaultItems(Type type)
        {
            if (type == typeof(Document))
            {
                yield return new StyleMenuItem(this, Style + "NewDocument", "New document", false);
                yield return new StyleMenuItem(this, Style + "NewMap", "New map", true);
                yield return new StyleMenuItem(this, Style + "NewScene", "New scene", false);
                yield return new StyleMenuItem(this, Style + "PreviewLayout", "Layout view", true);
            }
            else if (type == typeof(Map))
            {
                yield return new StyleMenuItem(this, Style + "PreviewMap", "Open map view", false);
                yield return new StyleMenuItem(this, Style + "NewGroupLayer", "New group layer", true);
                yield return new StyleMenuItem(this, Style + "Rename", "Rename", true);
                yield return new StyleMenuItem(this, Style + "Remove", "Remove", false);
                yield return new StyleMenuItem(this, Style + "ImportMapStyle", "Import map style", true);
            }
            else if (type == typeof(Scene))
            {
                yield return new StyleMenuItem(this, Style + "PreviewScene", "Open scene view", false);
                yield return new StyleMenuItem(this, Style + "NewGroupLayer", "New group layer", true);
                yield return new StyleMenuItem(this, Style + "Rename", "Rename", true);
                yield return new StyleMenuItem(this, Style + "Remove", "Remove", false);
            }
            else if (typeof(MapLayer).IsAssignableFrom(type) || typeof(G3DLayer).IsAssignableFrom(type))
            {
                if (type == typeof(GroupLayer) || type == typeof(Group3DLayer))
                    yield return new StyleMenuItem(this, Style + "NewGroupLayer", "New group layer", false);
                yield return new StyleMenuItem(this, Style + "Visible", "Visible", false);
                yield return new StyleMenuItem(this, Style + "Editable", "Editable", false);
                yield return new StyleMenuItem(this, Style + "Active", "Active (current edit layer)", false);
                yield return new StyleMenuItem(this, Style + "Rename", "Rename", true);
                yield return new StyleMenuItem(this, Style + "Remove", "Remove", false);
                if (typeof(VectorLayer).IsAssignableFrom(type))
                    yield return new StyleMenuItem(this, Style + "ImportLayerStyle", "Import layer style", true);
            }
        }
    }
}
