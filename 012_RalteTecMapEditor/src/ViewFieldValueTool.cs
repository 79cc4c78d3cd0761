/*
 * A map tool that shows attributes by picking vector features under a left click and then
 * narrowing the selection to the layer or layer group chosen as the attribute view's filter. The
 * constructor wires the tool's activate, deactivate, cancel and refresh events; activation turns
 * the tool off again when no editable visible layer exists. Each left press builds a new
 * point-select tool whose layer scope follows the filter and whose mode adds to the selection when
 * only Shift or only Control is held. When a pick succeeds and the filter is a layer, the
 * selection is cut down to that layer, or to layers nested in that group, and the filter is
 * applied again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    public class ViewFieldValueTool : GISBasTool
    {
        private MapControl mapControl;
        /// <summary>
        /// The current point-select tool; null until the first left press, then replaced on every
        /// press.
        /// </summary>
        private RalteTec.GISControl.IATool.SelectTool selectTool;

        public ViewFieldValueTool(MapControl control)
        {
            this.mapControl = control;
            this.Active += ViewFieldValueTool_Active;
            this.Unactive += ViewFieldValueTool_Unactive;
            this.Cancel += ViewFieldValueTool_Cancel;
            this.PostRefresh += ViewFieldValueTool_PostRefresh;
            ComOperTipMessage comOperTipMessage = new ComOperTipMessage(11, control);
            comOperTipMessage.Process();
        }

        /// <summary>
        /// Tears down any previous select tool and builds a new one from the current filter; bAdd
        /// chooses union with the existing selection instead of a fresh one.
        /// </summary>
        public void ReDefineSelectTool(bool bAdd)
        {
            if (this.selectTool != null)
            {
                // The handler is detached before Cancel and Dispose so the old tool can no longer
                // raise Selected into this tool.
                this.selectTool.Selected -= new SelectTool.SelectHandler(this.selectTool_Selected);
                this.selectTool.Cancel();
                this.selectTool.Dispose();
                this.selectTool = null;
            }

            // Default scope; it stays in force when the filter is not a string or matches none of
            // the names below.
            SelectLayerControl selectLayer = SelectLayerControl.AllVisibleLayer;
            object objFliter = ViewItemAttr.GetFilter(this.mapControl);

            if (objFliter is string)
            {
                // Filter names are compared case-insensitively with the localized resource
                // strings.
                if (string.Compare(objFliter as string, MapEditor.Plugin.Properties.Resources.String_TopLayer, true) == 0)
                {
                    selectLayer = SelectLayerControl.TopLayer;
                }
                else if (string.Compare(objFliter as string, MapEditor.Plugin.Properties.Resources.String_CurrentEditLayer, true) == 0)
                {
                    selectLayer = SelectLayerControl.SelLayer;
                }
                else if (string.Compare(objFliter as string, MapEditor.Plugin.Properties.Resources.String_EditLayers, true) == 0)
                {
                    selectLayer = SelectLayerControl.EditLayer;
                }
                else if (string.Compare(objFliter as string, MapEditor.Plugin.Properties.Resources.String_VisibleLayers, true) == 0)
                {
                    selectLayer = SelectLayerControl.AllVisibleLayer;
                }
                else if (string.Compare(objFliter as string, MapEditor.Plugin.Properties.Resources.String_AllLayers, true) == 0)
                {
                    selectLayer = SelectLayerControl.AllLayer;
                }
            }

            SelectOption selOption = new SelectOption();
            selOption.DataType = SelectDataType.Vector;
            selOption.LayerCtrl = selectLayer;
            selOption.SelMode = SelectMode.Point;
            selOption.UnMode = bAdd ? UnionMode.UnionOr : UnionMode.UnionNew;

            this.selectTool = new RalteTec.GISControl.IATool.SelectTool(this.mapControl,
                SelectType.Vetor,
                selOption, 
                SpaQueryMode.Intersect,
                this.mapControl.Transformation);
            this.selectTool.Selected += new SelectTool.SelectHandler(this.selectTool_Selected);
            this.selectTool.Start();
        }

        public override int SubType
        {
            get
            {
                return 1;
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // The test uses equality, so only a lone Shift or lone Control adds to the
                // selection; Shift+Control together starts a new selection.
                this.ReDefineSelectTool(Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control);
                this.selectTool.OnMouseDown(sender, e);
            }

            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (this.selectTool != null)
            {
                this.selectTool.OnMouseMove(sender, e);
            }

            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (this.selectTool != null)
            {
                bool bBeginChanged = false;
                object objFilter = ViewItemAttr.GetFilter(this.mapControl);
                // Attribute-view updates are bracketed only when the filter is a layer, the same
                // case the Selected handler narrows.
                bBeginChanged = objFilter is MapLayer;
                if (bBeginChanged)
                {
                    ViewItemAttr.BeginChanged();
                }
                this.selectTool.OnMouseUp(sender, e);
                if (bBeginChanged)
                {
                    ViewItemAttr.EndChanged();
                }
            }
            return 0;
        }

        void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                object objFilter = ViewItemAttr.GetFilter(this.mapControl);
                // A string filter, which only picks the layer scope, is left as it is; only a
                // layer or group filter trims the result.
                if (objFilter is MapLayer)
                {
                    ViewItemAttr.EndChanged();
                    SelectSet selSet = e.SelSet;
                    List<SelectSetItem> setItemList = selSet.Get();
                    if (setItemList != null)
                    {
                        List<SelectSetItem> setItemList0 = new List<SelectSetItem>();

                        // A group filter keeps items from any layer nested in the group at any
                        // depth; a single layer filter keeps only the first item whose URL
                        // matches, then stops.
                        if (objFilter is GroupLayer)
                        {
                            GroupLayer group = objFilter as GroupLayer;
                            foreach (SelectSetItem item in setItemList)
                            {
                                if (this.IsLayerInGroup(item.Layer, group))
                                {
                                    RalteTec.GeoMap.SelectSetItem setItem = new SelectSetItem();
                                    setItem.Layer = item.Layer;
                                    setItem.IDList = item.IDList;
                                    setItemList0.Add(setItem);
                                }
                            }
                        }
                        else
                        {
                            MapLayer layer = objFilter as MapLayer;
                            foreach (SelectSetItem item in setItemList)
                            {
                                // Layers are matched by URL, not by object identity.
                                if (item.Layer.URL == layer.URL)
                                {
                                    SelectSetItem setItem = new SelectSetItem();
                                    setItem.Layer = item.Layer;
                                    setItem.IDList = item.IDList;
                                    setItemList0.Add(setItem);
                                    break;
                                }
                            }
                        }

                        // The kept items are gathered first, then the set is cleared and refilled
                        // from them.
                        selSet.Clear();
                        foreach (SelectSetItem item in setItemList0)
                        {
                            selSet.Append(item.Layer, item.IDList);
                        }
                    }

                    // The filter is set again after the selection changes.
                    ViewItemAttr.SetFilter(this.mapControl, objFilter);
                }
            }
        }

        private void ViewFieldValueTool_Active(object sender, ToolEventArgs e)
        {
            bool bHasEditableLayer = false;
            if (this.mapControl != null)
            {
                this.mapControl.Cursor = MyCursors.Arrow;
                Map map = this.mapControl.ActiveMap;
                if (map != null)
                {
                    // Only editable layers among the visible ones count; without any, the user is
                    // told and the map's base tool is cleared.
                    List<MapLayer> layers = map.GetEditLayer(EditLayerType.AllEditable, SelectLayerControl.AllVisibleLayer);
                    if (layers != null && layers.Count > 0)
                    {
                        bHasEditableLayer = true;
                    }
                }
            }

            if (!bHasEditableLayer)
            {
                XMessageBox.Information(MapEditor.Plugin.Properties.Resources.String_NoEditableLayerC);
                this.mapControl.SetBasTool(null);
            }
        }

        private void ViewFieldValueTool_Unactive(object sender, ToolEventArgs e)
        {
            if (this.selectTool != null)
            {
                // Pause keeps the select tool for later; it is disposed only when a new press
                // replaces it.
                this.selectTool.Pause();
            }
            this.mapControl.Cursor = Cursors.Default;
        }

        private void ViewFieldValueTool_Cancel(object sender, ToolEventArgs e)
        {
            if (this.selectTool != null)
            {
                this.selectTool.Cancel();
            }
        }

        private void ViewFieldValueTool_PostRefresh(object sender, ToolEventArgs e)
        {
            if (this.selectTool != null)
            {
                this.selectTool.PostRefresh();
            }
        }

        /// <summary>
        /// Depth-first search by URL: a direct child that matches ends the search, and a child
        /// group is searched only when its own URL does not match. For group G holding [A, H] where
        /// H holds [B], looking for B checks A, then H, then recurses into H and finds B.
        /// </summary>
        private bool IsLayerInGroup(MapLayer layer, GroupLayer group)
        {
            bool bRet = false;
            if (group != null && layer != null)
            {
                for (int i = 0; i < group.Count; i++)
                {
                    MapLayer subLayer = group[i];
                    if (layer.URL == subLayer.URL)
                    {
                        bRet = true;
                        break;
                    }
                    else if (subLayer is GroupLayer)
                    {
                        bRet = this.IsLayerInGroup(layer, subLayer as GroupLayer);
                        if (bRet)
                        {
                            break;
                        }
                    }
                }
            }
            return bRet;
        }
    }
}
