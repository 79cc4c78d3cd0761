/*
 * Helpers for workspace tree items. They walk up the Parent chain to the owning Map or 3D Scene,
 * check whether a layer with the same URL is already present, and add a map-server layer chosen in
 * a dialog. AddServerLayer uses the others: it builds a Server3DLayer for scenes and 3D groups, or
 * an ImageLayer for maps and 2D groups. The new layer is named from the server URL, connected,
 * refused with a message when its URL is already present, and otherwise appended, after which the
 * 2D path refreshes the owning map's control. Layers are compared only by URL string equality.
 */
using System;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.WorkSpaceEngine;
using RalteTec.PlugUtility;
namespace RalteTec.WorkSpace
{
    class StaticFunction
    {
        /// <summary>
        /// Recurses through Parent until an item that is a Map turns up; null comes back for a null
        /// item or when the chain ends without a Map.
        /// </summary>
        public static Map GetOwnerMap(DocumentItem docItem)
        {
            Map map = null;
            if (docItem != null)
            {
                if (docItem is Map)
                {
                    map = docItem as Map;
                }
                else if (docItem.Parent != null)
                {
                    map = StaticFunction.GetOwnerMap(docItem.Parent);
                }
            }
            return map;
        }
        /// <summary>
        /// Same upward walk as GetOwnerMap, but it stops at a 3D Scene.
        /// </summary>
        public static RalteTec.Scene3D.Scene GetOwnerScene(DocumentItem docItem)
        {
            RalteTec.Scene3D.Scene scene = null;
            if (docItem != null)
            {
                DocumentItem parentItem = docItem.Parent;
                if (docItem is RalteTec.Scene3D.Scene)
                {
                    scene = docItem as RalteTec.Scene3D.Scene;
                }
                else if (parentItem != null)
                {
                    scene = GetOwnerScene(parentItem);
                }
            }
            return scene;
        }
        /// <summary>
        /// A layer with an empty URL is never reported as existing; Map and GroupLayer containers
        /// are searched into nested GroupLayers, while Scene layers are compared at top level only.
        /// </summary>
        public static bool IsLayerExisted(MapLayer layer, DocumentItem docItem)
        {
            bool isExited = false;
            if (layer != null && docItem != null && layer.URL != "")
            {
                if (docItem is Map)
                {
                    Map map = docItem as Map;
                    for (int i = 0; i < map.LayerCount; i++)
                    {
                        MapLayer temp = map.get_Layer(i);
                        if (layer.URL == temp.URL)
                        {
                            isExited = true;
                            break;
                        }
                        else if (temp is GroupLayer)
                        {
                            // Passing the nested group as the container sends the recursion into
                            // the GroupLayer branch below.
                            isExited = IsLayerExisted(layer, temp);
                            if (isExited)
                                break;
                        }
                    }
                }
                else if (docItem is RalteTec.Scene3D.Scene)
                {
                    RalteTec.Scene3D.Scene scene = docItem as RalteTec.Scene3D.Scene;
                    for (int i = 0; i < scene.LayerCount; i++)
                    {
                        RalteTec.Scene3D.G3DLayer tempLayer = scene.GetLayer(i);
                        if (layer.URL == tempLayer.URL)
                        {
                            isExited = true;
                            break;
                        }
                    }
                }
                else if (docItem is RalteTec.GeoMap.GroupLayer)
                {
                    RalteTec.GeoMap.GroupLayer group = docItem as RalteTec.GeoMap.GroupLayer;
                    for (int i = 0; i < group.Count; i++)
                    {
                        MapLayer temp = group[i];
                        if (layer.URL == temp.URL)
                        {
                            isExited = true;
                            break;
                        }
                        else if (temp is GroupLayer)
                        {
                            isExited = IsLayerExisted(layer, temp);
                            if (isExited)
                                break;
                        }
                    }
                }
                // This is reached only when the group's own URL is non-empty and not found. Each
                // child is then checked against the whole owning map, so one child already
                // anywhere in the map makes the group count as existing. If no owning map is
                // found, each child check gets null and returns false.
                if (!isExited && layer is GroupLayer)
                {
                    GroupLayer group = layer as GroupLayer;
                    for (int i = 0; i < group.Count; i++)
                    {
                        isExited = IsLayerExisted(group[i], GetOwnerMap(docItem));
                        if (isExited)
                            break;
                    }
                }
            }
            return isExited;
        }
        /// <summary>
        /// Scene overload: only the scene's top-level layers are compared.
        /// </summary>
        public static bool IsLayerExisted(RalteTec.Scene3D.G3DLayer layer, RalteTec.Scene3D.Scene scene)
        {
            bool isExited = false;
            if (layer != null && scene != null && layer.URL != "")
            {
                for (int i = 0; i < scene.LayerCount; i++)
                {
                    RalteTec.Scene3D.G3DLayer tempLayer = scene.GetLayer(i);
                    if (layer.URL == tempLayer.URL)
                    {
                        isExited = true;
                        break;
                    }
                }
            }
            return isExited;
        }
        /// <summary>
        /// Nothing happens for a null item or a cancelled dialog; a missing or invalid server shows
        /// the creation-failed message.
        /// </summary>
        public static void AddServerLayer(IWorkSpace workSpace, DocumentItem item)
        {
            if (item != null)
            {
                using (RalteTec.WorkSpace.AddServerLayerForm form = new RalteTec.WorkSpace.AddServerLayerForm())
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    MapServer server = form.MapServer;
                    if (server != null && server.IsValid)
                    {
                        //绘制三维
                        if (item is Scene || item is Group3DLayer)
                        {
                            Server3DLayer layer = new Server3DLayer();
                            layer.MapServer = server;
                            layer.Name = GetNameByURL(server.URL);
                            if (layer.ConnectData())
                            {
                                if (item is RalteTec.Scene3D.Scene)
                                {
                                    RalteTec.Scene3D.Scene scene = item as RalteTec.Scene3D.Scene;
                                    if (!IsLayerExisted(layer, scene))
                                    {
                                        scene.Append(layer);
                                    }
                                    else
                                    {
                                        XMessageBox.Information(RalteTec.WorkSpace.Plugin.Properties.Resources.String_DataInMapNotAdd + "\r\n    " + layer.URL);
                                    }
                                }
                                else if (item.GetType() == typeof(RalteTec.Scene3D.Group3DLayer) || item.GetType() == typeof(RalteTec.Scene3D.TerrainLayer))
                                {
                                    RalteTec.Scene3D.Group3DLayer group = item as RalteTec.Scene3D.Group3DLayer;
                                    bool isExited = false;
                                    // Count is read once into i; only direct children are
                                    // compared, and null entries are skipped.
                                    for (int i = group.Count, j = 0; j < i; j++)
                                    {
                                        RalteTec.Scene3D.G3DLayer temp = group.GetLayer(j);
                                        if (temp != null && temp.URL == layer.URL)
                                        {
                                            isExited = true;
                                            break;
                                        }
                                    }
                                    if (!isExited)
                                    {
                                        group.Append(layer);
                                    }
                                    else
                                    {
                                        XMessageBox.Information(RalteTec.WorkSpace.Plugin.Properties.Resources.String_DataInMapNotAdd + "\r\n    " + layer.URL);
                                    }
                                }
                            }
                        }
                        else if (item is Map || item is GroupLayer)
                        {
                            ImageLayer layer = new ImageLayer();
                            layer.MapServer = server;
                            layer.Name = GetNameByURL(server.URL);
                            if (layer.ConnectData())
                            {
                                if (item is GeoMap.Map)
                                {
                                    GeoMap.Map map = item as GeoMap.Map;
                                    if (!IsLayerExisted(layer, map))
                                    {

                                        map.Append(layer);
                                    }
                                    else
                                    {
                                        XMessageBox.Information(RalteTec.WorkSpace.Plugin.Properties.Resources.String_DataInMapNotAdd + "\r\n    " + layer.URL);
                                    }
                                }
                                else if (item is GeoMap.GroupLayer)
                                {
                                    GeoMap.GroupLayer group = item as GeoMap.GroupLayer;
                                    // Duplicates are checked across the whole owning Map when
                                    // there is one, otherwise across the owning Scene; with
                                    // neither, the layer is silently not added.
                                    GeoMap.Map map = StaticFunction.GetOwnerMap(group);
                                    RalteTec.Scene3D.Scene scene = StaticFunction.GetOwnerScene(group);
                                    if (map != null)
                                    {
                                        if (!IsLayerExisted(layer, map))
                                        {
                                            group.Append(layer);
                                        }
                                        else
                                        {
                                            XMessageBox.Information(RalteTec.WorkSpace.Plugin.Properties.Resources.String_DataInMapNotAdd + "\r\n    " + layer.URL);
                                        }
                                    }
                                    else if (scene != null)
                                    {
                                        if (!IsLayerExisted(layer, scene))
                                        {
                                            group.Append(layer);
                                        }
                                        else
                                        {
                                            XMessageBox.Information(RalteTec.WorkSpace.Plugin.Properties.Resources.String_DataInMapNotAdd + "\r\n    " + layer.URL);
                                        }
                                    }
                                }
                                // The refresh happens after any successful connection in the 2D
                                // branch, even when the layer was refused as a duplicate.
                                RalteTec.Scene3D.Scene scene1 = StaticFunction.GetOwnerScene(item);
                                RalteTec.GeoMap.Map map5 = StaticFunction.GetOwnerMap(item);
                                RalteTec.GISControl.MapControl mapControl3 = workSpace.GetMapControl(map5);
                                if (mapControl3 != null)
                                {
                                    mapControl3.TryRefresh();
                                }
                            }
                        }
                    }
                    else
                    {
                        XMessageBox.Information(RalteTec.WorkSpace.Plugin.Properties.Resources.String_CreateServerFailed);

                    }
                }
            }
        }

        /// <summary>
        /// Builds a display name by dropping everything up to the first ':', cutting at the first
        /// '?', and keeping the last '/' segment; "a:b/c/roads?x=1" becomes "b/c/roads?x=1", then
        /// "b/c/roads", then "roads".
        /// </summary>
        private static string GetNameByURL(string url)
        {
            string name = url;
            if (!string.IsNullOrEmpty(name))
            {
                int i = name.IndexOf(":");
                if (i >= 0)
                {
                    name = name.Substring(i + 1);
                }
                i = name.IndexOf("?");
                if (i >= 0)
                {
                    name = name.Substring(0, i);
                }
                name = name.Replace("\\", "/");
                i = name.LastIndexOfAny(new char[] { '\\', '/' });
                if (i >= 0)
                {
                    name = name.Substring(i + 1);
                }
            }
            // A null or empty URL, or one that ends in a separator, gives the name "ServerLayer".
            if (string.IsNullOrEmpty(name))
            {
                name = "ServerLayer";
            }
            return name;
        }
    }
}
