/*
 * Places annotations on the map: text annotations (default, parameter and keyboard subtypes),
 * image annotations, and HTML layout annotations with a dragged rectangle. A left press records
 * the snapped start point and captures the mouse, moves redraw an XOR rubber band (a rectangle for
 * layout, otherwise a line), and the release erases it, works out an angle for the non-layout
 * subtypes and calls OnFinish. OnFinish opens the dialog for the subtype and saves the result
 * through the sketch list into the first active text-annotation edit layer, inside one
 * edit-history step. It raises InputEnded for the new object and redraws it. Every coordinate
 * conversion and XOR drawing is bracketed by SetSourceSRef and ResumeSourceSRef on that layer.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    #region InputAnn

    /// <summary>
    /// 文本标注工具，左键按下确定第一个点，左键松开确定绘制
    /// </summary>
    public class InputAnn : SketchTool
    {
        /// <summary>
        /// Compared with a distance in CalcAngle, not with an angle, so it works as a minimum drag
        /// length below which the angle comes out as 0.
        /// </summary>
        const int minAngle = 15;
        private MapControl mapControl = null;
        /// <summary>
        /// Supplies snapped positions for both the press point and the moving point.
        /// </summary>
        private SnapTool snapTool;
        /// <summary>
        /// Set only while this tool holds the mouse capture, so ReleaseCapture is called only when
        /// the flag is set, and the flag is cleared right after.
        /// </summary>
        private bool isCapture = false;
        /// <summary>
        /// Set by every mouse press, true only for the left button; rubber-band drawing needs it
        /// together with isRunning.
        /// </summary>
        private bool isLeftButtonDown = false;
        /// <summary>
        /// -1 means no angle has been dragged; otherwise degrees 0 to 359 from CalcAngle. It is
        /// reset to -1 after each OnFinish and on Cancel.
        /// </summary>
        private double angle = -1;
        /// <summary>
        /// 标注工具类型
        /// </summary>
        private CrtPntType subType;
        /// <summary>
        /// 左下角坐标
        /// </summary>
        private Dot dotDown = new Dot();
        /// <summary>
        /// 右上角坐标
        /// </summary>
        private Dot dotMove = new Dot();
        /// <summary>
        /// 变换参数
        /// </summary>
        private Transformation transformation = null;
        /// <summary>
        /// 绘制是否已经开始
        /// </summary>
        private bool isRunning = true;

        /// <summary>
        /// Built from the subtype and told about the tool's start and about each finished input.
        /// </summary>
        private RalteTec.MapEditor.Plugin.PntTipMessage tipMessage = null;

        /// <summary>
        /// The transformation may be null, in which case the map control's own transformation is
        /// used.
        /// </summary>
        public InputAnn(MapControl control, Transformation transformation, CrtPntType subType)
            : base(control)
        {
            mapControl = control;
            this.transformation = transformation;

            this.subType = subType;

            snapTool = new SnapTool(mapControl, null);
            if (this.transformation == null && mapControl != null)
            {
                this.transformation = mapControl.Transformation;
            }
            // The handlers keep the cursor, the capture state and the XOR rubber band in step with
            // tool activation, cancellation and map refreshes.
            this.Active += new ToolEventHandler(InputAnn_Active);
            this.Unactive += new ToolEventHandler(InputAnn_Unactive);
            this.Cancel += new ToolEventHandler(InputAnn_Cancel);
            this.PreRefresh += new ToolEventHandler(InputAnn_PreRefresh);
            this.PostRefresh += new ToolEventHandler(InputAnn_PostRefresh);

            // Gets the tip message for this subtype going as soon as the tool is created.
            tipMessage = new RalteTec.MapEditor.Plugin.PntTipMessage((int)subType, control);
            tipMessage.Process();

        }
        private void InputAnn_Active(object sender, ToolEventArgs e)
        {
            mapControl.Cursor = Cursors.Cross;
        }

        private void InputAnn_Unactive(object sender, ToolEventArgs e)
        {
            mapControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stops the current input and drops any dragged angle, so a later release starts from a
        /// clean state; the mouse capture is freed if held.
        /// </summary>
        private void InputAnn_Cancel(object sender, ToolEventArgs e)
        {
            mapControl.Cursor = Cursors.Default;
            isRunning = false;
            angle = -1;
            if (isCapture)
            {
                InterAPI.ReleaseCapture();
                isCapture = false;
            }
        }

        /// <summary>
        /// Draws the same figure as PostRefresh. Because XOR drawing toggles pixels, drawing once
        /// before a refresh and once after keeps the rubber band in step across it.
        /// </summary>
        private void InputAnn_PreRefresh(object sender, ToolEventArgs e)
        {
            this.InputAnn_PostRefresh(sender, e);
        }

        /// <summary>
        /// Redraws the current rubber band after the map has been repainted, but only during a
        /// left-button drag that has not finished.
        /// </summary>
        private void InputAnn_PostRefresh(object sender, ToolEventArgs e)
        {
            snapTool.PostRefresh();
            if (isRunning && isLeftButtonDown)
            {
                // The layer may be null when no text-annotation layer is active; it is only used
                // to set and then restore the source reference.
                MapLayer layer = GetAcitveLayer(EditLayerType.TextAnn);
                TransParam para = OperTransformation.SetSourceSRef(transformation, layer);

                EditXORDraw xor = new EditXORDraw(mapControl.Display);
                xor.Begin((IntPtr)0);
                CommMethods.SetXorColor(mapControl);
                // The rectangle is normalised from the two corners: press (10,40) and cursor
                // (30,20) give Rect(10,20,30,40).
                if (subType == CrtPntType.AnnLayout)
                {
                    Rect tempRect = new Rect(Math.Min(dotDown.X, dotMove.X),
                        Math.Min(dotDown.Y, dotMove.Y),
                        Math.Max(dotDown.X, dotMove.X),
                        Math.Max(dotDown.Y, dotMove.Y));
                    xor.DrawRect(tempRect, false);
                }
                else
                {
                    xor.DrawLine(dotDown, dotMove, false);
                    xor.DrawLine(dotDown, dotDown, false);
                }
                xor.EndNoBlt();
                OperTransformation.ResumeSourceSRef(para);
            }
        }
        /// <summary>
        /// Raised after a save that returned at least one id, carrying the layer and the first new
        /// id.
        /// </summary>
        public event InputEndedEventHandler InputEnded;

        /// <summary>
        /// Raised from OnContextMenu with false.
        /// </summary>
        public event InputFinishedEventHandler InputFinished;

        #region 重载
        /// <summary>
        /// 获取当前子类型
        /// </summary>
        public override int SubType
        {
            get { return (int)subType; }
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(Object sender, MouseEventArgs e)
        {
            // The earlier state is kept so a right click can tell whether a left drag was in
            // progress and its rubber band must be erased.
            bool bPreLeftButtonDown = isLeftButtonDown;
            isLeftButtonDown = (e.Button == MouseButtons.Left);
            if (isLeftButtonDown)
            {
                MapLayer layer = GetAcitveLayer(EditLayerType.TextAnn);
                TransParam para = OperTransformation.SetSourceSRef(transformation, layer);

                mapControl.Cursor = Cursors.Cross;

                // The snapped press point is the anchor of the annotation and one corner of the
                // layout rectangle.
                dotDown = snapTool.OnMouseDown(sender, e);
                // A separate Dot at the same position, so the first rubber band has zero length
                // and later moves replace dotMove without touching dotDown.
                dotMove = new Dot(dotDown.X, dotDown.Y);

                isRunning = true;
                // Capture keeps mouse moves and the release coming to the map view even when the
                // cursor leaves it during the drag.
                InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapControl.ViewHandle));
                isCapture = true;
                OperTransformation.ResumeSourceSRef(para);
            }
            else if (e.Button == MouseButtons.Right && isRunning)
            {
                // Draws the current rubber band once more, which erases it under XOR before the
                // input ends.
                if (bPreLeftButtonDown)//已经按下了左键
                {
                    MapLayer layer = GetAcitveLayer(EditLayerType.TextAnn);
                    TransParam para = OperTransformation.SetSourceSRef(transformation, layer);
                    EditXORDraw xor = new EditXORDraw(mapControl.Display);
                    xor.Begin((IntPtr)0);
                    CommMethods.SetXorColor(mapControl);
                    if (subType == CrtPntType.AnnLayout)
                    {
                        Rect tempRect = new Rect(Math.Min(dotDown.X, dotMove.X),
                            Math.Min(dotDown.Y, dotMove.Y),
                            Math.Max(dotDown.X, dotMove.X),
                            Math.Max(dotDown.Y, dotMove.Y));
                        xor.DrawRect(tempRect, false);
                    }
                    else
                    {
                        xor.DrawLine(dotDown, dotMove, false);
                        xor.DrawLine(dotDown, dotDown, false);
                    }
                    xor.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(para);
                }
                // With a null point, OnFinish returns without creating anything.
                OnFinish(null);
            }
            return 0;

        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            snapTool.OnMouseMove(sender, e);
            // A copy of the last cursor position, needed to erase the figure drawn at the previous
            // move.
            Dot dotPreMove = new Dot(dotMove.X, dotMove.Y);
            MapLayer layer = GetAcitveLayer(EditLayerType.TextAnn);
            TransParam para = OperTransformation.SetSourceSRef(transformation, layer);
            // dotMove is updated on every move, even without a drag, so the accurate-input hotkey
            // can start from the current cursor position.
            dotMove = snapTool.OnMouseDown(sender, e);
            // Only during a left drag: the old figure is drawn again to erase it, then the new one
            // is drawn.
            if (isRunning && isLeftButtonDown)
            {
                EditXORDraw xor = new EditXORDraw(mapControl.Display);
                xor.Begin((IntPtr)0);
                CommMethods.SetXorColor(mapControl);
                if (subType == CrtPntType.AnnLayout)
                {
                    Rect tempRect = new Rect(Math.Min(dotDown.X, dotPreMove.X),
                        Math.Min(dotDown.Y, dotPreMove.Y),
                        Math.Max(dotDown.X, dotPreMove.X),
                        Math.Max(dotDown.Y, dotPreMove.Y));
                    xor.DrawRect(tempRect, false);
                    tempRect = new Rect(Math.Min(dotDown.X, dotMove.X),
                        Math.Min(dotDown.Y, dotMove.Y),
                        Math.Max(dotDown.X, dotMove.X),
                        Math.Max(dotDown.Y, dotMove.Y));
                    xor.DrawRect(tempRect, false);
                }
                else
                {
                    xor.DrawLine(dotDown, dotPreMove, false);
                    xor.DrawLine(dotDown, dotMove, false);
                }

                xor.EndNoBlt();
            }
            OperTransformation.ResumeSourceSRef(para);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Snap state is reset and the capture freed for any button before the left-button case
            // is handled.
            snapTool.TurnRefresh();
            snapTool.ResetState();
            if (isCapture)
            {
                InterAPI.ReleaseCapture();
                isCapture = false;
            }
            // Only a left release of a running input places the annotation.
            if (e.Button == MouseButtons.Left && isRunning)
            {
                // The figure is drawn once more to erase it before the dialogs open.
                MapLayer layer = GetAcitveLayer(EditLayerType.TextAnn);
                TransParam para = OperTransformation.SetSourceSRef(transformation, layer);
                EditXORDraw xor = new EditXORDraw(mapControl.Display);
                xor.Begin((IntPtr)0);
                CommMethods.SetXorColor(mapControl);
                if (subType == CrtPntType.AnnLayout)
                {
                    Rect tempRect = new Rect(Math.Min(dotDown.X, dotMove.X),
                        Math.Min(dotDown.Y, dotMove.Y),
                        Math.Max(dotDown.X, dotMove.X),
                        Math.Max(dotDown.Y, dotMove.Y));
                    xor.DrawRect(tempRect, false);
                }
                else
                {
                    // The angle is measured only when the cursor moved. Both points go to device
                    // coordinates so that minAngle is tested in screen units. A click without a
                    // drag leaves angle at -1.
                    if (dotDown.X != dotMove.X || dotDown.Y != dotMove.Y)
                    {
                        angle = CalcAngle(
                            CoordinateTran.Mp2Dp(transformation, layer, dotDown),
                            CoordinateTran.Mp2Dp(transformation, layer, dotMove)
                            );
                    }
                    xor.DrawLine(dotDown, dotMove, false);
                    xor.DrawLine(dotDown, dotDown, false);
                }
                xor.EndNoBlt();

                OperTransformation.ResumeSourceSRef(para);
                // The press point, not the release point, is the anchor passed on; the layout
                // subtype reads the other corner from dotMove.
                OnFinish(dotDown);

            }

            return 0;

        }

        /// <summary>
        /// Moving, rotating and zooming are not handled by this tool and report false.
        /// </summary>
        public override bool Move(int x, int y)
        {
            return false;
        }

        public override bool Rotate(int x, int y, double angle)
        {
            return false;
        }

        public override bool Zoom(double scale)
        {
            return false;
        }

        /// <summary>
        /// Returns 1 after raising InputFinished, or 0 when nobody is subscribed.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (InputFinished != null)
            {
                InputFinished(this, new InputFinishedEventArgs(false));
                return 1;
            }
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Always 0; the key is passed on to the snap tool whether or not it matched a hotkey.
            int iRet = 0;
            HotKeyHelp helpClass = new HotKeyHelp(mapControl.HotKeyManage);
            if (helpClass.IsHotKey(helpClass.InputEditGroup.AccurateInput, e))
            {
                MapLayer layer = this.GetAcitveLayer(EditLayerType.TextAnn);
                // The location form starts at the last cursor position.
                InputLocationForm frm = new InputLocationForm(dotMove.X, dotMove.Y);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // isRunning is set again because OnFinish does nothing when it is false, for
                    // example after an earlier input ended.
                    isRunning = true;
                    this.OnFinish(new Dot(frm.X, frm.Y));
                }
            }
            else if (helpClass.IsHotKey(helpClass.InputEditGroup.AlterParam, e))
            {
                // Opens the default annotation parameters for editing.
                EditDefGraphParam.ShowGraphParam(mapControl, GeomType.enumGeomTypeAnno, true);
            }
            snapTool.OnKeyDown(sender, e);
            return iRet;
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

        /// <summary>
        /// 设置要素属性信息
        /// </summary>
        /// <param name="gInfo"></param>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            // The given info becomes the default annotation info; the current default record is
            // read first so it is written back unchanged. Null is ignored.
            if (gInfo != null)
            {
                TextAnnInfo def = new TextAnnInfo();
                Record recDef = new Record();
                GeomInfo pInfo = def;
                mapControl.GisEnvironment.GetDefObjInfo(ref pInfo, ref recDef);
                mapControl.GisEnvironment.SetDefObjInfo(gInfo, recDef);
            }
        }
        #endregion
        #region 私有函数

        /// <summary>
        /// 获取当前活动图层 只获取一个文本标注图层即可
        /// </summary>
        /// <param name="editLyrType"></param>
        /// <returns></returns>
        private MapLayer GetAcitveLayer(EditLayerType editLyrType)
        {
            // Returns the first active edit layer of the given type, or null when there is no
            // control, no active map or no such layer.
            MapLayer layer = null;
            Map pMap = null;
            if (mapControl != null)
            {
                pMap = mapControl.ActiveMap;
                if (pMap != null)
                {
                    List<MapLayer> list = pMap.GetEditLayer(editLyrType, SelectLayerControl.slActive);

                    if (list != null && list.Count > 0)
                    {
                        layer = list[0];
                    }
                }
            }
            return layer;
        }

        /// <summary>
        /// 标注结束
        /// </summary>
        private void OnFinish(Dot dt)
        {
            // Does nothing unless an input is running and a point is given; otherwise it clears
            // isRunning at once so a second call cannot place a second annotation.
            if (isRunning == false)
                return;
            if (dt == null)
                return;

            isRunning = false;
            Map pMap = mapControl.ActiveMap;
            if (pMap != null)
            {
                // With no active text-annotation layer nothing is created, but the capture is
                // still released and the angle reset at the end.
                MapLayer layer = this.GetAcitveLayer(EditLayerType.TextAnn);
                if (layer != null)
                {
                    // Subtypes outside these cases create nothing.
                    switch (subType)
                    {
                        case CrtPntType.AnnDefault:
                        case CrtPntType.AnnParam:
                        case CrtPntType.AnnKeyBoard:
                            {
                                // The last argument is true when no angle was dragged.
                                InputAnnForm frm = new InputAnnForm(mapControl, dt, angle, angle < 0);

                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    string annText = frm.AnnText;
                                    // Cancelling the dialog or entering empty text creates
                                    // nothing, but the tip message still advances.
                                    if (!string.IsNullOrEmpty(annText))
                                    {
                                        // With accurate input in the form, the typed coordinate
                                        // replaces the clicked point.
                                        if (frm.AccurateInput)
                                        {
                                            dt = frm.Coordinate;
                                        }

                                        // The anchor is converted from map to layer coordinates
                                        // before it is stored.
                                        dt = CoordinateTran.Mp2Lp(transformation, layer, dt);
                                        // Starts one edit-history step; it is closed by End after
                                        // the save and redraw.
                                        mapControl.EditHistory.Start(this.ToString());
                                        mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                                        TextAnnInfo def = new TextAnnInfo();
                                        Record recDef = new Record();
                                        GeomInfo pInfo = def;
                                        // Reads the current default record, then stores the form's
                                        // annotation info as the new default with that record, so
                                        // later annotations start from these settings.
                                        mapControl.GisEnvironment.GetDefObjInfo(ref pInfo, ref recDef);
                                        mapControl.GisEnvironment.SetDefObjInfo(frm.GeomInfo, recDef);
                                        TextAnno anno = new TextAnno();

                                        anno.Text = annText;
                                        anno.SetAnnInfo((frm.GeomInfo as AnnInfo));
                                        // The annotation goes through a temporary sketch node: one
                                        // node with one anchor dot is saved to the layer, then
                                        // removed from the sketch list.
                                        SketchNode node = this.SketchList.CreateNode(NodeType.ND_ANNO);
                                        node.SetAnnDat(anno);
                                        node.AppendDot(new Dot3D(dt.X, dt.Y, 0));
                                        long[] ids;
                                        // Saves with no second argument and the default record as
                                        // attributes; ids receives the ids of the new objects.
                                        SketchList.SaveTo(layer, null, recDef, out ids);
                                        if (InputEnded != null && ids != null && ids.Length > 0)
                                        {
                                            InputEnded(this, new InputEndedEventArgs(layer, ids[0]));//发送一个结束绘制事件
                                        }
                                        // The node is cleared and deleted so the sketch list does
                                        // not keep it for the next input.
                                        node.ClearDots();
                                        this.SketchList.DeleteNode(node);
                                        node = null;
                                        isRunning = false;

                                        // When TryRefresh returns zero or less, each new object is
                                        // drawn directly so it shows without a full refresh.
                                        if (mapControl.TryRefresh() <= 0 && ids != null)
                                        {
                                            TransParam para = OperTransformation.SetSourceSRef(transformation, layer);
                                            foreach (Int64 id in ids)
                                            {
                                                EditXORDraw.DrawElem(mapControl.Display, layer, id,
                                                    EditDrawMode.AddNewEdit, true);
                                            }
                                            OperTransformation.ResumeSourceSRef(para);
                                        }
                                        mapControl.EditHistory.End();
                                        // Hands the new ids over for property editing once the
                                        // history step is closed.
                                        CommMethods.EditProperty(mapControl, layer, ids);
                                    }
                                }


                                // The tip message advances whether or not an annotation was saved.
                                if(tipMessage!=null)
                                    tipMessage.Process(MouseButtons.Left);

                                break;

                            }
                        case CrtPntType.AnnImage:
                            {
                                OpenFileDialog dlg = new OpenFileDialog();
                                // Only TIFF and JPEG files are offered.
                                dlg.Filter = "TIFF (*.tif;*.tiff)|*.tif;*.tiff|JPEG (*.jpg;*.jpeg;*.jpe;*.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif";
                                if (dlg.ShowDialog() == DialogResult.OK)
                                {
                                    FileInfo fi = new FileInfo(dlg.FileName);
                                    // Files of 500 MB (524,288,000 bytes) or more are refused with
                                    // a message.
                                    if (fi.Length < 1024L * 1024 * 500)
                                    {
                                        bool bError = false;
                                        System.Drawing.Image tmpImg = null;
                                        // A file that cannot be loaded as an image is skipped with
                                        // no message and no history step.
                                        try
                                        {
                                            tmpImg = System.Drawing.Image.FromFile(dlg.FileName);
                                        }
                                        catch
                                        {
                                            bError = true;
                                        }
                                        if (!bError)
                                        {
                                            mapControl.EditHistory.Start(this.ToString());
                                            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                                            SketchNode node = this.SketchList.CreateNode(NodeType.ND_ANNO);
                                            RalteTec.GeoObjects.Geometry.ImageAnno anno = new RalteTec.GeoObjects.Geometry.ImageAnno();
                                            // The anchor is converted to layer coordinates; width
                                            // and height are the image's pixel size.
                                            dt = CoordinateTran.Mp2Lp(transformation, layer, dt);
                                            anno.AnchorDot = dt;

                                            anno.Width = tmpImg.Width;
                                            anno.Height = tmpImg.Height;

                                            // Files over 30 MB (31,457,280 bytes) are re-encoded
                                            // as JPEG in memory, so a 40 MB TIFF is stored as JPEG
                                            // data; smaller files are stored byte for byte.
                                            if (fi.Length > 1024 * 1024 * 30)
                                            {
                                                MemoryStream steam = new MemoryStream();
                                                tmpImg.Save(steam, ImageFormat.Jpeg);
                                                anno.ImageBuffer = steam.ToArray();
                                            }
                                            else
                                            {
                                                anno.ImageBuffer = File.ReadAllBytes(dlg.FileName);
                                            }
                                            // The image is only needed for its size and the
                                            // optional re-encoding, so it is disposed before the
                                            // save.
                                            tmpImg.Dispose();

                                            TextAnnInfo def = new TextAnnInfo();
                                            Record recDef = new Record();
                                            GeomInfo pInfo = def;
                                            mapControl.GisEnvironment.GetDefObjInfo(ref pInfo, ref recDef);
                                            // A dragged angle overrides the default annotation
                                            // angle; otherwise the default angle is used.
                                            if (this.angle != -1)
                                                def.Angle = (float)this.angle;
                                            anno.Angle = def.Angle;
                                            node.SetAnnDat(anno);
                                            node.AppendDot(new Dot3D(dt.X, dt.Y, 0));
                                            long[] ids;
                                            // Same save, notify, node cleanup and redraw as the
                                            // text case, with the default record as attributes.
                                            SketchList.SaveTo(layer, null, recDef, out ids);
                                            if (InputEnded != null && ids != null && ids.Length > 0)
                                            {
                                                InputEnded(this, new InputEndedEventArgs(layer, ids[0]));//发送一个结束绘制事件
                                            }
                                            node.ClearDots();
                                            this.SketchList.DeleteNode(node);
                                            node = null;
                                            isRunning = false;

                                            if (mapControl.TryRefresh() <= 0 && ids != null)
                                            {
                                                TransParam para = OperTransformation.SetSourceSRef(transformation, layer);
                                                foreach (Int64 id in ids)
                                                {
                                                    EditXORDraw.DrawElem(mapControl.Display, layer, id,
                                                        EditDrawMode.AddNewEdit, true);
                                                }
                                                OperTransformation.ResumeSourceSRef(para);
                                            }
                                            mapControl.EditHistory.End();
                                            CommMethods.EditProperty(mapControl, layer, ids);
                                        }
                                    }
                                    else
                                    {
                                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_ImageMustLess500M);
                                    }
                                }

                                if(tipMessage!=null)
                                    tipMessage.Process(MouseButtons.Left);
                                break;
                            }
                        case CrtPntType.AnnLayout:
                            {
                                // Both corners go to layer coordinates; the anchor takes the
                                // smaller X and the larger Y of the two. Press (10,40) and cursor
                                // (30,20) give an anchor at (10,40).
                                Dot pt = CoordinateTran.Mp2Lp(transformation, layer, dotMove);
                                dt = CoordinateTran.Mp2Lp(transformation, layer, dt);
                                if (pt.X > dt.X)
                                {
                                    pt.X = dt.X;
                                } if (pt.Y < dt.Y)
                                {
                                    pt.Y = dt.Y;
                                }
                                // Width and height come from the unconverted map coordinates of
                                // the drag.
                                double fWidth = Math.Abs(dotDown.X - dotMove.X);
                                double fHeight = Math.Abs(dotDown.Y - dotMove.Y);
                                double scale = 1;
                                // The size is divided by the vector layer's symbol scale; any
                                // other layer, or a scale of zero or less, uses 1.
                                if (layer is VectorLayer)
                                {
                                    scale = (layer as VectorLayer).SymbolScale;
                                    if (scale <= 0)
                                    {
                                        scale = 1;
                                    }
                                }
                                fWidth = fWidth / scale;
                                fHeight = fHeight / scale;
                                HtmlAnnForm frmHtml = new HtmlAnnForm(mapControl, layer);
                                frmHtml.AnnWidth = fWidth;
                                frmHtml.AnnHeight = fHeight;
                                frmHtml.FontGap = 0;

                                // The starting font size is a third of the height, rounded down: a
                                // height of 50 with scale 2 gives 25, then 8.
                                frmHtml.FontSize = Math.Floor(fHeight / 3);
                                if (frmHtml.ShowDialog() == DialogResult.OK)
                                {
                                    mapControl.EditHistory.Start(this.ToString());
                                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                                    SketchNode node = this.SketchList.CreateNode(NodeType.ND_ANNO);
                                    RalteTec.GeoObjects.Geometry.HtmlAnno anno = new RalteTec.GeoObjects.Geometry.HtmlAnno();

                                    anno.AnchorDot = pt;
                                    {
                                        // The size from the form, possibly changed by the user, is
                                        // passed through the same map-to-layer conversion as a
                                        // point, and its absolute values become the width and
                                        // height.
                                        Dot tmp = CoordinateTran.Mp2Lp(transformation, layer, new Dot(frmHtml.AnnWidth, frmHtml.AnnHeight));
                                        anno.Width = (float)Math.Abs(tmp.X);
                                        anno.Height = (float)Math.Abs(tmp.Y);
                                    }
                                    anno.Text = frmHtml.HtmlText;
                                    node.SetAnnDat(anno);
                                    node.AppendDot(new Dot3D(pt.X, pt.Y, 0));
                                    Record recDef = new Record();
                                    GeomInfo def = new TextAnnInfo();
                                    // Only the default record is read here; unlike the text case,
                                    // no new default info is stored.
                                    mapControl.GisEnvironment.GetDefObjInfo(ref def, ref recDef);
                                    long[] ids;
                                    SketchList.SaveTo(layer, null, recDef, out ids);
                                    if (InputEnded != null && ids != null && ids.Length > 0)
                                    {
                                        InputEnded(this, new InputEndedEventArgs(layer, ids[0]));//发送一个结束绘制事件
                                    }
                                    node.ClearDots();
                                    this.SketchList.DeleteNode(node);
                                    node = null;
                                    isRunning = false;

                                    if (mapControl.TryRefresh() <= 0 && ids != null)
                                    {
                                        TransParam para = OperTransformation.SetSourceSRef(transformation, layer);
                                        foreach (Int64 id in ids)
                                        {
                                            EditXORDraw.DrawElem(mapControl.Display, layer, id,
                                                EditDrawMode.AddNewEdit, true);
                                        }
                                        OperTransformation.ResumeSourceSRef(para);
                                    }
                                    mapControl.EditHistory.End();
                                    CommMethods.EditProperty(mapControl, layer, ids);

                                }

                                if(tipMessage!=null)
                                    tipMessage.Process(MouseButtons.Left);
                                break;
                            }
                    }
                }
            }
            // Runs on every path past the early returns, including cancelled dialogs and a missing
            // layer.
            if (isCapture)
            {
                InterAPI.ReleaseCapture();
                isCapture = false;
            }
            angle = -1;
        }

        /// <summary>
        /// Returns the direction from dt to dt1 in whole degrees 0 to 359, or 0 when the points are
        /// no more than minAngle apart.
        /// </summary>
        private int CalcAngle(Dot dt, Dot dt1)
        {
            int iRet = 0;
            // Euclidean distance between the two device points.
            double distance = Math.Sqrt((dt1.X - dt.X) * (dt1.X - dt.X) + (dt1.Y - dt.Y) * (dt1.Y - dt.Y));
            if (distance > minAngle)
            {
                // The cosine is the X difference over the distance; acos gives 0 to 180 degrees,
                // which cannot tell up from down.
                double cosAngle = (float)(dt1.X - dt.X);
                cosAngle /= distance;
                double Y = (float)(dt1.Y - dt.Y);
                double tempAngle = Math.Acos(cosAngle);
                tempAngle = (180 * tempAngle) / Math.PI;
                // A negative Y difference puts the direction in the other half. From (0,0) to
                // (20,-20): acos(0.7071) is 45, so 315 is returned.
                if (Y < 0)
                    tempAngle = 360 - tempAngle;
                // The fractional part is dropped, so 44.9 becomes 44.
                iRet = (int)tempAngle;
            }
            return iRet;
        }

        #endregion
    }

    #endregion
}
