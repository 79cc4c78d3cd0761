/*
 * Implements a map cut tool that acts when it is activated, not on mouse or keyboard input. On
 * activation it checks that the active map has selectable vector edit layers and a non-empty
 * selection. It then wraps a DataEditOper over that selection inside an edit-history step and
 * draws the affected objects in XOR mode. It stores the operation in the AppDomain slot
 * "AtomCutDataEditOper" and clears the copy slot. After each map refresh the same slot is read
 * back, so the XOR drawing of the pending cut is redrawn.
 */
using RalteTec.GeoMap;
using System;
using RalteTec.GISControl;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using System.Windows.Forms;
using System.Collections.Generic;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    public class CutTool : GISBasTool
    {
        /// <summary>
        /// Raised by CutData with the selection set as the argument, between the edit history Start
        /// and End calls.
        /// </summary>
        public event ToolStateChangedHandler StateChanged;

        private MapControl mapCtrl = null;
        /// <summary>
        /// Used to switch each layer's source spatial reference while drawing. When null is passed,
        /// the constructor takes the map control's own transformation instead.
        /// </summary>
        private Transformation trans = null; //坐标变换
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="trans"></param>
        public CutTool(MapControl control, Transformation trans)
        {
            mapCtrl = control;
            this.trans = trans;
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                // Registers the active map's handle with the edit history before CutData opens any
                // Start/End step.
                mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);
            }
            // Activation is the only trigger for the cut; the PostRefresh handler keeps the XOR
            // drawing visible after the map redraws.
            Active += new ToolEventHandler(CopyTool_Active);
            PostRefresh += new ToolEventHandler(CutTool_PostRefresh);
            ComOperTipMessage msg = new ComOperTipMessage(0, control);
            msg.Process();     
        }
        /// <summary>
        /// 获取当前选择集
        /// </summary>
        private SelectSet SelSet
        {
            // Queried fresh on every access; it returns null when there is no map control or no
            // active map.
            get
            {
                SelectSet set = null;
                if (mapCtrl != null && mapCtrl.ActiveMap != null)
                {
                    set = mapCtrl.ActiveMap.GetSelectSet();
                }
                return set;
            }
        }
        /// <summary>
        /// 刷新被剪切数据
        /// </summary>
        /// <param name="selLst"></param>
        private void RefreshData(List<SelectSetItem> selLst)
        {
            if (mapCtrl != null)
            {
                // Stops any running flash first so it does not overlap the XOR drawing.
                mapCtrl.EndFlash();
            }
            if (selLst != null)
            {
                TransParam CutTransP;
                if (null != selLst && selLst.Count > 0)
                {
                    int ipoint;
                    foreach (SelectSetItem selItem in selLst)
                    {
                        if (selItem.Layer != null && selItem.IDList != null)
                        {
                            // The returned TransParam holds the previous source reference.
                            // ResumeSourceSRef must run after this layer's objects are drawn, or
                            // the next layer would be drawn with this layer's reference.
                            CutTransP = OperTransformation.SetSourceSRef(trans, selItem.Layer);
                            foreach (long lObjID in selItem.IDList)
                            {
                                ipoint = (int)lObjID;
                                EditXORDraw.DrawElem(mapCtrl.Display, selItem.Layer, ipoint, EditDrawMode.emDrawAll, true);
                            }
                            OperTransformation.ResumeSourceSRef(CutTransP);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 剪切数据
        /// </summary>
        /// <param name="selSet"></param>
        private void CutData(SelectSet selSet)
        {
            if (selSet != null)
            {
                List<SelectSetItem> selLst = selSet.Get();
                if (selLst != null && selLst.Count > 0)
                {
                    // Start is paired with End below, so the copy, the slot update and the
                    // StateChanged notification are recorded as one step named by the tool's
                    // ToString.
                    mapCtrl.EditHistory.Start(this.ToString());
                    DataEditOper EditOper = new DataEditOper(selSet, mapCtrl.EditHistory);
                    RefreshData(EditOper.Copy());
                    //通过AppDomain将要素拷贝到内存
                    AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
                    // The copy slot is cleared first, so code reading these AppDomain slots sees
                    // only this cut operation and not an older copy alongside it.
                    AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", EditOper);
                    if (StateChanged != null)
                    {
                        StateChanged(this, selSet);
                    }
                    mapCtrl.EditHistory.End();
                }
            }
        }
        /// <summary>
        /// 剪切元素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyTool_Active(object sender, ToolEventArgs e)
        {
            //1 判断编辑权限
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                Map activeMap = mapCtrl.ActiveMap;
                if (activeMap != null)
                {
                    List<MapLayer> layerList = activeMap.GetEditLayer(EditLayerType.emAllVectorLayer, SelectLayerControl.emSelectable);
                    // Both a selectable vector edit layer and a non-empty selection are required;
                    // otherwise activation does nothing.
                    if (layerList != null && layerList.Count > 0 &&
                        SelSet.Get().Count > 0)
                    {
                        CutData(SelSet);
                    }
                }
            }
        }
        /// <summary>
        /// 局部闪烁显示要素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CutTool_PostRefresh(object sender, ToolEventArgs e)
        {
            // Yields null until a cut has been stored, and in that case nothing is drawn.
            DataEditOper operCutTemp = AppDomain.CurrentDomain.GetData("AtomCutDataEditOper") as DataEditOper;
            if (operCutTemp != null)
            {
                RefreshData(operCutTemp.Copy());
            }
        }

        /// <summary>
        /// This and the other input handlers do nothing and return 0; the cut happens entirely in
        /// the Active handler.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int SubType
        {
            get { return 0; }
        }
    }
}
