/*
 * Lets the user shift, rotate and scale every editable layer of the active map, either by drawing
 * a direction line on the map or by typing parameters into GraphChangeForm. The first left click
 * fixes a start point. Mouse moves rubber-band a line to the cursor with XOR drawing. The second
 * click turns the pair into an offset and angle, opens the dialog and, on OK, applies the
 * parameters through StartGraphChange. The static parameters, origin and flag are shared by every
 * instance and by ShowGraphChangeForm, so each dialog opens with the last accepted values.
 * StartGraphChange walks the edit layers, transforms feature, annotation and raster data, and logs
 * start and finish times.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.SpatialRef;

using RalteTec.MapEditor.Plugin;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using EditUtility = RalteTec.GeoMap.EditUtility;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 图形调整的工具
    /// 重写父类的所有鼠标和键盘响应事件
    /// OnMouseDown对应了鼠标的MouseDown命令
    /// OnMouseMove对应了鼠标的MouseMove命令
    /// </summary>
    public class GraphChange : GISBasTool
    {
        /// <summary>
        /// 地图视图控件
        /// </summary>
        private RalteTec.GISControl.MapControl m_control = null;
        /// <summary>
        /// Map coordinates of the first left click. While it is non-null, OnMouseMove draws the
        /// rubber band and OnContextMenu suppresses the menu.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot m_StartDot = null;   /////图形调整的起始点
        /// <summary>
        /// Last point the rubber-band line was drawn to. OnMouseMove needs it to XOR the old line
        /// away before drawing the new one, and the second click clears it together with the start
        /// point.
        /// </summary>
        private RalteTec.GeoObjects.Geometry.Dot m_EndDot = null; ////图形调整的终止点
        /// <summary>
        /// Layer passed to SetSourceSRef around every coordinate conversion and draw. It is set in
        /// tool_Active and stays null if the first edit layer is not a simple-feature vector layer.
        /// </summary>
        private RalteTec.GeoMap.MapLayer m_MapLayer = null;

        // 上次引用窗口对象中的数据
        private static TransParams s_TransParams = new TransParams();
        /// <summary>
        /// Origin and flag as last returned by the dialog; a null origin is passed unchanged to the
        /// dialog and to every Transfrom call.
        /// </summary>
        private static RalteTec.GeoObjects.Geometry.Dot s_OrigDot = null;
        private static bool s_ChgParam = false;


        /// <summary>
        /// 构造函数，注册工具事件并显示操作提示
        /// </summary>
        /// <param name="control"></param>
        public GraphChange(MapControl control, Transformation trans)
        {
            m_control = control;
            
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            // Both refresh events go to the same handler, so the current line is XOR-drawn on each
            // PreRefresh and on each PostRefresh.
            this.PreRefresh += new ToolEventHandler(tool_PostRefresh);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            // Shows this tool's operation hint on the control as soon as the tool is created.
            ComOperTipMessage tip = new ComOperTipMessage(12, control);
            tip.Process();
        }
        
        /// <summary>
        /// 弹出图形调整窗口，并调整地图中的所有图层
        /// </summary>
        /// <param name="map"></param>
        public static void ShowGraphChangeForm(Map map)
        {
            // The dialog starts from the values accepted last time, whether they were typed here
            // or filled in by a mouse-driven adjustment.
            GraphChangeForm dlg = new GraphChangeForm(s_TransParams, s_OrigDot, s_ChgParam);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result replaces the stored values and runs the transformation; Cancel
                // keeps the previous ones and changes no data.
                s_TransParams = dlg.GetTransParams();
                s_OrigDot = dlg.GetOrigDot();
                s_ChgParam = dlg.GetChgParam();

                StartGraphChange(map, s_TransParams, s_OrigDot, s_ChgParam);
            }
            dlg.Dispose();
        }
        
        /// <summary>
        /// 执行图形调整
        /// </summary>
        /// <param name="map"></param>
        private static void StartGraphChange(Map map, TransParams tp, Dot origDot, bool chgParam)
        {
            // For a null map, or a map with no editable layers, nothing is transformed and no log
            // entries are written.
            if (map != null)
            {
                // 获取所有可编辑图层集合
                List<MapLayer> listLayers = map.GetEditLayer(EditLayerType.GisMap, SelectLayerControl.All);
                if (listLayers != null && listLayers.Count>0)
                {
                    // 记录以执行旋转变换的Handle集合
                    List<IntPtr> listHandle = new List<IntPtr>();
                    // 记录日志时间

                    TimeSpan ts1 = new TimeSpan(System.DateTime.Now.Ticks);
                    // Writes a start entry with the current time under the map-convert key; a
                    // matching finish entry with the elapsed time is written after the loop.
                    InitPlugin.SetKeyValue(Plugin.Properties.Resources.String_MapConvert,
                        Plugin.Properties.Resources.String_MapConvert + ":" + System.DateTime.Now.ToString() + ":" +
                        Plugin.Properties.Resources.String_BeginConvertGraph + "\r\n");
                    // 图层过滤（比如复合线、要素集）
                    for (int i = 0; i < listLayers.Count; ++i)
                    {

                        // Layers are dispatched on their class type: simple features, annotation
                        // and raster each call their own Transfrom, and other types are skipped.
                        if (listLayers[i].ClsType == XClsType.SFeatureCls)
                        {
                            SFeatureCls sfeaturecls = listLayers[i].GetData() as SFeatureCls;
                            // 要素类过滤
                            if (sfeaturecls != null)
                            {


                                // 如果为复合线图层
                                if (((DocumentItem)listLayers[i]).Parent is FileLayer6x && sfeaturecls.GeomType == GeomType.Region)
                                {
                                    // A region layer inside a FileLayer6x is not transformed
                                    // itself. Instead, the first line vector layer of the same
                                    // parent is transformed. The inner loop breaks at that layer
                                    // whether it was transformed, had already been done or had no
                                    // data.
                                    FileLayer6x parent = ((DocumentItem)listLayers[i]).Parent as FileLayer6x;
                                    for (int j = 0; j < parent.Count; j++)
                                    {
                                        VectorLayer vectorlayer = parent[j] as VectorLayer;
                                        if (vectorlayer != null && vectorlayer.GeometryType == GeomType.Line)
                                        {
                                            // 已转换过图层不再继续
                                            if (listHandle.Contains(vectorlayer.Handle))
                                                break;

                                            // 获取数据表
                                            SFeatureCls featurecls = vectorlayer.GetData() as SFeatureCls;
                                            if (featurecls == null)
                                                break;

                                            // 按图形调整参数进行处理（平移、旋转、缩放）
                                            bool flag = featurecls.Transfrom(tp, origDot, chgParam);
                                            // 图层处理完毕后重新计算最值信息
                                            if (flag)
                                                featurecls.CalRange();

                                            // Recording the handle keeps a second region layer of
                                            // the same parent from transforming the line layer
                                            // again; the plain branch below checks the same set.
                                            listHandle.Add(vectorlayer.Handle);
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    // 已转换过图层不再继续
                                    if (listHandle.Contains(listLayers[i].Handle))
                                        continue;

                                    // 按图形调整参数进行处理（平移、旋转、缩放）
                                    bool flag = sfeaturecls.Transfrom(tp, origDot, chgParam);
                                    // 图层处理完毕后重新计算最值信息
                                    if (flag)
                                        sfeaturecls.CalRange();

                                    // The handle set is consulted only for simple-feature layers.
                                    // Annotation and raster layers are transformed every time they
                                    // appear in the list.
                                    listHandle.Add(listLayers[i].Handle);
                                }
                            }
                        }
                        else if (listLayers[i].ClsType == XClsType.AnnotationCls)
                        {
                            AnnotationCls annotationcls = listLayers[i].GetData() as AnnotationCls;
                            if (annotationcls != null)
                            {
                                // 按图形调整参数进行处理（平移、旋转、缩放）
                                bool flag = annotationcls.Transfrom(tp, origDot, chgParam);
                                // 图层处理完毕后重新计算最值信息
                                if (flag)
                                    annotationcls.CalRange();
                            }
                        }
                        else if (listLayers[i].ClsType == XClsType.GeoRasterCls)
                        {
                            RasterDataSet rasterdataset = listLayers[i].GetData() as RasterDataSet;
                            if (rasterdataset != null)
                            {
                                // The raster result is ignored and no range is recalculated for
                                // raster data.
                                rasterdataset.Transfrom(tp, origDot, chgParam);
                            }
                        }
                    }
                    // 记录日志时间
                    TimeSpan ts2 = new TimeSpan(System.DateTime.Now.Ticks);
                    // Elapsed time is the absolute difference between the two tick snapshots,
                    // formatted by InitPlugin.FormatTime for the finish entry.
                    TimeSpan ts = ts2.Subtract(ts1).Duration();
                    string timeStr = InitPlugin.FormatTime(ts);

                    InitPlugin.SetKeyValue(Plugin.Properties.Resources.String_MapConvert,
                        "[" + Plugin.Properties.Resources.String_MapConvert + "]" + ":" + System.DateTime.Now.ToString() + ":" +
                        Plugin.Properties.Resources.String_FinishConvertGraph + timeStr + "\r\n");
                }
            }
        }

        #region 响应函数
        /// <summary>
        /// 启动图形调整的函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Sets the crosshair cursor and picks the reference layer used by SetSourceSRef; only
            // the first editable layer is examined.
            m_control.Cursor = Cursors.Cross;
            if (m_control != null && m_control.ActiveMap != null)
            {
                Map map = m_control.ActiveMap;
                List<MapLayer> listDocItems = map.GetEditLayer(EditLayerType.GisMap, SelectLayerControl.All);
                if (listDocItems != null && listDocItems.Count > 0)
                {
                    // If that first layer is not a VectorLayer of type SFeatureCls, m_MapLayer
                    // keeps its previous value.
                    VectorLayer item = listDocItems[0] as VectorLayer;
                    if (item != null && item.ClsType == XClsType.SFeatureCls)
                    {
                        m_MapLayer = item;
                    }

                }
            }
        }

        ////注销
        private void tool_Unactive(object sender, GISEventArgs e)
        {
        }

        ////副键退出
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            // A right-button cancel only restores the cursor; a pending start point is left in
            // place, so the next left click completes the line.
            m_control.Cursor = Cursors.Default;
        }

        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
            // Redraws only when both ends exist, that is, after at least one mouse move following
            // the first click.
            if (m_StartDot != null && m_EndDot != null)
            {
                // The layer's reference is set as the source for the draw and restored afterwards
                // from the returned value. The line is drawn in map units with the XOR colour.
                TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditUtility.EditXORDraw editorDraw = new EditUtility.EditXORDraw(m_control.Display);
                editorDraw.Begin();
                editorDraw.SetUnitMode(UnitMode.Map);
                CommMethods.SetXorColor(m_control);
                editorDraw.DrawLine(m_StartDot, m_EndDot, false);
                editorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(trans);
            }
        }
        #endregion

        /// <summary>
        /// 重写的GISMapControl::MouseDown的鼠标下按函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            // Non-left buttons return before SetSourceSRef, so that path needs no
            // ResumeSourceSRef.
            if (e.Button != MouseButtons.Left) return 0;
            TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
            double dDotX = 0, dDotY = 0;
            // Converts screen pixels to map coordinates; a null result is treated as the origin
            // (0,0).
            Dot lpDot = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
            if (lpDot == null)
            {
                lpDot = new Dot(0, 0);
            }
            dDotX = lpDot.X;
            dDotY = lpDot.Y;
            // The first click stores the start point. The second click completes the line, fills
            // in the parameters and opens the dialog.
            if (m_StartDot == null)
            {
                m_StartDot = new Dot(dDotX, dDotY);
            }
            else
            {
                m_EndDot = new Dot(dDotX, dDotY);

                // Example: start (100,200) and end (130,160) give Dx 30, Dy -40 and an angle of
                // 306.87 degrees from CalcAngle.
                double angle = CalcAngle(m_StartDot, m_EndDot);
                // Only the angle and offsets are overwritten; the other members of s_TransParams
                // keep the values last accepted in the dialog.
                s_TransParams.Angle = angle;
                s_TransParams.Dx = dDotX - m_StartDot.X;
                s_TransParams.Dy = dDotY - m_StartDot.Y;
                GraphChangeForm dlg = new GraphChangeForm(s_TransParams, s_OrigDot, s_ChgParam);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    s_TransParams = dlg.GetTransParams();
                    s_OrigDot = dlg.GetOrigDot();
                    s_ChgParam = dlg.GetChgParam();

                    StartGraphChange(m_control.ActiveMap, s_TransParams, s_OrigDot, s_ChgParam);
                }
                dlg.Dispose();

                // XOR-drawing the same line again erases the rubber band left by OnMouseMove. Both
                // points are then cleared for the next adjustment.
                EditUtility.EditXORDraw editorDraw = new EditUtility.EditXORDraw(m_control.Display);
                editorDraw.Begin();
                editorDraw.SetUnitMode(UnitMode.Map);
                CommMethods.SetXorColor(m_control);
                editorDraw.DrawLine(m_StartDot, m_EndDot, false);
                editorDraw.EndNoBlt();
                m_StartDot = null;
                m_EndDot = null;
            }
            // Restores the source reference on both the first-click and second-click paths,
            // pairing the SetSourceSRef call above.
            OperTransformation.ResumeSourceSRef(trans);
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::MouseUp的鼠标弹起函数，暂无效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::MouseMove的鼠标滑动函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Nothing is drawn until a start point exists.
            if (m_StartDot != null)
            {
                TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                double dDotX = 0, dDotY = 0;
                Dot lpDot = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null, e.Location.X, e.Location.Y);
                if (lpDot == null)
                {
                    lpDot = new Dot(0, 0);
                }
                dDotX = lpDot.X;
                dDotY = lpDot.Y;

                EditUtility.EditXORDraw editorDraw = new EditUtility.EditXORDraw(m_control.Display);
                editorDraw.Begin();
                editorDraw.SetUnitMode(UnitMode.Map);
                CommMethods.SetXorColor(m_control);
                Dot dot_ = new Dot(dDotX, dDotY);
                // XOR-redrawing the previous line erases it before the line to the cursor is
                // drawn, so only one rubber band is visible at a time.
                if (m_EndDot != null)
                {
                    editorDraw.DrawLine(m_StartDot, m_EndDot, false);
                }

                editorDraw.DrawLine(m_StartDot, dot_, false);

                editorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(trans);

                // Remembers the cursor point so the next move or refresh can erase or redraw this
                // line.
                m_EndDot = dot_;
            }
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::MouseDbClick的鼠标双击函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::MouseWheel的鼠标滚轮函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::KeyDown的键盘按下函数，暂无效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::KeyUp的键盘弹起函数，暂无效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::ContextMenu的右键菜单函数，调整过程中不弹出菜单
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public override int OnContextMenu(int X, int Y)
        {
            if (m_StartDot != null)
            {
                // tool_Cancel does not clear m_StartDot, so the menu stays suppressed until the
                // second left click clears it.
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 重写的GISMapControl::SubType工具子类型函数
        /// </summary>
        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// 计算方向角度
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dt1"></param>
        /// <returns></returns>
        private double CalcAngle(Dot dt, Dot dt1)
        {
            // Returns the direction from dt to dt1 in degrees within [0,360), measured from the
            // positive X axis. Horizontal pairs are handled first: 0 when dt1 is right of dt or
            // equal to it, otherwise 180. This also keeps len from being zero below.
            if (dt.Y == dt1.Y && dt.X <= dt1.X)
            {
                return 0.0;
            }
            if (dt.Y == dt1.Y && dt.X > dt1.X)
            {
                return 180.0;
            }
            double angle = 0.0;
            // Otherwise, acos of dx/len gives 0 to 180 degrees, and a negative dy mirrors it to
            // 360 minus that value. For example, dx 0 and dy -5 give acos(0), which is 90, and
            // then 270.
            double len = Math.Sqrt((dt1.X - dt.X) * (dt1.X - dt.X) + (dt1.Y - dt.Y) * (dt1.Y - dt.Y));
            float y1 = (float)(dt1.X - dt.X);
            float y2 = (float)(dt1.Y - dt.Y);
            double radian = Math.Acos(y1 / len);

            // Converts the radian result to degrees with a fixed value of pi.
            radian = 180.0 * radian / 3.1415926535897931;
            if (y2 < 0.0)
            {
                radian = 360.0 - radian;
            }
            angle = radian;

            return angle;
        }
    }
}
