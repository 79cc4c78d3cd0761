/*
 * Lets the user place a text, image or HTML annotation on the active annotation edit layer by
 * clicking or dragging on the map. A left press records the start point in map coordinates and
 * captures the mouse. Moves XOR-draw a rubber-band line, or a rectangle for the layout subtype,
 * erasing the previous shape by drawing it again. Release measures the drag angle and calls
 * OnFinish, which shows the dialog for the subtype and saves the annotation through a temporary
 * sketch node inside an edit-history transaction. The mouse, key and refresh handlers share the
 * drag points, angle and the isRunning, bLeftButtonDown and bCapture flags.
 */
using System;
using RalteTec.GeoMap;
using System.Collections.Generic;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GISControl;
using RalteTec.GeoMap.EditUtility;
using RalteTec.PlugUtility;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    public class SymInputAnn : SketchTool
    {
        #region field and constructor
        /// <summary>
        /// Minimum drag length, in the display coordinates CalcAngle receives, for a drag to set a
        /// rotation; shorter drags give angle 0.
        /// </summary>
        const int TOLE = 15;

        MapControl mapCtrl = null;
        Transformation trans = null;
        /// <summary>
        /// bLeftButtonDown reflects only the button of the latest press; bCapture records that
        /// SetCapture was called, so ReleaseCapture runs once per capture.
        /// </summary>
        Boolean bLeftButtonDown, bCapture;
        /// <summary>
        /// Drag start and latest pointer position, both in map coordinates from Wp2Mp; dtMove is
        /// updated on every move, even when no drag is in progress.
        /// </summary>
        Dot dtDown = new Dot(), dtMove = new Dot();
        CrtPntType subType;
        FinishedInputHandler finishedInputHandler = null;
        /// <summary>
        /// Gates both the rubber-band drawing and OnFinish; OnFinish and Cancel clear it, and a
        /// left press or the accurate-input hotkey sets it again.
        /// </summary>
        bool isRunning = true;

        /// <summary>
        /// -1 means no angle has been measured; each reader clamps negative values to 0 before
        /// storing them on an annotation.
        /// </summary>
        double angle = -1;

        /// <summary>
        /// When trans is null, the control's own transformation is used; it stays null only if
        /// control is null as well.
        /// </summary>
        public SymInputAnn(MapControl control, Transformation trans, CrtPntType subType)
            : base(control)
        {
            this.mapCtrl = control;
            this.trans = trans;
            this.subType = subType;
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }
            this.Active += new ToolEventHandler(InputAnn_Active);
            this.Unactive += new ToolEventHandler(InputAnn_Unactive);
            this.Cancel += new ToolEventHandler(InputAnn_Cancel);
            this.PreRefresh += new ToolEventHandler(InputAnn_PreRefresh);
            this.PostRefresh += new ToolEventHandler(InputAnn_PostRefresh);
        }

        #endregion

        #region ********************interface*************************


        /// <summary>
        ///输入注记完成后的事件响应
        /// </summary>
        public event FinishedInputHandler FinishedInput
        {
            // Lock-free add: the combined delegate is only stored if finishedInputHandler has not changed since it
            // was read; otherwise the loop retries with the new value.
            add
            {
                FinishedInputHandler handle = finishedInputHandler;
                FinishedInputHandler prev;

                do
                {
                    prev = handle;

                    FinishedInputHandler value2 = (FinishedInputHandler)Delegate.Combine(prev, value);

                    handle = System.Threading.Interlocked.CompareExchange<FinishedInputHandler>(ref finishedInputHandler, value2, prev);
                }
                while (handle != prev);
            }
            // Removal uses the same compare-and-retry loop as add, with Delegate.Remove in place
            // of Combine.
            remove
            {
                FinishedInputHandler handle = finishedInputHandler;
                FinishedInputHandler prev;

                do
                {
                    prev = handle;

                    FinishedInputHandler value2 = (FinishedInputHandler)Delegate.Remove(prev, value);

                    handle = System.Threading.Interlocked.CompareExchange<FinishedInputHandler>(ref finishedInputHandler, value2, prev);
                }
                while (handle != prev);
            }
        }

        /// <summary>
        /// Replaces the environment's default object info with gInfo while keeping the current
        /// default record, which GetDefObjInfo reads into pRecord; a null gInfo changes nothing.
        /// </summary>
        public void SetGeoInfo(GeomInfo gInfo)
        {
            if (gInfo != null)
            {
                // The TextAnnInfo instance only serves as the buffer GetDefObjInfo fills; its
                // contents are discarded.
                GeomInfo gInfoDraw = new TextAnnInfo();
                Record pRecord = new Record();

                mapCtrl.GisEnvironment.GetDefObjInfo(ref gInfoDraw, ref pRecord);
                mapCtrl.GisEnvironment.SetDefObjInfo(gInfo, pRecord);
            }
        }

        #endregion

        #region ************************internal methods*************************

        /// <summary>
        /// Returns the first layer of the given edit type from the top-level selection of the
        /// active map, or null when there is no control, no active map or no such layer.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType editLyrType)
        {
            MapLayer layer = null;
            Map activeMap = null;

            if (mapCtrl != null)
            {
                activeMap = mapCtrl.ActiveMap;

                if (activeMap != null)
                {
                    List<MapLayer> layers = activeMap.GetEditLayer(editLyrType, SelectLayerControl.SLC_TOP);

                    if (layers != null && layers.Count > 0)
                    {
                        layer = layers[0];
                    }
                }
            }
            return layer;
        }

        /// <summary>
        /// A null dot, as sent by a right click, skips creation but still releases mouse capture at
        /// the end.
        /// </summary>
        void OnFinish(Dot dt)
        {
            if (isRunning && dt != null)
            {
                // Cleared before any dialog opens, so refresh handlers stop XOR drawing while the
                // modal forms pump messages, and a second call does nothing.
                isRunning = false;
                Map map = (Map)mapCtrl.ActiveMap;
                if (map != null)
                {
                    MapLayer layerEdit = GetAcitveLayer(EditLayerType.EDT_ANNO);
                    if (layerEdit != null)
                    {
                        switch (subType)
                        {
                            case CrtPntType.AnnDefault:
                            case CrtPntType.AnnParam:
                            case CrtPntType.AnnKeyBoard:
                                bool isShow = false;
                                string content = "";
                                // The three text subtypes differ only in the dialog; the keyboard
                                // form also returns a typed coordinate that replaces the dropped
                                // point.
                                if (subType == CrtPntType.AnnDefault)
                                {
                                    InputAnnForm1 inputForm = new InputAnnForm1(mapCtrl, dt);
                                    isShow = inputForm.ShowDialog() == DialogResult.OK;
                                    content = inputForm.AnnText;
                                }
                                else if (subType == CrtPntType.AnnParam)
                                {
                                    InputAnnForm2 inputForm = new InputAnnForm2(mapCtrl);
                                    isShow = inputForm.ShowDialog() == DialogResult.OK;
                                    content = inputForm.AnnText;
                                }
                                else if (subType == CrtPntType.AnnKeyBoard)
                                {
                                    InputAnnForm3 inputForm = new InputAnnForm3(mapCtrl, dt);
                                    isShow = inputForm.ShowDialog() == DialogResult.OK;
                                    dt = inputForm.Coordinate;
                                    content = inputForm.AnnText;
                                }

                                // Converted after the dialogs, so a coordinate typed into the
                                // keyboard form also goes from map to layer coordinates.
                                dt = CoordinateTran.Mp2Lp(trans, layerEdit, dt);
                                // A cancelled dialog or empty text saves nothing and opens no
                                // edit-history transaction.
                                if (isShow && !string.IsNullOrEmpty(content))
                                {
                                    // Start and End bracket the save as one history step tied to
                                    // the active map's handle.
                                    mapCtrl.EditHistory.Start(this.ToString());
                                    mapCtrl.EditHistory.AppendDevEnv(((DocumentItem)mapCtrl.ActiveMap).Handle);

                                    // The sketch node is a temporary carrier: SaveTo writes the
                                    // sketch list to the layer, and the node is cleared and
                                    // deleted afterwards so the next save does not repeat it.
                                    SketchNode node = base.SketchList.CreateNode(NodeType.POINT_NODE);
                                    TextAnno anno = new TextAnno();
                                    anno.Text = content;

                                    TextAnnInfo dftAnnInfo = new TextAnnInfo();
                                    Record dftRecord = new Record();
                                    GeomInfo dftInfo = dftAnnInfo;
                                    // The default text info and record are read fresh for each
                                    // annotation; only the angle is overridden, e.g. -1 from a
                                    // keyboard placement becomes 0.
                                    mapCtrl.GisEnvironment.GetDefObjInfo(ref dftInfo, ref dftRecord);
                                    dftAnnInfo.Angle = (float)(angle < 0 ? 0 : angle);
                                    anno.SetAnnInfo(dftAnnInfo);
                                    node.SetAnnDat(anno);
                                    node.AppendDot(new Dot3D(dt.X, dt.Y, 0));

                                    long[] objIDs;
                                    // objIDs receives the IDs SaveTo creates; they are passed to
                                    // FinishedInput subscribers together with the layer.
                                    base.SketchList.SaveTo(layerEdit, null, dftRecord, out objIDs);
                                    if (finishedInputHandler != null)
                                    {
                                        finishedInputHandler(layerEdit, objIDs);
                                    }
                                    node.ClearDots();
                                    base.SketchList.DeleteNode(node);
                                    node = null;
                                    isRunning = false;

                                    // When TryRefresh returns zero or less, the new objects are
                                    // XOR-drawn in select mode directly on the display, inside a
                                    // source spatial-reference switch that is restored afterwards.
                                    if (mapCtrl.TryRefresh() <= 0)
                                    {
                                        if (objIDs != null)
                                        {
                                            TransParam param = OperTransformation.SetSourceSRef(trans, layerEdit);
                                            foreach (long objID in objIDs)
                                            {
                                                EditXORDraw.DrawElem(mapCtrl.Display, layerEdit, objID, EditDrawMode.ED_SELECT, true);
                                            }
                                            OperTransformation.ResumeSourceSRef(param);
                                        }
                                    }
                                    mapCtrl.EditHistory.End();
                                }
                                break;
                            // Image annotations skip the text dialogs; cancelling the file dialog
                            // leaves the method without saving or touching edit history.
                            case CrtPntType.AnnImage:
                                OpenFileDialog openDlg = new OpenFileDialog();
                                openDlg.Filter = "Tif File(*.tif)|*.tif|Jpg File|*.jpg";
                                if (openDlg.ShowDialog() != DialogResult.OK)
                                {
                                    break;
                                }
                                bool bIsErr = false;
                                System.Drawing.Image image = null;
                                try
                                {
                                    // The file is decoded only to check that it is a readable
                                    // image and to get its pixel size; any read or decode failure
                                    // silently abandons the input.
                                    image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(openDlg.FileName)));
                                }
                                catch
                                {
                                    bIsErr = true;
                                }
                                if (bIsErr)
                                {
                                    break;
                                }
                                mapCtrl.EditHistory.Start(this.ToString());
                                mapCtrl.EditHistory.AppendDevEnv(((DocumentItem)mapCtrl.ActiveMap).Handle);
                                SketchNode imageNode = base.SketchList.CreateNode(NodeType.POINT_NODE);
                                ImageAnno img = new ImageAnno();
                                dt = CoordinateTran.Mp2Lp(trans, layerEdit, dt);
                                img.AnchorDot = dt;
                                img.Angle = (float)(angle < 0 ? 0 : angle);
                                // Width and height are the image's pixel dimensions; the bitmap is
                                // disposed straight after, and the raw file bytes are stored as
                                // the buffer.
                                img.Width = image.Width;
                                img.Height = image.Height;
                                image.Dispose();
                                img.ImageBuffer = System.IO.File.ReadAllBytes(openDlg.FileName);

                                TextAnnInfo dftImageAnnInfo = new TextAnnInfo();
                                Record dftImageRecord = new Record();
                                GeomInfo dftImageInfo = dftImageAnnInfo;
                                // The default record is needed for SaveTo, in the same way as for
                                // text annotations.
                                mapCtrl.GisEnvironment.GetDefObjInfo(ref dftImageInfo, ref dftImageRecord);
                                dftImageAnnInfo.Angle = (float)(angle < 0 ? 0 : angle);
                                imageNode.SetAnnDat(img);
                                imageNode.AppendDot(new Dot3D(dt.X, dt.Y, 0));

                                long[] objImageIDs;
                                base.SketchList.SaveTo(layerEdit, null, dftImageRecord, out objImageIDs);
                                imageNode.ClearDots();
                                base.SketchList.DeleteNode(imageNode);
                                imageNode = null;
                                isRunning = false;

                                if (mapCtrl.TryRefresh() <= 0)
                                {
                                    if (objImageIDs != null)
                                    {
                                        TransParam param = OperTransformation.SetSourceSRef(trans, layerEdit);
                                        foreach (long objID in objImageIDs)
                                        {
                                            EditXORDraw.DrawElem(mapCtrl.Display, layerEdit, objID, EditDrawMode.ED_SELECT, true);
                                        }
                                        OperTransformation.ResumeSourceSRef(param);
                                    }
                                }
                                mapCtrl.EditHistory.End();
                                break;
                            // Layout annotations use the dragged rectangle: dtDown is the press
                            // point and dtMove is the release point.
                            case CrtPntType.AnnLayout:
                                {
                                    // The anchor takes the smaller X and the larger Y of the
                                    // converted release point and the press point.
                                    Dot pt11 = CoordinateTran.Mp2Lp(trans, layerEdit, dtMove);
                                    if (pt11.X > dt.X)
                                        pt11.X = dt.X;
                                    if (pt11.Y < dt.Y)
                                        pt11.Y = dt.Y;

                                    // The drag size is divided by the vector layer's symbol scale
                                    // before it prefills the form; for example, a 40 by 20 drag
                                    // with scale 2 gives 20 by 10. Non-vector layers, or a scale
                                    // of zero or less, use 1.
                                    double dx = Math.Abs(dtDown.X - dtMove.X);
                                    double dy = Math.Abs(dtDown.Y - dtMove.Y);
                                    double scale = 1;
                                    if (layerEdit is VectorLayer)
                                    {
                                        scale = (layerEdit as VectorLayer).SymbolScale;
                                        if (scale <= 0)
                                        {
                                            scale = 1;
                                        }
                                    }
                                    dx /= scale;
                                    dy /= scale;
                                    HtmlAnnForm annForm = new HtmlAnnForm(mapCtrl, layerEdit);
                                    annForm.AnnWidth = dx;
                                    annForm.AnnHeight = dy;

                                    TextAnnInfo dftAnnInfo = new TextAnnInfo();
                                    Record dftAnnRecord = new Record();
                                    GeomInfo dftInfo = dftAnnInfo;
                                    mapCtrl.GisEnvironment.GetDefObjInfo(ref dftInfo, ref dftAnnRecord);
                                    // The form is prefilled with the default spacing, and with the
                                    // default character width as font size.
                                    annForm.FontGap = dftAnnInfo.Space;
                                    annForm.FontSize = dftAnnInfo.Width;
                                    if (annForm.ShowDialog() == DialogResult.OK)
                                    {
                                        mapCtrl.EditHistory.Start(this.ToString());
                                        mapCtrl.EditHistory.AppendDevEnv(((DocumentItem)mapCtrl.ActiveMap).Handle);

                                        SketchNode node = base.SketchList.CreateNode(NodeType.POINT_NODE);
                                        HtmlAnno html = new HtmlAnno();
                                        html.AnchorDot = pt11;
                                        // The edited width and height are converted as a point
                                        // through Mp2Lp, and their absolute values become the HTML
                                        // box size.
                                        Dot pt1 = CoordinateTran.Mp2Lp(trans, layerEdit, new Dot(annForm.AnnWidth, annForm.AnnHeight));
                                        html.Width = (float)Math.Abs(pt1.X);
                                        html.Height = (float)Math.Abs(pt1.Y);
                                        html.Text = annForm.HtmlText;
                                        node.SetAnnDat(html);
                                        node.AppendDot(new Dot3D(pt11.X, pt11.Y, 0));

                                        long[] objIDs1;
                                        base.SketchList.SaveTo(layerEdit, null, dftAnnRecord, out objIDs1);
                                        node.ClearDots();
                                        base.SketchList.DeleteNode(node);
                                        node = null;
                                        isRunning = false;

                                        if (mapCtrl.TryRefresh() <= 0)
                                        {
                                            if (objIDs1 != null)
                                            {
                                                TransParam param = OperTransformation.SetSourceSRef(trans, layerEdit);
                                                foreach (long objID in objIDs1)
                                                {
                                                    EditXORDraw.DrawElem(mapCtrl.Display, layerEdit, objID, EditDrawMode.ED_SELECT, true);
                                                }
                                                OperTransformation.ResumeSourceSRef(param);
                                            }
                                        }
                                        mapCtrl.EditHistory.End();
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Runs on every path, including a cancelled dialog or a null dot, so the mouse is
            // never left captured.
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// Returns the direction from dt to dt1 in whole degrees, measured from +X. acos gives 0 to
        /// 180, and a negative Y difference mirrors it to 360 minus that value. Example: dx=10,
        /// dy=-10 gives length ≈14.14 and acos(0.707)=45, which becomes 315. Lengths of TOLE or
        /// less return 0.
        /// </summary>
        int CalcAngle(Dot dt, Dot dt1)
        {
            int angle = 0;
            double length = Math.Sqrt((dt1.X - dt.X) * (dt1.X - dt.X) + (dt1.Y - dt.Y) * (dt1.Y - dt.Y));

            if (length > TOLE)
            {
                double cosValue = (float)(dt1.X - dt.X);
                double sinValue = (float)(dt1.Y - dt.Y);
                double angle1 = Math.Acos(cosValue / length);
                angle1 = 180 * angle1 / Math.PI;
                if (sinValue < 0)
                {
                    angle1 = 360 - angle1;
                }
                // Truncated rather than rounded, so 44.9 becomes 44.
                angle = (int)angle1;
            }
            return angle;
        }
        #endregion

        private void InputAnn_Active(object sender, ToolEventArgs e)
        {
            mapCtrl.Cursor = Cursors.Cross;
        }

        private void InputAnn_Unactive(object sender, ToolEventArgs e)
        {
            mapCtrl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Resetting angle to -1 keeps a later keyboard placement from reusing a stale rotation.
        /// </summary>
        private void InputAnn_Cancel(object sender, ToolEventArgs e)
        {
            mapCtrl.Cursor = Cursors.Default;
            isRunning = false;
            angle = -1;
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
        }

        /// <summary>
        /// The same shape is XOR-drawn once before and once after a refresh, through the shared
        /// PostRefresh body.
        /// </summary>
        private void InputAnn_PreRefresh(object sender, ToolEventArgs e)
        {
            this.InputAnn_PostRefresh(sender, e);
        }

        private void InputAnn_PostRefresh(object sender, ToolEventArgs e)
        {
            // Draws only while a left-button drag is active; both flags are needed because a right
            // click clears bLeftButtonDown and OnFinish clears isRunning.
            if (isRunning && bLeftButtonDown)
            {
                #region 绘制文本
                MapLayer layerEdit = GetAcitveLayer(EditLayerType.EDT_ANNO);
                TransParam param = OperTransformation.SetSourceSRef(trans, layerEdit);
                EditXORDraw xorDraw = new EditXORDraw(mapCtrl.Display);
                xorDraw.Begin(IntPtr.Zero);

                CommMethods.SetXorColor(mapCtrl);
                // The rectangle is normalised to min/max corners, so it draws correctly whichever
                // way the user drags.
                if (subType == CrtPntType.AnnLayout)
                {
                    Rect rect = new Rect(dtDown.X < dtMove.X ? dtDown.X : dtMove.X,
                        dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y,
                        dtDown.X > dtMove.X ? dtDown.X : dtMove.X,
                        dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y);
                    xorDraw.DrawRect(rect, false);
                }
                else
                {
                    xorDraw.DrawLine(dtDown, dtMove, false);
                    xorDraw.DrawLine(dtDown, dtDown, false);
                }               
                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);
                #endregion
            }
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Saves the earlier button state, so a right click knows whether a rubber band is
            // still on screen and must be erased.
            bool bLBDown = bLeftButtonDown;
            bLeftButtonDown = e.Button == System.Windows.Forms.MouseButtons.Left;


            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MapLayer pLayer = GetAcitveLayer(EditLayerType.EDT_ANNO);
                mapCtrl.Cursor = Cursors.Cross;
                dtDown = CoordinateTran.Wp2Mp(trans, pLayer, e.Location);
                // A copy, so moves replace dtMove without aliasing dtDown.
                dtMove = new Dot(dtDown.X, dtDown.Y);
                isRunning = true;

                // Capture keeps mouse-up events arriving at the view even when the button is
                // released outside it.
                InterAPI.SetCapture(new HandleRef(this, mapCtrl.ViewHandle));
                bCapture = true;
            }
            else if (e.Button == MouseButtons.Right && isRunning)
            {
                // Draws the current band once more to XOR it away before OnFinish(null) cancels
                // the input.
                if (bLBDown)
                {
                    TransParam param;
                    MapLayer pLayer = GetAcitveLayer(EditLayerType.EDT_ANNO);
                    param = OperTransformation.SetSourceSRef(trans, pLayer);
                    EditXORDraw xorDraw = new EditXORDraw(mapCtrl.Display);
                    xorDraw.Begin(IntPtr.Zero);
                    CommMethods.SetXorColor(mapCtrl);
                    if (subType == CrtPntType.AnnLayout)
                    {
                        Rect rect = new Rect(dtDown.X < dtMove.X ? dtDown.X : dtMove.X,
                            dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y,
                            dtDown.X > dtMove.X ? dtDown.X : dtMove.X,
                            dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y);
                        xorDraw.DrawRect(rect, false);
                    }
                    else
                    {
                        xorDraw.DrawLine(dtDown, dtMove, false);
                        xorDraw.DrawLine(dtDown, dtDown, false);
                    }
                    xorDraw.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(param);
                }
                OnFinish(null);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The previous position is kept so its shape can be XOR-erased before the new one is
            // drawn.
            Dot dtMove1 = new Dot(dtMove.X, dtMove.Y);
            MapLayer pLayer = GetAcitveLayer(EditLayerType.EDT_ANNO);
            // Updated even when no drag is in progress; OnKeyDown uses it as the default location
            // for accurate input.
            dtMove = CoordinateTran.Wp2Mp(trans, pLayer, e.Location);
            if (isRunning && bLeftButtonDown)
            {
                #region 绘制文本
                TransParam param = OperTransformation.SetSourceSRef(trans, pLayer);
                EditXORDraw xorDraw = new EditXORDraw(mapCtrl.Display);
                xorDraw.Begin(IntPtr.Zero);
                CommMethods.SetXorColor(mapCtrl);
                
                if (subType == CrtPntType.AnnLayout)
                {
                    RalteTec.GeoObjects.Geometry.Rect rect1 = new RalteTec.GeoObjects.Geometry.Rect(
                        dtDown.X < dtMove1.X ? dtDown.X : dtMove1.X,
                        dtDown.Y < dtMove1.Y ? dtDown.Y : dtMove1.Y,
                        dtDown.X > dtMove1.X ? dtDown.X : dtMove1.X,
                        dtDown.Y > dtMove1.Y ? dtDown.Y : dtMove1.Y);
                    xorDraw.DrawRect(rect1, false);
                    RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect(
                        dtDown.X < dtMove.X ? dtDown.X : dtMove.X,
                        dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y,
                        dtDown.X > dtMove.X ? dtDown.X : dtMove.X,
                        dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y);
                    xorDraw.DrawRect(rect, false);
                }
                else
                {
                    xorDraw.DrawLine(dtDown, dtMove1, false);
                    xorDraw.DrawLine(dtDown, dtMove, false);
                }
                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);
                #endregion
            }
            return 0;
        }

        /// <summary>
        /// Capture is released first, whatever button comes up.
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (bCapture)
            {
                InterAPI.ReleaseCapture();
                bCapture = false;
            }
            if (e.Button == MouseButtons.Left && isRunning)
            {
                MapLayer layerEdit = GetAcitveLayer(EditLayerType.EDT_ANNO);
                TransParam param = OperTransformation.SetSourceSRef(trans, layerEdit);

                EditXORDraw xorDraw = new EditXORDraw(mapCtrl.Display);
                xorDraw.Begin(IntPtr.Zero);
                CommMethods.SetXorColor(mapCtrl);
                if (subType == CrtPntType.AnnLayout)
                {
                    RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect(
                        dtDown.X < dtMove.X ? dtDown.X : dtMove.X,
                        dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y,
                        dtDown.X > dtMove.X ? dtDown.X : dtMove.X,
                        dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y);
                    xorDraw.DrawRect(rect, false);
                }
                else
                {
                    // The angle is measured in display coordinates between the press and release
                    // points; the layout subtype leaves angle unchanged.
                    angle = CalcAngle(CoordinateTran.Mp2Dp(trans, layerEdit, dtDown), CoordinateTran.Mp2Dp(trans, layerEdit, dtMove));
                    // Redrawing the last band erases it before the dialogs appear.
                    xorDraw.DrawLine(dtDown, dtMove, false);
                    xorDraw.DrawLine(dtDown, dtDown, false);
                }
                xorDraw.EndNoBlt();
                OperTransformation.ResumeSourceSRef(param);

                // Text and image annotations are anchored at the press point, not the release
                // point.
                OnFinish(dtDown);
            }
            return 0;
        }

        /// <summary>
        /// The tool ignores move, rotate and zoom requests and returns false for each.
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

        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        /// <summary>
        /// The AccurateInput hotkey opens a location form prefilled with the last pointer position;
        /// the AlterParam hotkey opens the default text-annotation parameters. Both paths return 0.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int iRet = 0;
            HotKeyHelp pHotKeyHelp = new HotKeyHelp(mapCtrl.HotKeyManage);
            if (pHotKeyHelp.IsHotKey(pHotKeyHelp.InputEditGroup.AccurateInput, e))
            {
                MapLayer layerEdit = GetAcitveLayer(EditLayerType.EDT_ANNO);
                InputLocationForm locForm = new InputLocationForm(dtMove.X, dtMove.Y);
                if (locForm.ShowDialog() == DialogResult.OK)
                {
                    // Set because OnFinish does nothing while isRunning is false; the typed X and
                    // Y are treated as map coordinates, and the angle from the last drag is kept.
                    isRunning = true;
                    this.OnFinish(new Dot(locForm.X, locForm.Y));
                }
            }
            else if (pHotKeyHelp.IsHotKey(pHotKeyHelp.InputEditGroup.AlterParam, e))
            {
                EditDefGraphParam.ShowGraphParam(mapCtrl, GeomType.TextAnno, true);
            }
            return iRet;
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

        /// <summary>
        /// Exposes the constructor's CrtPntType value as an int.
        /// </summary>
        public override int SubType
        {
            get
            {
                return (int)subType;
            }
        }
    }

}
