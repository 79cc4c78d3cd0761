/*
 * Lets the user edit the default drawing parameters for a new annotation, point, line or polygon
 * and hands back the edited info object, or null when the user cancels or the map is unavailable.
 * Both methods build an empty info object of the matching kind and pass it, with an empty Record,
 * by reference to the environment's GetDefObjInfo. Only when that call succeeds do they open an
 * EditGraphParam dialog. If the user confirms and the caller asks for it, the edited values are
 * written back through SetDefObjInfo.
 */
namespace RalteTec.MapEditor
{
    using RalteTec.Desktop.UI.Controls;
    using RalteTec.GeoMap;
    using RalteTec.GeoMap.EditUtility;
    using RalteTec.GeoObjects;
    using RalteTec.GeoObjects.Att;
    using RalteTec.GeoObjects.Info;
    using RalteTec.GISControl;
    using RalteTec.UI.Controls;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public static class SymEditDefGraphParam
    {
        /// <summary>
        /// Returns null when the map control or its active map is missing, when GetDefObjInfo
        /// fails, or when the dialog is cancelled. If no editable layer of the matching kind
        /// exists, the info is returned without any dialog.
        /// </summary>
        public static GeomInfo ShowGraphParam(MapControl mapCtrl, GeomType type, bool bNeedSet)
        {
            GeomInfo info = null;
            if ((mapCtrl != null) && (mapCtrl.ActiveMap != null))
            {
                // Unknown geometry types keep this point-layer default, as the default case below
                // does not change it.
                EditLayerType atype = EditLayerType.editPntLayer;
                switch (type)
                {
                    // For example, etLine selects a LinInfo and line edit layers, and further down
                    // the dialog gets the GI_LHead and GI_LCorner mask.
                    case GeomType.etAnnotation:
                        info = new TextAnnInfo();
                        atype = EditLayerType.editAnnLayer;
                        break;

                    case GeomType.etPoint:
                        info = new PntInfo();
                        atype = EditLayerType.editPntLayer;
                        break;

                    case GeomType.etLine:
                        info = new LinInfo();
                        atype = EditLayerType.editLinLayer;
                        break;

                    case GeomType.etPolygon:
                        info = new RegInfo();
                        atype = EditLayerType.editRegLayer;
                        break;

                    default:
                        info = new PntInfo();
                        break;
                }
                GisEnvironment gisEnvironment = mapCtrl.GisEnvironment;
                Record ext = new Record();
                // Both arguments go by reference, so info may no longer be the object created
                // above once this returns.
                if (gisEnvironment.GetDefObjInfo(ref info, ref ext))
                {
                    List<MapLayer> afflds = mapCtrl.ActiveMap.GetEditLayer(atype, SelectLayerControl.Editable);
                    if ((afflds != null) && (afflds.Count > 0))
                    {
                        // Only the first editable layer is used; the as cast gives null if that
                        // layer is not a VectorLayer.
                        EditGraphParam param = new EditGraphParam(afflds[0] as VectorLayer, info, true);
                        // Lines and annotations get a mask; points and polygons open the dialog
                        // without one.
                        if (info is LinInfo)
                        {
                            param.SetMask(GeomInfoMask.GI_LHead | GeomInfoMask.GI_LCorner);
                        }
                        else if (info is TextAnnInfo)
                        {
                            param.SetMask(GeomInfoMask.GI_GeoID | GeomInfoMask.GI_Width | GeomInfoMask.GI_Height);
                        }
                        if (param.ShowDialog() == DialogResult.OK)
                        {
                            // With bNeedSet false the edited info is still returned, but the
                            // stored defaults stay unchanged.
                            if (bNeedSet)
                            {
                                gisEnvironment.SetDefObjInfo(info, ext);
                            }
                        }
                        else
                        {
                            // A null result tells the caller the user cancelled.
                            info = null;
                        }
                        param.Dispose();
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Works like ShowGraphParam, but needs no editable layer: the dialog gets a null layer and
        /// only requires the active map's GraphicsData to exist. If GraphicsData is null, the info
        /// from GetDefObjInfo is returned without a dialog.
        /// </summary>
        public static GeomInfo ShowGraphParamEx(MapControl mapCtrl, GeomType type, bool bNeedSet)
        {
            GeomInfo info = null;
            if (mapCtrl != null)
            {
                Map activeMap = mapCtrl.ActiveMap;
                if (activeMap != null)
                {
                    switch (type)
                    {
                        case GeomType.etAnnotation:
                            info = new TextAnnInfo();
                            break;

                        case GeomType.etPoint:
                            info = new PntInfo();
                            break;

                        case GeomType.etLine:
                            info = new LinInfo();
                            break;

                        case GeomType.etPolygon:
                            info = new RegInfo();
                            break;

                        default:
                            info = new PntInfo();
                            break;
                    }
                    GisEnvironment gisEnvironment = mapCtrl.GisEnvironment;
                    Record ext = new Record();
                    if (gisEnvironment.GetDefObjInfo(ref info, ref ext))
                    {
                        GraphicsData graphicsData = activeMap.GraphicsData;
                        if (graphicsData != null)
                        {
                            // The VectorLayer cast on null picks the constructor that takes a
                            // layer.
                            EditGraphParam param = new EditGraphParam((VectorLayer)null, info, true);
                            if (info is LinInfo)
                            {
                                param.SetMask(GeomInfoMask.GI_LHead | GeomInfoMask.GI_LCorner);
                            }
                            else if (info is TextAnnInfo)
                            {
                                param.SetMask(GeomInfoMask.GI_GeoID | GeomInfoMask.GI_Width | GeomInfoMask.GI_Height);
                            }
                            if (param.ShowDialog() == DialogResult.OK)
                            {
                                if (bNeedSet)
                                {
                                    gisEnvironment.SetDefObjInfo(info, ext);
                                }
                            }
                            else
                            {
                                info = null;
                            }
                        }
                    }
                }
            }
            return info;
        }
    }
}
