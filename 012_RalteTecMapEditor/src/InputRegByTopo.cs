/*
 * A left click on the map is used as a seed point on the active line layer, and
 * TopoSFCls.AutoMakeRegion builds a region from the surrounding lines into the active region
 * layer. Both an active region layer and an active line layer are needed; without them a click
 * only clears the selection and steps the prompt. A successful region is recorded in the edit
 * history as an insertion, drawn, and opened for attribute editing, while a failure shows a
 * message box. The only hotkey handled is AlterParam; the other input overrides return 0 and do
 * nothing.
 */
using System;
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 通过拓扑生成面
    /// </summary>
    public class InputRegByTopo : GISBasTool
    {
        /// <summary>
        /// 地图窗口控件
        /// </summary>
        private MapControl mapControl;

        /// <summary>
        /// 地图变换用到的变换参数
        /// </summary>
        private Transformation transformation;

        /// <summary>
        /// Prompt helper built in TopoReg mode; each mouse press passes its button to Process.
        /// </summary>
        private RalteTec.MapEditor.Plugin.RegTipMessage tipMessage;

        /// <summary>
        /// If no transformation is given, the control's own is used; OnMouseDown does nothing to
        /// the map while it stays null.
        /// </summary>
        public InputRegByTopo(MapControl control, Transformation transformation)
        {
            mapControl = control;
            this.transformation = transformation;
            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }



            // Only Active and Unactive do work, and they just set the cursor.
            this.Active += new ToolEventHandler(SelectData_Active);
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);

            tipMessage = new Plugin.RegTipMessage((int)Plugin.RegTipMessage.RegInputType.TopoReg, control);
            tipMessage.Process(false);

        }

        /// <summary>
        /// 鼠标点击生成
        /// </summary>
        /// <param name="pt"></param>
        private void CrtRegByLine(System.Drawing.Point pt)
        {
            // Builds a region around pt from lines of the first active line layer and stores it in
            // the first active region layer; the method returns without changes if the control,
            // map or either layer is missing.
            if (this.mapControl != null)
            {
                RalteTec.GeoMap.Map map = this.mapControl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layerF = map.GetEditLayer(EditLayerType.edtRegion, SelectLayerControl.slcActive);
                    if (layerF != null && layerF.Count > 0)
                    {
                        MapLayer regLayer = layerF[0];
                        // layerF is reused to look up the line layer once the region layer is
                        // known.
                        layerF = map.GetEditLayer(EditLayerType.edtLine, SelectLayerControl.slcActive);
                        if (layerF != null && layerF.Count > 0)
                        {
                            MapLayer linLayer = layerF[0];
                            RalteTec.GeoDataBase.SFeatureCls linFetCls = (linLayer.GetData() as RalteTec.GeoDataBase.SFeatureCls);

                            // The clicked window pixel is converted into line-layer coordinates to
                            // serve as the seed point.
                            RalteTec.GeoObjects.Geometry.Dot linSeedPoint = CoordinateTran.Wp2Lp(transformation, linLayer, pt);
                            RalteTec.GeoDataBase.SFeatureCls regFetCls = (regLayer.GetData() as RalteTec.GeoDataBase.SFeatureCls);

                            // The region class's Range is the extent for the topology object; if
                            // it is null, the line class's range is used.
                            RalteTec.GeoObjects.Geometry.Rect rcR = regFetCls.Range;
                            if (rcR == null)
                            {
                                rcR = linFetCls.Range;
                            }

                            RalteTec.GeoObjects.Info.GeomInfo regGIn = new GeoObjects.Info.RegInfo( );
                            GeoObjects.Att.Record regRd = new GeoObjects.Att.Record();
                            // Loads the default region graphic info, which is applied to the new
                            // region.
                            mapControl.GisEnvironment.GetDefObjInfo(ref regGIn, ref regRd);
                            RalteTec.Analysis.SpatialAnalysis.TopoSFCls topo = new RalteTec.Analysis.SpatialAnalysis.TopoSFCls(regFetCls, rcR);

                            // The returned feature ID is above 0 on success; any other value is
                            // treated as failure.
                            long regFID = topo.AutoMakeRegion(
                               linFetCls, linSeedPoint, regGIn as RalteTec.GeoObjects.Info.RegInfo);
                            if (regFID > 0)
                            {
                                // The new feature's geometry values are computed before it is
                                // recorded and drawn.
                                regFetCls.CalcGeomFeature(regFID);
                                this.mapControl.EditHistory.Start(this.ToString());
                                this.mapControl.EditHistory.AppendDevEnv(map.Handle);
                                // Recorded as an insertion between Start and End, so one undo step
                                // can remove the region.
                                VectorAtomOperData OData = new VectorAtomOperData();
                                OData.OperType = OperationType.Insert;
                                OData.OperDataType = OperationDataType.Standard;
                                OData.SetOperData(regLayer, regFID, true);
                                this.mapControl.EditHistory.Append(OData);
                                // The source spatial reference is switched for the refresh or
                                // direct XOR draw and restored afterwards.
                                TransParam param= OperTransformation.SetSourceSRef(transformation, regLayer);
                                if (this.mapControl.TryRefresh() <= 0)
                                {
                               EditXORDraw.DrawElem(mapControl.Display, regLayer, regFID);
                                }
                                OperTransformation.ResumeSourceSRef(param);
                                this.mapControl.EditHistory.End();
                                CommMethods.EditProperty(this.mapControl, regLayer, new long[] { regFID });
                            }
                            else
                            {
                                string errorStr = Plugin.Properties.Resources.String_TopologyRegionFaild;
                                // -511 selects the second failure text; every other non-positive
                                // value uses the general one.
                                if (regFID == -511)
                                {
                                    errorStr = Plugin.Properties.Resources.String_TopologyRegionFaildX;
                                }
                                PlugUtility.XMessageBox.Information(errorStr, Plugin.Properties.Resources.String_Prompt);
                            }

                            // The topology object is closed on both the success and the failure
                            // path.
                            topo.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示输入拓扑生成面的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            this.mapControl.Cursor = MyCursors.Arrow;
        }

        /// <summary>
        /// 显示输入拓扑生成面的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            this.mapControl.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 显示输入拓扑生成面的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 显示输入拓扑生成面的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 显示输入拓扑生成面的交互工具
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 响应鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse press clears the selection first, whatever the button.
            if (this.mapControl.ActiveMap != null)
                this.mapControl.ActiveMap.GetSelectSet().Clear();

            // A region is built only for a left click, and only when a transformation is
            // available.
            if (transformation != null)
            {
                if ((e.Button == System.Windows.Forms.MouseButtons.Left))
                {
                    CrtRegByLine(e.Location);
                }
            }
            // The prompt is stepped for every button, including right clicks that build nothing.
            if (tipMessage != null)
            {
                tipMessage.Process(e.Button);
            }

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The arrow cursor is set again after a left click.
                mapControl.Cursor = MyCursors.Arrow;
            }
            return 0;
            
        }

        /// <summary>
        /// 响应鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
	        return 0;
        }

        /// <summary>
        /// 响应鼠标释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }


        /// <summary>
        /// shortcut menu//处理上下文相关菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public override int OnContextMenu(int X, int Y)
        {
            

            return 0;
        }
        /// <summary>
        /// 响应键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int result = 0;
            HotKeyHelp hotKey = new HotKeyHelp(mapControl.HotKeyManage);
            // Opens the default parameter dialog for region geometry; every key, matched or not,
            // returns 0.
            if (hotKey.IsHotKey(hotKey.InputEditGroup.AlterParam, e))                   //赋属性
            {
                EditDefGraphParam.ShowGraphParam(mapControl, GeoObjects.GeomType.eRegion);
            }

            return result;
        }

        /// <summary>
        /// 响应键盘释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            return 0;
        }

        /// <summary>
        /// OnMouseDbClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            return 0;
        }

        /// <summary>
        /// OnMouseWheel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }
        /// <summary>
        /// 0：正常工具，1：高级工具（包含命令行模式）
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }
    }
}
