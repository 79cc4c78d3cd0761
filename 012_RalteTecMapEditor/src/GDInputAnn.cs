/*
 * Places annotations on the active map in one of several modes chosen at construction: text from
 * one of three dialogs, an image file, or an HTML block sized by a dragged rectangle. A left press
 * stores the anchor in map coordinates and starts a gesture. Moves draw an XOR preview, either a
 * line or a rectangle, and a left release computes the text angle from the drag and calls OnFinish
 * with the anchor. OnFinish opens the dialog for the mode and converts points to layer
 * coordinates. It then builds a temporary sketch node, saves it into the annotation edit layer
 * inside an edit-history span and removes the node. The mouse, refresh, cancel and key handlers
 * share dtDown, dtMove, angle, isRunning and bCapture, and each preview shape is erased by drawing
 * it a second time in XOR.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

using RalteTec.WorkSpaceEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;

using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// The fields hold the gesture state. dtDown is the press point in map coordinates, and dtMove
    /// tracks the cursor. angle stays -1 until a left release computes it or Cancel resets it. TOLE
    /// is the minimum display-space drag length for CalcAngle to give a nonzero angle. bCapture
    /// records that mouse capture was taken, so that it is released only once.
    /// </summary>
    public class GDInputAnn : SketchTool
    {
        /// <summary>
        /// 鼠标位置转角度的最短值
        /// </summary>
        private const int TOLE = 15;

        /// <summary>
        /// 所操作的地图视图
        /// </summary>
        RalteTec.GISControl.MapControl mapCtrl = null;

        /// <summary>
        /// 坐标转换器
        /// </summary>
        RalteTec.GeoMap.Transformation trans = null;

        /// <summary>
        /// 鼠标左键状态
        /// </summary>
        bool bLeftButtonDown = false;

        /// <summary>
        /// 鼠标捕捉状态
        /// </summary>
        bool bCapture = false;

        /// <summary>
        /// 操作子类型
        /// </summary>
        CrtPntType subType = CrtPntType.AnnDefault;

        /// <summary>
        /// 是否正在执行
        /// </summary>
        bool isRunning = true;

        /// <summary>
        /// 当前标注坐标
        /// </summary>
        Dot dtDown = new Dot();

        /// <summary>
        /// 当前鼠标移动坐标
        /// </summary>
        Dot dtMove = new Dot();

        /// <summary>
        /// 当前文本角度
        /// </summary>
        double angle = -1;


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图窗体</param>
        /// <param name="trans">转换器</param>
        /// <param name="subType">类型</param>
        public GDInputAnn(RalteTec.GISControl.MapControl control,RalteTec.GeoMap.Transformation trans, CrtPntType subType)
            : base(control)
        {
            // The same control is given to the base tool, whose SketchList holds the temporary
            // node used when saving.
            mapCtrl = control;

            //保存属性
            this.trans = trans;
            // subType is assigned only here and decides both the preview shape and the dialog
            // OnFinish opens.
            this.subType = subType;

            // With no transformation passed, the control's own is used; if both are null, trans
            // stays null and that null is handed to every later coordinate conversion.
            if (this.trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }

            //工具焦点选中
            this.Active += new ToolEventHandler(InputAnn_Active);
            //Tool的焦点从活动状态变为非活动状态时发生
            this.Unactive += new ToolEventHandler(InputAnn_Unactive);
            //中断工具命令
            this.Cancel += new ToolEventHandler(InputAnn_Cancel);
            //预显示操作
            this.PreRefresh += new ToolEventHandler(InputAnn_PreRefresh);
            //后显示操作
            this.PostRefresh += new ToolEventHandler(InputAnn_PostRefresh);
        }

        ///<summary>
        ///设置当前文本显示参数
        ///</summary>
        ///<param name="gInfo">显示参数</param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // A null gInfo is ignored. Otherwise the current default attribute record is read only
            // so it can be passed back alongside the new display info, which replaces the default
            // while the record is kept.
            if (gInfo != null)
            {
                TextAnnInfo gAnnInfo = new TextAnnInfo();
                Record rd = new Record();

                // The derived info object goes through a GeomInfo variable because a ref argument
                // must match the parameter type exactly in C#.
                GeomInfo gi = gAnnInfo;
                mapCtrl.GisEnvironment.GetDefObjInfo(ref gi, ref rd);
                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, rd);
            }

        }

        /// <summary>
        /// 获取当前活动的地理数据图层
        /// </summary>
        /// <param name="editLyrType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType editLyrType)
        {
            // Returns the first editable layer of the requested kind, or null when there is no
            // control, no active map or no such layer; callers pass the result straight into
            // coordinate conversion.
            MapLayer lyr = null;
            Map map = null;

            if (mapCtrl != null)
            {
                map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    //获取当前活动图层
                    List<RalteTec.GeoMap.MapLayer> lstLayers = map.GetEditLayer(editLyrType, RalteTec.GeoMap.SelectLayerControl.Editable);

                    if (lstLayers != null && lstLayers.Count > 0)
                    {
                        lyr = lstLayers[0];
                    }
                }
            }

            return lyr;
        }

        /// <summary>
        /// 完成操作
        /// </summary>
        /// <param name="dt">鼠标转到的屏幕坐标</param>
        private void OnFinish(Dot dt)
        {
            //已启动且点不为空才执行
            if (this.isRunning && dt != null)
            {
                //不再执行
                this.isRunning = false;

                //获取当前活动图层
                Map map = mapCtrl.ActiveMap;
                // isRunning is cleared before any dialog opens, so a second call does nothing. A
                // null dt skips all creation and leaves isRunning unchanged, and only the capture
                // release at the end runs.
                if (map != null)
                {
                    // The target layer is looked up here from the active map for GeomAnno,
                    // separately from the layer GetAcitveLayer gives the preview conversions.
                    MapLayer layer = DataEditManager.GetEditLayer(map, GeomType.GeomAnno);
                    // Without an annotation edit layer nothing is created, but capture is still
                    // released below.
                    if (layer != null)
                    {
                        //文本
                        if (subType == CrtPntType.AnnDefault || subType == CrtPntType.AnnParam || subType == CrtPntType.AnnKeyBoard)
                        {
                            // ok and txt collect the dialog outcome; creation happens only when ok
                            // is true and txt is non-empty.
                            bool ok = false;
                            string txt = "";
                            if (subType == CrtPntType.AnnDefault)
                            {
                                // The default dialog is given the clicked map point and returns
                                // the typed text.
                                InputAnnForm1 frm = new InputAnnForm1(mapCtrl, dt);
                                ok = (frm.ShowDialog() == DialogResult.OK);
                                txt = frm.AnnText;
                            }
                            else if (subType == CrtPntType.AnnParam)
                            {
                                // The parameter dialog gets no point, so dt stays the clicked
                                // location.
                                InputAnnForm2 frm = new InputAnnForm2(mapCtrl);
                                ok = (frm.ShowDialog() == DialogResult.OK);
                                txt = frm.AnnText;
                            }
                            else if (subType == CrtPntType.AnnKeyBoard)
                            {
                                // The keyboard dialog can replace the location: its Coordinate
                                // overwrites dt and is then treated as a map coordinate by the
                                // conversion below.
                                InputAnnForm3 frm = new InputAnnForm3(mapCtrl, dt);
                                ok = (frm.ShowDialog() == DialogResult.OK);
                                dt = frm.Coordinate;
                                txt = frm.AnnText;
                            }

                            // The map-to-layer conversion happens once, before the OK check, so
                            // the node stores the layer-space point.
                            dt = CoordinateTran.Mp2Lp(trans, layer, dt);

                            //若确认，则进行下一步操作
                            if (ok && !string.IsNullOrEmpty(txt))
                            {

                                //开始编辑历史
                                mapCtrl.EditHistory.Start(this.ToString());

                                //创建标注
                                SketchNode node = base.SketchList.CreateNode(NodeType.NODE_ANN);

                                //注记数据
                                TextAnno txtAnn = new TextAnno();
                                txtAnn.Text = txt;

                                //当前文本的参数
                                TextAnnInfo txtInfo = new TextAnnInfo();
                                Record rd = new Record();

                                GeomInfo gi = txtInfo;
                                // Default text parameters and the attribute record are read fresh
                                // for each annotation; rd becomes the attributes saved with the
                                // feature.
                                mapCtrl.GisEnvironment.GetDefObjInfo(ref gi, ref rd);

                                //角度应该为操作输入值
                                if (angle != -1)
                                    txtInfo.Angle = (float)angle;

                                // The info is attached after the angle override, so the stored
                                // text carries the drag angle, for example 315 for a down-right
                                // drag, and not the environment default.
                                txtAnn.SetAnnInfo(txtInfo);

                                //注记数据进入列表
                                node.SetAnnDat(txtAnn);
                                // The node holds a single dot with zero Z at the layer-space
                                // anchor, which is the annotation's position in the saved feature.
                                node.AppendDot(new Dot3D(dt.X, dt.Y, 0));

                                //保存存入空间数据引擎
                                long[] fids;
                                // The sketch list is written into layer with rd as attributes, and
                                // the new feature ids come back in fids for the direct redraw
                                // below.
                                base.SketchList.SaveTo(layer, null, rd, out fids);

                                //显示
                                node.ClearDots();
                                // The temporary node is emptied and removed right after saving, so
                                // it is not carried into the next annotation's save.
                                base.SketchList.DeleteNode(node);
                                node = null;

                                //不再执行
                                this.isRunning = false;

                                //结束编辑历史
                                mapCtrl.EditHistory.End();

                                //刷新地图
                                if (mapCtrl.TryRefresh() <= 0 && fids != null)
                                {
                                    //设置源参考
                                    TransParam orgParam = OperTransformation.SetSourceSRef(trans, layer);

                                    // When TryRefresh returns zero or less, each new feature is
                                    // drawn directly. The layer's source reference is set around
                                    // the loop and restored afterwards, so other drawing keeps the
                                    // display's reference.
                                    foreach (long id in fids)
                                    {
                                        // Each saved id is drawn in normal mode from the layer's
                                        // stored data.
                                        RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, layer, id,
                                                        EditDrawMode.DrawNormal, true);
                                    }

                                    //恢复现实参考系
                                    OperTransformation.ResumeSourceSRef(orgParam);
                                }
                            }
                        }
                        else if (subType == CrtPntType.AnnImage)
                        {
                            //定义对话框
                            OpenFileDialog ofd = new OpenFileDialog();

                            // Only .tif and .jpg files are offered; whether the bytes are a
                            // readable image is decided by Image.FromStream below.
                            ofd.Filter = "Tif File(*.tif)|*.tif|Jpg File|*.jpg";

                            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                bool noError = false;
                                Image img = null;
                                try
                                {
                                    // The file is read and decoded only to learn its pixel width
                                    // and height; any exception sets noError, and the annotation
                                    // is created only while noError stays false.
                                    img = Image.FromStream(new MemoryStream(File.ReadAllBytes(ofd.FileName)));
                                }
                                catch
                                {
                                    noError = true;
                                }

                                if (!noError)
                                {
                                    //开始编辑历史
                                    mapCtrl.EditHistory.Start(this.ToString());

                                    //创建标注
                                    SketchNode node = base.SketchList.CreateNode(NodeType.NODE_ANN);

                                    //注记数据
                                    ImageAnno imgAnn = new ImageAnno();
                                    // dt is converted from map to layer coordinates before it
                                    // is stored.
                                    dt = CoordinateTran.Mp2Lp(trans, layer, dt);
                                    // The image anchor is the layer-space point, and the same
                                    // point is appended to the node below.
                                    imgAnn.AnchorDot = dt;
                                    // Width and Height are the decoded image's pixel sizes, read
                                    // before the image is disposed.
                                    imgAnn.Width = img.Width;
                                    imgAnn.Height = img.Height;
                                    img.Dispose();
                                    // The file is read a second time, so the stored buffer is the
                                    // raw file bytes rather than the decoded image.
                                    imgAnn.ImageBuffer = File.ReadAllBytes(ofd.FileName);

                                    //当前文本的参数
                                    TextAnnInfo txtInfo = new TextAnnInfo();
                                    Record rd = new Record();

                                    GeomInfo gi = txtInfo;
                                    mapCtrl.GisEnvironment.GetDefObjInfo(ref gi, ref rd);

                                    //角度应该为操作输入值
                                    if (angle != -1)
                                        txtInfo.Angle = (float)angle;
                                    // Images use the text default angle unless a drag angle was
                                    // computed; for example, a drag angle of 30 replaces a default
                                    // of 0.
                                    imgAnn.Angle = txtInfo.Angle;

                                    node.SetAnnDat(imgAnn);
                                    node.AppendDot(new Dot3D(dt.X, dt.Y, 0));

                                    //保存存入空间数据引擎
                                    long[] fids;
                                    // Saving, node removal and redraw follow the same steps as the
                                    // text branch, and the edit-history span closes after the
                                    // redraw.
                                    base.SketchList.SaveTo(layer, null, rd, out fids);

                                    //显示
                                    node.ClearDots();
                                    base.SketchList.DeleteNode(node);
                                    node = null;

                                    //不再执行
                                    this.isRunning = false;

                                    //刷新地图
                                    if (mapCtrl.TryRefresh() <= 0 && fids != null)
                                    {
                                        //设置源参考
                                        TransParam orgParam = OperTransformation.SetSourceSRef(trans, layer);

                                        foreach (long id in fids)
                                        {
                                            RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, layer, id,
                                                            EditDrawMode.DrawNormal, true);
                                        }

                                        //恢复现实参考系
                                        OperTransformation.ResumeSourceSRef(orgParam);
                                    }

                                    //结束编辑历史
                                    mapCtrl.EditHistory.End();
                                }
                            }
                        }
                        else if (subType == CrtPntType.AnnLayout)
                        {
                            //转换地理坐标
                            Dot tmpDt = CoordinateTran.Mp2Lp(trans, layer, dtMove);
                            // dtMove is the last cursor position and dt the press point, so tmpDt
                            // starts as the opposite corner of the dragged rectangle, in layer
                            // coordinates.
                            dt = CoordinateTran.Mp2Lp(trans, layer, dt);

                            //矩形拖拉很可能是从右下向左上的方向拖拉。导致矩形区域不正确
                            //因此必须对开始坐标与结束坐标进行判断，使其成为左下和右上点的关系

                            if (tmpDt.X > dt.X)
                                tmpDt.X = dt.X;
                            // With the X check above, tmpDt ends with the smaller X and larger Y
                            // of the two corners. For example, press (10,50) and release (30,20)
                            // give tmpDt (10,50).
                            if (tmpDt.Y < dt.Y)
                                tmpDt.Y = dt.Y;

                            //获取宽度、高度
                            double tmpW = Math.Abs(dtDown.X - dtMove.X);

                            // Width and height come from the unconverted map-space points. For
                            // example, dtDown (100,200) and dtMove (160,240) give 60 by 40.
                            double tmpH = Math.Abs(dtDown.Y - dtMove.Y);

                            // scale stays 1 for non-vector layers. A vector layer's SymbolScale is
                            // used unless it is zero or negative, which also keeps the divisions
                            // below from dividing by zero.
                            double scale = 1;

                            //比例尺问题
                            if (layer is VectorLayer)
                            {
                                scale = (layer as VectorLayer).SymbolScale;
                                if (scale <= 0)
                                    scale = 1;
                            }

                            // The dialog edits the size divided by scale, and the scale is
                            // multiplied back in before conversion. For example, 60 by 40 with
                            // scale 2 shows as 30 by 20 and returns to 60 by 40 if left unchanged.
                            tmpW = tmpW / scale;
                            tmpH = tmpH / scale;

                            //---------------------添加布局图层-----------------
                            HtmlAnnForm dlg = new HtmlAnnForm(mapCtrl, layer);

                            dlg.AnnWidth = tmpW;
                            dlg.AnnHeight = tmpH;

                            //获取文本参数
                            TextAnnInfo txtInfo = new TextAnnInfo();
                            Record rd = new Record();

                            GeomInfo gi = txtInfo;
                            mapCtrl.GisEnvironment.GetDefObjInfo(ref gi, ref rd);

                            // The dialog starts from the default text spacing and width as its gap
                            // and font size.
                            dlg.FontGap = txtInfo.Space;
                            dlg.FontSize = txtInfo.Width;

                            // Canceling the dialog leaves the map untouched, and no edit-history
                            // span is opened.
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                //开始编辑历史
                                mapCtrl.EditHistory.Start(this.ToString());

                                //创建标注
                                SketchNode node = base.SketchList.CreateNode(NodeType.NODE_ANN);

                                //注记数据
                                HtmlAnno htmlAnn = new HtmlAnno();
                                // The anchor is the min-X, max-Y corner computed above.
                                htmlAnn.AnchorDot = tmpDt;

                                //需要将数字转换为地理坐标值
                                Dot tt0 = CoordinateTran.Mp2Lp(trans, layer, new Dot(0, 0));
                                // The size is converted as a vector: the origin and the point
                                // (width*scale, height*scale) both go through Mp2Lp and their
                                // difference is taken, so a constant offset cancels. For example,
                                // (0,0)→(5,5) and (60,40)→(65,-35) give 60 by 40.
                                Dot tt = CoordinateTran.Mp2Lp(trans, layer, new Dot(dlg.AnnWidth * scale, dlg.AnnHeight * scale));

                                htmlAnn.Width = (float)Math.Abs(tt.X - tt0.X);
                                htmlAnn.Height = (float)Math.Abs(tt.Y - tt0.Y);
                                // The HTML content is whatever text the dialog returns.
                                htmlAnn.Text = dlg.HtmlText;

                                node.SetAnnDat(htmlAnn);
                                node.AppendDot(new Dot3D(tmpDt.X, tmpDt.Y, 0));

                                //保存存入空间数据引擎
                                long[] fids;
                                base.SketchList.SaveTo(layer, null, rd, out fids);

                                //显示
                                node.ClearDots();
                                base.SketchList.DeleteNode(node);
                                node = null;

                                //不再执行
                                this.isRunning = false;

                                //刷新地图
                                if (mapCtrl.TryRefresh() <= 0 && fids != null)
                                {
                                    //设置源参考
                                    TransParam orgParam = OperTransformation.SetSourceSRef(trans, layer);

                                    foreach (long id in fids)
                                    {
                                        RalteTec.GeoMap.EditUtility.EditXORDraw.DrawElem(mapCtrl.Display, layer, id,
                                                        EditDrawMode.DrawNormal, true);
                                    }

                                    //恢复现实参考系
                                    OperTransformation.ResumeSourceSRef(orgParam);
                                }

                                //结束编辑历史
                                mapCtrl.EditHistory.End();
                            }
                        }
                    }
                }
            }

            // OnFinish is also reached from the right button and the hot key while capture may
            // still be held, so it releases capture itself; clearing bCapture prevents a second
            // release.
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// 计算文本角度，以x轴为水平方向，无角度取0
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dt1"></param>
        /// <returns>角度，无角度取0</returns>
        private int CalcAngle(Dot dt, Dot dt1)
        {
            // The result is whole degrees from 0 to 359, measured from the positive x axis of the
            // given points; drags of TOLE units or less give 0.
            int angle = 0;
            // dis is the straight-line distance between the two display points, computed in double
            // to avoid integer overflow in the squares.
            double dis = Math.Sqrt((double)(dt1.X - dt.X) * (dt1.X - dt.X) + (double)(dt1.Y - dt.Y) * (dt1.Y - dt.Y));
            if (dis > TOLE)
            {
                double intX = (float)(dt1.X - dt.X);
                double intY = (float)(dt1.Y - dt.Y);

                // Acos of the cosine gives 0 to 180 degrees and cannot tell the two sides of the x
                // axis apart, so a negative Y difference is reflected to 360 minus the angle. For
                // example, a difference of (20,-20) gives dis ≈ 28.28, 45 degrees, then 315.
                double rad = Math.Acos(intX / dis);
                rad = 180 * rad / Math.PI;
                if (intY < 0)
                {
                    rad = 360 - rad;
                }

                // The cast truncates toward zero, so 44.9 becomes 44.
                angle = (int)rad;
            }

            return angle;
        }

        /// <summary>
        /// 工具焦点选中
        /// </summary>
        void InputAnn_Active(object sender, ToolEventArgs e)
        {
            // The cross cursor marks the tool as active; Unactive and Cancel put the default
            // cursor back.
            mapCtrl.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// 工具焦点从活动状态变为非活动状态时发生
        /// </summary>
        void InputAnn_Unactive(object sender, ToolEventArgs e)
        {
            mapCtrl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 中断工具命令
        /// </summary>
        void InputAnn_Cancel(object sender, ToolEventArgs e)
        {
            // Cancel ends the gesture, and resetting angle to -1 makes the next finish use the
            // default text angle.
            mapCtrl.Cursor = Cursors.Default;
            isRunning = false;
            angle = -1;
            // Capture is released only if this tool took it.
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// 预显示操作
        /// </summary>
        void InputAnn_PreRefresh(object sender, ToolEventArgs e)
        {
            //移动角度，绘制在前面
            InputAnn_PostRefresh(sender, e);
        }

        /// <summary>
        /// 后显示操作
        /// </summary>
        void InputAnn_PostRefresh(object sender, ToolEventArgs e)
        {
            // Draws the XOR preview only during a running left drag. PreRefresh calls this too, so
            // the same shape is drawn once before and once after a map refresh.
            if (this.isRunning && bLeftButtonDown)
            {
                //获取当前活动图层
                MapLayer lyr = GetAcitveLayer(EditLayerType.AtvOneGeoLayer);
                //设置源参考
                TransParam orgParam = OperTransformation.SetSourceSRef(trans, lyr);

                // The XOR drawer works on the control's display. Begin and EndNoBlt bracket all
                // drawing, and the layer's source reference is swapped in around them and restored
                // afterwards.
                RalteTec.GeoMap.EditUtility.EditXORDraw xorDraw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapCtrl.Display);

                //开始绘图
                xorDraw.Begin(IntPtr.Zero);

                //绘图为XOR模式   
                CommMethods.SetXorColor(mapCtrl);

                //矩形
                if (subType == CrtPntType.AnnLayout)
                {
                    // The rectangle is normalized so the first pair holds the minimum X and Y and
                    // the second the maximum, whatever the drag direction. For example, dtDown
                    // (50,10) and dtMove (20,40) give (20,10)-(50,40).
                    Rect rt = new Rect((dtDown.X < dtMove.X) ? dtDown.X : dtMove.X,
                                            (dtDown.Y < dtMove.Y) ? dtDown.Y : dtMove.Y,
                                            (dtDown.X > dtMove.X) ? dtDown.X : dtMove.X,
                                            (dtDown.Y > dtMove.Y) ? dtDown.Y : dtMove.Y);

                    xorDraw.DrawRect(rt, false);
                }
                else
                {
                    // The line from anchor to cursor shows the drag direction that becomes the
                    // text angle.
                    xorDraw.DrawLine(dtDown, dtMove, false);
                    //画一个小点表示坐标位置
                    xorDraw.DrawLine(dtDown, dtDown, false);
                }

                //结束绘图
                xorDraw.EndNoBlt();

                //恢复现实参考系
                OperTransformation.ResumeSourceSRef(orgParam);
            }
        }

        /// <summary>
        /// 鼠标左键按下，保存左键按下点的位置
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // bLeftButtonDown changes only on presses, so lastDown is true when the previous press
            // was left, which tells the right-button branch that a preview may be on screen to
            // erase.
            bool lastDown = bLeftButtonDown;
            bLeftButtonDown = (e.Button == MouseButtons.Left);

            //左键
            if (e.Button == MouseButtons.Left)
            {

                //获取当前活动图层
                MapLayer lyr = GetAcitveLayer(EditLayerType.AtvOneGeoLayer);

                //鼠标停
                mapCtrl.Cursor = Cursors.Cross;

                //转换地理坐标
                dtDown = CoordinateTran.Wp2Mp(trans, lyr, e.Location);

                //记住坐标
                dtMove = new Dot(dtDown.X, dtDown.Y);

                //开始执行
                this.isRunning = true;

                //捕获焦点

                InterAPI.SetCapture(new HandleRef(this, mapCtrl.ViewHandle));
                // The press converted the window point to map coordinates for dtDown, reset dtMove
                // to it so the first move's erase step starts from the anchor, and re-armed
                // isRunning. bCapture lets the first of OnMouseUp, OnFinish or Cancel release the
                // capture.
                bCapture = true;
            }//-----右键，结束执行
            else if (e.Button == MouseButtons.Right)
            {
                //结束，把XOR的画干净
                if (this.isRunning)
                {
                    //强行擦掉上一次的XOR图形
                    if (lastDown)
                    {
                        //获取当前活动图层
                        MapLayer lyr = GetAcitveLayer(EditLayerType.AtvOneGeoLayer);

                        //设置源参考
                        TransParam orgParam = OperTransformation.SetSourceSRef(trans, lyr);

                        RalteTec.GeoMap.EditUtility.EditXORDraw xorDraw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapCtrl.Display);

                        //开始绘图
                        xorDraw.Begin(IntPtr.Zero);

                        //绘图为XOR模式   
                        CommMethods.SetXorColor(mapCtrl);

                        // Erases the preview line and dot by drawing them again in XOR before the
                        // tool ends. The layout subtype draws its rectangle form instead.
                        if (subType == CrtPntType.AnnLayout)
                        {
                            Rect rt = new Rect((dtDown.X < dtMove.X) ? dtDown.X : dtMove.X,
                                                    (dtDown.Y < dtMove.Y) ? dtDown.Y : dtMove.Y,
                                                    (dtDown.X > dtMove.X) ? dtDown.X : dtMove.X,
                                                    (dtDown.Y > dtMove.Y) ? dtDown.Y : dtMove.Y);

                            xorDraw.DrawRect(rt, false);
                        }
                        else
                        {
                            xorDraw.DrawLine(dtDown, dtMove, false);
                            //画一个小点表示坐标位置
                            xorDraw.DrawLine(dtDown, dtDown, false);
                        }

                        //结束绘图
                        xorDraw.EndNoBlt();

                        //恢复现实参考系
                        OperTransformation.ResumeSourceSRef(orgParam);
                    }
                    // Passing null skips all creation and only releases capture.
                    OnFinish(null);
                }
            }
            return 0;
        }

        /// <summary>
        /// 鼠标处于移动状态时发生
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // dt keeps the previous cursor position, so the old preview can be drawn again to
            // erase it before the new one is drawn.
            Dot dt = new Dot(dtMove.X, dtMove.Y);

            //获取当前活动图层
            MapLayer lyr = GetAcitveLayer(EditLayerType.AtvOneGeoLayer);

            // dtMove updates on every move, even with no drag active, so the accurate-input form
            // in OnKeyDown opens at the last cursor position.
            dtMove = CoordinateTran.Wp2Mp(trans, lyr, e.Location);

            if (this.isRunning && bLeftButtonDown)
            {
                //设置源参考
                TransParam orgParam = OperTransformation.SetSourceSRef(trans, lyr);

                RalteTec.GeoMap.EditUtility.EditXORDraw xorDraw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapCtrl.Display);

                //开始绘图
                xorDraw.Begin(IntPtr.Zero);

                //绘图为XOR模式   
                CommMethods.SetXorColor(mapCtrl);

                //矩形
                if (subType == CrtPntType.AnnLayout)
                {
                    //清上回
                    Rect rt = new Rect((dtDown.X < dt.X) ? dtDown.X : dt.X,
                                            (dtDown.Y < dt.Y) ? dtDown.Y : dt.Y,
                                            (dtDown.X > dt.X) ? dtDown.X : dt.X,
                                            (dtDown.Y > dt.Y) ? dtDown.Y : dt.Y);

                    // Drawing the previous rectangle again removes it, because XOR applied twice
                    // restores the pixels.
                    xorDraw.DrawRect(rt, false);

                    //画新的
                    rt = new Rect((dtDown.X < dtMove.X) ? dtDown.X : dtMove.X,
                                            (dtDown.Y < dtMove.Y) ? dtDown.Y : dtMove.Y,
                                            (dtDown.X > dtMove.X) ? dtDown.X : dtMove.X,
                                            (dtDown.Y > dtMove.Y) ? dtDown.Y : dtMove.Y);

                    // The rectangle to the current cursor position becomes the new preview.
                    xorDraw.DrawRect(rt, false);
                }
                else
                {
                    // The line to the previous cursor point is drawn again to erase it, and the
                    // next call draws the line to the current point.
                    xorDraw.DrawLine(dtDown, dt, false);
                    //画一个小点表示坐标位置
                    xorDraw.DrawLine(dtDown, dtMove, false);
                }

                //结束绘图
                xorDraw.EndNoBlt();

                //恢复现实参考系
                OperTransformation.ResumeSourceSRef(orgParam);
            }

            return 0;
        }

        /// <summary>
        /// 鼠标左键弹起，确定终点位置并完成操作
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Capture is released on any button release, before the left-button check.
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }

            // Only a left release of a running gesture finishes. The preview is drawn once more in
            // XOR first, which erases it before any dialog opens.
            if (e.Button == MouseButtons.Left && this.isRunning)
            {

                //获取当前活动图层
                MapLayer lyr = GetAcitveLayer(EditLayerType.AtvOneGeoLayer);

                //设置源参考
                TransParam orgParam = OperTransformation.SetSourceSRef(trans, lyr);

                RalteTec.GeoMap.EditUtility.EditXORDraw xorDraw = new RalteTec.GeoMap.EditUtility.EditXORDraw(mapCtrl.Display);

                //开始绘图
                xorDraw.Begin(IntPtr.Zero);

                //绘图为XOR模式   
                CommMethods.SetXorColor(mapCtrl);

                //矩形
                if (subType == CrtPntType.AnnLayout)
                {
                    //清上回
                    Rect rt = new Rect((dtDown.X < dtMove.X) ? dtDown.X : dtMove.X,
                                            (dtDown.Y < dtMove.Y) ? dtDown.Y : dtMove.Y,
                                            (dtDown.X > dtMove.X) ? dtDown.X : dtMove.X,
                                            (dtDown.Y > dtMove.Y) ? dtDown.Y : dtMove.Y);

                    xorDraw.DrawRect(rt, false);
                }
                else
                {
                    // If the cursor never moved, the environment's default angle is used.
                    // Otherwise both points are converted to display coordinates, so TOLE and the
                    // angle are measured on screen.
                    if (!(dtDown.X == dtMove.X && dtDown.Y == dtMove.Y))
                    {
                        angle = this.CalcAngle(CoordinateTran.Mp2Dp(trans, lyr, dtDown), CoordinateTran.Mp2Dp(trans, lyr, dtMove));
                    }
                    else
                    {
                        //角度为默认
                        TextAnnInfo gInfo = new TextAnnInfo();

                        // The default geometry info for text is filled into gInfo, and its Angle
                        // becomes the tool's angle.
                        mapCtrl.GisEnvironment.GetDefGeomInfo(gInfo, null);

                        angle = gInfo.Angle;
                    }
                    xorDraw.DrawLine(dtDown, dtMove, false);
                    //画一个小点表示坐标位置
                    xorDraw.DrawLine(dtDown, dtDown, false);
                }

                //结束绘图
                xorDraw.EndNoBlt();

                //恢复现实参考系
                OperTransformation.ResumeSourceSRef(orgParam);

                // The anchor is passed on, not the release point; the release only sets the angle
                // or, for layouts, the opposite corner through dtMove.
                OnFinish(dtDown);
            }
            return 0;
        }

        /// <summary>
        /// 平移地图
        /// </summary>
        /// <param name="x">平移的横轴位置</param>
        /// <param name="y">平移的纵轴位置</param>
        /// <returns>ok</returns>
        public override bool Move(int x, int y)
        {
            // Move, Rotate and Zoom return false, reporting that the operation was not performed
            // by this tool.
            return false;
        }

        ///<summary>
        ///旋转地图
        /// </summary>
        /// <param name="x">旋转点的屏幕横轴位置</param>
        /// <param name="y">旋转点的屏幕纵轴位置</param>
        /// <param name="angle">旋转角度</param>
        /// <returns> 操作成功返回true，否则返回false</returns>
        public override bool Rotate(int x, int y, double angle)
        {
            return false;
        }

        /// <summary>
        /// 缩放处理
        ///</summary>
        /// <param name="scale">缩放系数</param>
        /// <returns>操作成功返回true，否则返回false</returns>
        public override bool Zoom(double scale)
        {
            return false;
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// /// <param name="X">屏幕横轴位置</param>
        /// <param name="Y">屏幕纵轴位置</param>
        /// <returns>ok</returns>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;

            // The hot key manager decides whether e matches; two keys are handled, and any other
            // key does nothing.
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e))
            {
                //弹出对话框
                //dtMove为当前屏幕坐标，并已经转换为地理坐标系的值
                InputLocationForm frm = new InputLocationForm(this.dtMove.X, 
                                                              this.dtMove.Y);
                // The form starts at dtMove, the last cursor position in map coordinates. On OK,
                // isRunning is re-armed so OnFinish proceeds even after an earlier gesture ended,
                // and the typed X and Y become the anchor with the current angle.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.isRunning = true;
                    //以指定坐标结束
                    this.OnFinish(new Dot(frm.X, frm.Y));
                }
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AlterParam, e))
            {
                // Opens the annotation default-parameter editor for this control; OnFinish reads
                // the defaults again through GetDefObjInfo for each new annotation.
                EditDefGraphParam.ShowGraphParamEx(mapCtrl, GeomType.GeomAnno,true);
            }

            return ret;
        }

        /// <summary>
        /// 键盘松开
        /// </summary>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标双击
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标滚轮操作
        /// </summary>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                // The mode is exposed as the integer value of its enum.
                return (int)(this.subType);
            }
        }

    }//---end of class
}
