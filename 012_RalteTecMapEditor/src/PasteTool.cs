/*
 * Pastes features held by the copy and cut operations stored in the AppDomain into the active
 * map's editable layers, all at the moment the tool is activated. CopyTool_Active reads both
 * stored DataEditOper objects and passes each to PasteData. PasteData pastes into the first
 * editable layer of each kind (point, line, region, annotation) inside one edit-history step, then
 * redraws what was pasted. For a cut, it deletes the source features and selects the pasted ones.
 * The tool then clears the cut slot, raises StateChanged and removes itself as the control's tool,
 * so it never handles mouse or key input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// PasteTool
    /// </summary>
    public class PasteTool : GISBasTool
    {
        /// <summary>
        /// Backing delegate for StateChanged, raised once at the end of each activation.
        /// </summary>
        ToolStateChangedHandler stateChangedHandler = null;

        private MapControl mapCtrl;
        /// <summary>
        /// Transformation used when drawing pasted features directly; falls back to the control's
        /// when null.
        /// </summary>
        private Transformation trans;

        /// <summary>
        /// 结束AtomTool
        /// </summary>
        public event ToolStateChangedHandler StateChanged
        {
            // Add and remove retry CompareExchange until no other thread has replaced the delegate
            // in between, so concurrent subscriptions are not lost and no lock is needed.
            add
            {
                ToolStateChangedHandler curDh = stateChangedHandler;
                ToolStateChangedHandler oldDh;
                do
                {
                    oldDh = curDh;
                    ToolStateChangedHandler newDh =
                        (ToolStateChangedHandler)System.Delegate.Combine(oldDh, value);
                    curDh = System.Threading.Interlocked.CompareExchange<ToolStateChangedHandler>(
                        ref stateChangedHandler, newDh, oldDh);
                }
                while (curDh != oldDh);
            }
            remove
            {
                ToolStateChangedHandler curDh = stateChangedHandler;
                ToolStateChangedHandler oldDh;
                do
                {
                    oldDh = curDh;
                    ToolStateChangedHandler newDh =
                        (ToolStateChangedHandler)System.Delegate.Remove(oldDh, value);
                    curDh = System.Threading.Interlocked.CompareExchange<ToolStateChangedHandler>(
                        ref stateChangedHandler, newDh, oldDh);
                }
                while (curDh != oldDh);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control"></param>
        public PasteTool(MapControl control,Transformation trans)
        {
            mapCtrl = control;
            this.trans = trans;
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }
            // AppendDevEnv is called only when an active map exists at construction.
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            { 
                mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle); 
            }
            Active += new ToolEventHandler(CopyTool_Active);
            // Shows the tip message once, when the tool is built.
            ComOperTipMessage comOper = new ComOperTipMessage(2, control);
            comOper.Process();
        }

        /// <summary>
        /// A null operation does nothing, so either the copy or the cut slot can be empty.
        /// </summary>
        private void PasteData(DataEditOper deo, bool delete)
        {
            if (deo != null)
            {
                // Pasting, deleting cut sources and selecting all happen inside this one
                // edit-history step.
                mapCtrl.EditHistory.Start(this.ToString());
                List<SelectSetItem> pNodeSel = null;
                List<SelectSetItem> pLinSel = null;
                List<SelectSetItem> pRegSel = null;
                List<SelectSetItem> pTxtSel = null;

                // A kind with no editable layer is not pasted; its list stays null and every later
                // step skips it.
                MapLayer pNodeLayer = GetAcitveLayer(EditLayerType.Point);
                MapLayer pLinLayer = GetAcitveLayer(EditLayerType.Line);
                MapLayer pRegLayer = GetAcitveLayer(EditLayerType.Region);
                MapLayer pTxtLayer = GetAcitveLayer(EditLayerType.Annotation);

                if (pNodeLayer != null)
                {
                    pNodeSel = deo.Paste(pNodeLayer);
                }

                if (pLinLayer != null)
                {
                    pLinSel = deo.Paste(pLinLayer);
                }

                if (pRegLayer != null)
                {
                    pRegSel = deo.Paste(pRegLayer);

                }

                if (pTxtLayer != null)
                {
                    pTxtSel = deo.Paste(pTxtLayer);
                }

                if (delete)
                {
                    // Only the kinds that found a layer above were pasted, so only their sources
                    // are deleted; features of a kind with no layer stay.
                    SelectSet pastedSet = new SelectSet();
                    // Copy() yields the operation's source items. Each is kept only if its
                    // geometry type matches a kind that had a target layer; items from non-vector
                    // layers count as Unknown and are never deleted.
                    foreach (SelectSetItem sst in deo.Copy())
                    {
                        RalteTec.GeoObjects.GeomType type = sst.Layer is VectorLayer ? ((VectorLayer)sst.Layer).GeometryType : RalteTec.GeoObjects.GeomType.Unknown;
                        if ((type == RalteTec.GeoObjects.GeomType.enmPoint && pNodeLayer != null) || (type == RalteTec.GeoObjects.GeomType.enmLine && pLinLayer != null)
                            || (type == RalteTec.GeoObjects.GeomType.enmRegion && pRegLayer != null) || (type == RalteTec.GeoObjects.GeomType.enmTxtAnno && pTxtLayer != null))
                        {
                            pastedSet.Append(sst.Layer, sst.IDList);
                        }
                    }
                    // The deletion is recorded in the same history step as the paste.
                    new DataEditOper(pastedSet, mapCtrl.EditHistory).Delete();

                    // The pasted features become the map selection, though only the first item of
                    // each pasted list is added.
                    SelectSet selSet = mapCtrl.ActiveMap.GetSelectSet();

                    if (pNodeSel != null && pNodeSel.Count >= 1)
                    {
                        selSet.Append(pNodeLayer, pNodeSel[0].IDList);
                    }

                    if (pLinSel != null && pLinSel.Count >= 1)
                    {
                        selSet.Append(pLinLayer, pLinSel[0].IDList);
                    }

                    if (pRegSel != null && pRegSel.Count >= 1)
                    {
                        selSet.Append(pRegLayer, pRegSel[0].IDList);
                    }

                    if (pTxtSel != null && pTxtSel.Count >= 1)
                    {
                        selSet.Append(pTxtLayer, pTxtSel[0].IDList);
                    }
                }
                mapCtrl.EditHistory.End();

                // The flash restarts on the current map selection whether or not anything was
                // deleted.
                mapCtrl.EndFlash();

                mapCtrl.FlashSelectSet();

                // When TryRefresh returns zero or less, the pasted features are drawn directly
                // instead.
                if (mapCtrl.TryRefresh() <= 0)
                {
                    DrawElems(pNodeSel);
                    DrawElems(pLinSel);
                    DrawElems(pRegSel);
                    DrawElems(pTxtSel);
                }
            }
        }

        /// <summary>
        /// Draws each item's features in XOR mode, setting the layer's source reference to this
        /// tool's transformation for that item only; null lists, layers or id lists are skipped.
        /// </summary>
        private void DrawElems(List<SelectSetItem> selLst)
        {
            if (selLst != null)
            {
                foreach (var pair in selLst)
                {
                    if (pair.Layer != null && pair.IDList != null)
                    {
                        TransParam param = OperTransformation.SetSourceSRef(trans,pair.Layer);

                        foreach (var oid in pair.IDList)
                        {
                            int iOid = (int)oid;
                            EditXORDraw.DrawElem(mapCtrl.Display, pair.Layer, iOid, EditDrawMode.New, true);
                        }

                        OperTransformation.ResumeSourceSRef(param);
                    }

                }
            }
        }

        /// <summary>
        /// Returns the first editable layer of the given kind in the active map, or null when there
        /// is no control, no active map or no such layer.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer layer = null;
            Map map = null;
            if (mapCtrl != null)
            {
                map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layers = map.GetEditLayer(dataType, SelectLayerControl.EDITABLELAYER);
                    if (layers != null && layers.Count > 0)
                    {
                        layer = layers[0];
                    }
                }
            }

            return layer;
        }

        private void CopyTool_Active(object sender, ToolEventArgs e)
        {
            // Each slot is read on its own; a slot that is empty or holds something other than a
            // DataEditOper yields null and is skipped by PasteData.
            DataEditOper copyDeo = AppDomain.CurrentDomain.GetData("AtomCopyDataEditOper") as DataEditOper;
            DataEditOper cutDeo = AppDomain.CurrentDomain.GetData("AtomCutDataEditOper") as DataEditOper;

            // Copy is pasted first, then cut, each in its own history step.
            PasteData(copyDeo, false);
            PasteData(cutDeo, true);

            // Only the cut slot is cleared, so cut features are pasted once while copied ones can
            // be pasted again on a later activation.
            AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);

            //激活状态改变委托
            if (stateChangedHandler != null)
                stateChangedHandler(this, null);

            // Removing itself as the control's tool ends the tool right after this single pass.
            mapCtrl.SetBasTool(null);
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // None of the input overrides handle anything; each returns 0.
            return 0;
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 快捷菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns>执行结果</returns>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }
        /// <summary>
        /// 键盘弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 鼠标滚轮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns>执行结果</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Reports 0 as the sub type.
        /// </summary>
        public override int SubType
        {
            get { return 0; }
        }
    }
}
