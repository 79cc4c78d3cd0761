/*
 * Decides whether a plugin command should be enabled, based on which kinds of map layers exist in
 * the active map view, and also returns the active map's select set. SetPluginEnable runs one
 * check per layer kind and layer state that the caller's StateEnum flags request, gathers the
 * outcomes in a list, combines them with AND or OR, and pushes the result to the plugin container.
 * Each check's result is cached in the StateEventArgs dictionary under the flag's name. Later
 * handlers given the same args object reuse that result instead of querying the map again.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.PluginEngine;
using System.Collections.Generic;

namespace RalteTec.MapEditor.Plugin
{
    public class DesktopStateManager
    {
        /// <summary>
        /// Runs one layer check only when stateEnum shares a bit with oneStateEnum, and in that
        /// case appends exactly one bool to rtnBools; otherwise it appends nothing. A cached entry
        /// in e._Dictionary takes precedence. On a miss, the map is asked for layers of layerType
        /// in the given selection mode, and the answer is true only if that list is non-empty. A
        /// missing view, control, map or list leaves the answer false, and that false is cached as
        /// well.
        /// </summary>
        private static void SetPluginEnableEx(IApplication hk, StateEventArgs e, List<bool> rtnBools, StateEnum stateEnum, StateEnum oneStateEnum, EditLayerType layerType, SelectLayerControl layerState)
        {
            if ((stateEnum & oneStateEnum) > 0)
            {
                object bo = null;
                // TryGetValue leaves bo null on a miss, which sends control into the map query
                // below.
                e._Dictionary.TryGetValue(oneStateEnum.ToString(), out bo);
                if (bo == null)
                {
                    bool bl = false;
                    IMapContentsView mapView = hk.ActiveContentsView as IMapContentsView;
                    if (mapView != null)
                    {
                        MapControl mapCtrl = mapView.MapControl;
                        if (mapCtrl != null)
                        {
                            Map map = mapCtrl.ActiveMap;
                            if (map != null)
                            {
                                List<MapLayer> layers = map.GetEditLayer(layerType, layerState);
                                if (layers != null)
                                {
                                    if (layers.Count > 0)
                                    {
                                        bl = true;
                                    }
                                    // The layer objects are needed only for their count, so each
                                    // one is disposed before the method leaves.
                                    foreach (MapLayer layer in layers)
                                    {
                                        layer.Dispose();
                                    }
                                }
                            }
                        }
                    }
                    // Add is used rather than the indexer because this branch runs only when the
                    // key was absent.
                    e._Dictionary.Add(oneStateEnum.ToString(), bl);
                    rtnBools.Add(bl);
                }
                else
                {
                    rtnBools.Add((bool)bo);
                }
            }
        }

        /// <summary>
        /// Returns false without touching the container when any argument is null. Otherwise isAnd
        /// picks the rule: with isAnd true every gathered check must pass, and with it false one
        /// passing check is enough. Example: with isAnd false and checks gathered as [false, true,
        /// false], the OR loop stops at the second entry and the plugin is enabled. If stateEnum
        /// selects none of the flags below, the list stays empty, so AND yields true and OR yields
        /// false.
        /// </summary>
        public static bool SetPluginEnable(IApplication hk, IPlugin plugin, StateEventArgs e, StateEnum stateEnum, bool isAnd = true)
        {
            if (hk == null || plugin == null || e == null)
            {
                return false;
            }

            List<bool> bools = new List<bool>();

            // Eighteen checks follow: six layer kinds, each tested for the active layer, for all
            // writable layers and for all layers. Each call adds to bools only when its flag is
            // requested.
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Ann_Active, EditLayerType.AnnotationLayer, SelectLayerControl.SelectLayerControl_ActiveLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Ann_Editable, EditLayerType.AnnotationLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Ann_Visible, EditLayerType.AnnotationLayer, SelectLayerControl.SelectLayerControl_AllLayer);

            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Line_Active, EditLayerType.LineLayer, SelectLayerControl.SelectLayerControl_ActiveLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Line_Editable, EditLayerType.LineLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Line_Visible, EditLayerType.LineLayer, SelectLayerControl.SelectLayerControl_AllLayer);

            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Pnt_Active, EditLayerType.PointLayer, SelectLayerControl.SelectLayerControl_ActiveLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Pnt_Editable, EditLayerType.PointLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Pnt_Visible, EditLayerType.PointLayer, SelectLayerControl.SelectLayerControl_AllLayer);

            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Polygon_Active, EditLayerType.PolygonLayer, SelectLayerControl.SelectLayerControl_ActiveLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Polygon_Editable, EditLayerType.PolygonLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.Polygon_Visible, EditLayerType.PolygonLayer, SelectLayerControl.SelectLayerControl_AllLayer);

            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.RasterDataset_Active, EditLayerType.RasterDatasetLayer, SelectLayerControl.SelectLayerControl_ActiveLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.RasterDataset_Editable, EditLayerType.RasterDatasetLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.RasterDataset_Visible, EditLayerType.RasterDatasetLayer, SelectLayerControl.SelectLayerControl_AllLayer);

            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.RasterCatalog_Active, EditLayerType.CatalogLayer, SelectLayerControl.SelectLayerControl_ActiveLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.RasterCatalog_Editable, EditLayerType.CatalogLayer, SelectLayerControl.SelectLayerControl_AllWritableLayer);
            SetPluginEnableEx(hk, e, bools, stateEnum, StateEnum.RasterCatalog_Visible, EditLayerType.CatalogLayer, SelectLayerControl.SelectLayerControl_AllLayer);

            if (isAnd)
            {
                bool bl = true;
                foreach (bool b in bools)
                {
                    if (b == false)
                    {
                        bl = false;
                        break;
                    }
                }
                // The container is updated before the method returns, so callers that ignore the
                // return value still get the plugin's state applied.
                hk.PluginContainer.PluginEnable(plugin, bl);
                return bl;
            }
            else
            {
                bool bl = false;
                foreach (bool b in bools)
                {
                    if (b)
                    {
                        bl = true;
                        break;
                    }
                }
                hk.PluginContainer.PluginEnable(plugin, bl);
                return bl;
            }
        }

        /// <summary>
        /// Returns null unless there is an application whose active view is a map view with a
        /// control and an active map. In that case it returns whatever that map's GetSelectSet
        /// gives.
        /// </summary>
        public static SelectSet GetSelectSet(IApplication hk)
        {
            if(hk != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapCtrl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if(mapCtrl != null)
                {
                    Map map = mapCtrl.ActiveMap;
                    if(map != null)
                    {
                        return map.GetSelectSet();
                    }
                }
            }
            return null;
        }
    }
}
