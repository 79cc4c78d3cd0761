/*
 * Makes a region feature from existing lines: a left click gives a point, and
 * TopoSFCls.AutoMakeRegion builds a region from the line class at that point and writes it to the
 * region class. It works only when the active map has exactly two editable vector layers, one of
 * line geometry and one for regions. Each click first runs a SelectTool set to single,
 * point-in-region selection of regions in the edit layers, and the tool's lifecycle events are
 * forwarded to it. A success is recorded in the edit history as a new-region operation,
 * subscribers are notified and the region is drawn if the map did not refresh; a failure shows a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.GISControl.IATool;
using RalteTec.Analysis.SpatialAnalysis;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 拓扑成面对象编辑工具类
    /// </summary>
    public class SymInputRegByTopo : GISBasTool
    {
        private MapControl mapCtrl = null;
        private Transformation trans = null;
        /// <summary>
        /// Region selector that receives each click's down and up events before the region is
        /// built.
        /// </summary>
        private RalteTec.GISControl.IATool.SelectTool selTool = null;

        private FinishedInputHandler finishedInputHandler;
        /// <summary>
        /// Same compare-exchange loop as in the line tool: retry until the swap sees an unchanged
        /// field, so concurrent add and remove lose no handler.
        /// </summary>
        public event FinishedInputHandler FinishedInput
        {
            add
            {
                FinishedInputHandler handler = finishedInputHandler;
                FinishedInputHandler handler1;
                do
                {
                    handler1 = handler;
                    FinishedInputHandler handler2 = (FinishedInputHandler)System.Delegate.Combine(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange<FinishedInputHandler>(ref finishedInputHandler, handler2, handler1);
                } while (handler != handler1);
            }
            remove
            {
                FinishedInputHandler handler = finishedInputHandler;
                FinishedInputHandler handler1;
                do
                {
                    handler1 = handler;
                    FinishedInputHandler handler2 = (FinishedInputHandler)System.Delegate.Remove(handler1, value);
                    handler = System.Threading.Interlocked.CompareExchange<FinishedInputHandler>(ref finishedInputHandler, handler2, handler1);
                } while (handler != handler1);
            }
        }

        /// <summary>
        /// A null trans falls back to the control's transformation; the selector is set up for a
        /// single region picked by point-in-region among the edit layers.
        /// </summary>
        public SymInputRegByTopo(MapControl control, Transformation trans)
        {
            mapCtrl = control;
            this.trans = trans;
            if(null == this.trans && null != mapCtrl)
            {
                this.trans = mapCtrl.Transformation;
            }

            SelectOption selOption = new SelectOption();
            selOption.DataType = SelectDataType.SELDT_REGION;
            selOption.SelMode = SelectMode.SELM_SINGLE;
            selOption.LayerCtrl = SelectLayerControl.SELLC_EDITLAYER;
            selOption.UnMode = UnionMode.UN_ADD;
            selTool = new RalteTec.GISControl.IATool.SelectTool(control, RalteTec.GISControl.IATool.SelectType.SELT_OBJ, selOption, SpaQueryMode.SpaQ_PNTINREG, trans);

            this.Active += new ToolEventHandler(SelectData_Active);
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);
        }

        /// <summary>
        /// 简单查找并生成区对象
        /// </summary>
        private void CrtRegByLine(System.Drawing.Point pt)
        {
            // Does nothing unless there are exactly two editable vector layers; the first is taken
            // as the region layer unless its geometry is a line, in which case the two are
            // swapped.
            if (null != mapCtrl && null != mapCtrl.ActiveMap)
            {
                List<MapLayer> pLayerLst = mapCtrl.ActiveMap.GetEditLayer(EditLayerType.EditVector, SelectLayerControl.SELLC_EDITLAYER);
                if (null != pLayerLst && pLayerLst.Count == 2)
                {
                    MapLayer regLayer = pLayerLst[0];
                    MapLayer linLayer = pLayerLst[1];
                    //判断哪个是线
                    SFeatureCls regSFeatClass = regLayer.GetData() as SFeatureCls;
                    SFeatureCls linSFeatClass = linLayer.GetData() as SFeatureCls;
                    if (regSFeatClass.GeomType == GeomType.geoVarLine)
                    {
                        regLayer = pLayerLst[1];
                        linLayer = pLayerLst[0];
                        regSFeatClass = regLayer.GetData() as SFeatureCls;
                        linSFeatClass = linLayer.GetData() as SFeatureCls;
                    }
                    // The click is converted from window pixels to the line layer's coordinates.
                    Dot pLp = CoordinateTran.Wp2Lp(trans, linLayer, pt);
                    RegInfo regInfo = new RegInfo();
                    Record rd = new Record();
                    GeomInfo gInfo = regInfo;
                    // The default region info is applied to the new region.
                    mapCtrl.GisEnvironment.GetDefObjInfo(ref gInfo, ref rd);
                    // The region class's range bounds the topology work; when it is null the line
                    // class's range is used.
                    Rect topoRect = regSFeatClass.Range;
                    if (null == topoRect)
                    {
                        topoRect = linSFeatClass.Range;
                    }
                    TopoSFCls topo = new TopoSFCls(regSFeatClass, topoRect);
                    // A fid of zero or less means failure; -511 selects a different message.
                    long fid = topo.AutoMakeRegion(linSFeatClass, pLp,regInfo);
                    if (fid <= 0)
                    {
                        string message = Plugin.Properties.Resources.String_TopologyRegionFaild;
                        if(fid == -511)
                        {
                            message = Plugin.Properties.Resources.String_TopologyRegionFaildX;
                        }
                        RalteTec.PlugUtility.XMessageBox.Information(message);
                    }
                    else
                    {
                        // The new fid is recorded as a new-region operation in one undo step.
                        mapCtrl.EditHistory.Start(this.ToString());
                        mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);

                        VectorAtomOperData newData = new VectorAtomOperData();
                        newData.OperType = OperationType.OPUT_NEW;
                        newData.OperDataType = OperationDataType.ODT_REG;
                        newData.SetOperData(regLayer, fid, true);
                        mapCtrl.EditHistory.Append(newData);

                        // The source spatial reference is switched to the region layer while
                        // subscribers run and the region is drawn, then restored.
                        TransParam oldTrantmp = OperTransformation.SetSourceSRef(trans, regLayer);
                        if (null != finishedInputHandler)
                        {
                            finishedInputHandler(regLayer,new long[]{fid});
                        }
                        if (mapCtrl.TryRefresh() <= 0)
                        {
                            RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, regLayer, fid, RalteTec.GeoMap.EditUtility.EditDrawMode.EditNormal, true);//自动成面后画出
                        }
                        OperTransformation.ResumeSourceSRef(oldTrantmp);

                        mapCtrl.EditHistory.End();
                    }
                    // The topology object is closed on both the success and the failure path.
                    topo.Close();
                }
            }
        }

        /// <summary>
        /// Starts the selector with an arrow cursor and flashing paused during the start.
        /// </summary>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            mapCtrl.EndFlash();
            mapCtrl.Cursor = MyCursors.Arrow;//编辑状态鼠标样式
            selTool.Start();
            mapCtrl.FlashSelectSet();
        }

        /// <summary>
        /// Pausing, cancelling and refresh are passed on to the selector.
        /// </summary>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            selTool.Pause();
            mapCtrl.Cursor = Cursors.Default;
        }

        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            selTool.Cancel();
        }

        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            selTool.PostRefresh();
        }

        /// <summary>
        /// Clears the selection and runs the selector's down and up with the same event; only a
        /// left click with a transformation then builds a region, and 0 is returned in every case.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if(null != mapCtrl.ActiveMap)
                mapCtrl.ActiveMap.GetSelectSet().Clear();
            selTool.OnMouseDown(sender, e);
            selTool.OnMouseUp(sender, e);
            if (null != trans && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.CrtRegByLine(e.Location);
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mapCtrl.Cursor = MyCursors.Arrow;//编辑状态鼠标样式
            }
            return 0;
        }

        /// <summary>
        /// Mouse move, mouse up, context menu, key up, double-click and wheel are not used and
        /// return 0.
        /// </summary>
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
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int retVal = 0;
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            // The AlterParam hotkey is recognized but does nothing, and 0 is returned.
            if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AlterParam, e))
            {
            }
            return retVal;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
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
