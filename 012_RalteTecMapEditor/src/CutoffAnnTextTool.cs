/*
 * Splits one text annotation into two at the point the user clicks on it. The constructor builds a
 * rectangle SelectTool and forwards the map's mouse events to it. Its Selected event keeps only
 * text annotations and stores one chosen item in cutItem. OnMouseUp clears cutItem, lets the
 * select tool finish, and then maps the click's distance along the text to a character index. It
 * offers the two halves in a CutoffAnnText dialog, and on OK rewrites the original and adds a
 * second annotation in one edit-history transaction before raising DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin;
using RalteTec.PlugUtility;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Interactive base tool; all real work happens in OnMouseUp, with selection state fed to it
    /// through the selectTool_Selected callback.
    /// </summary>
    internal class CutoffAnnTextTool : GISBasTool
    {
        /// <summary>
        /// Set only by selectTool_Selected and read only in OnMouseUp, which nulls it first so an
        /// item picked by an earlier gesture is never split again.
        /// </summary>
        private ItemInfo cutItem;
        //定义地图控制指针
        private MapControl mapControl;
        private SelectTool selectTool;
        private DataChangedHandler dataChangedHandler;

        //构造函数
        public CutoffAnnTextTool(MapControl control)
        {
            mapControl = control;
            if (control != null)
            {
                // Restricts hits to layers marked as selected and allows several layers at once;
                // selectTool_Selected then narrows the result to text annotations.
                var selectOption = new SelectOption
                {
                    DataType = SelectDataType.SelDateType_Framework,
                    LayerCtrl = SelectLayerControl.SelLayerCtrl_OnlySel,
                    SelMode = SelectMode.SelMode_MutliLayer,
                    UnMode = UnionMode.Union_SelNomal,
                };
                // Created only when a control is passed; the Active, Unactive, Cancel and
                // PostRefresh handlers use selectTool without a null check, so the tool needs a
                // non-null control.
                selectTool = new SelectTool(mapControl, SelectType.Rectangle, selectOption, SpaQueryMode.SpaQryMode_IRel, mapControl.Transformation);
                selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
                //显示提示
                var pntTipShow = new PntOperTipMessage(11, control);
                pntTipShow.Process();
            }
            //激活状态时执行的事件
            Active += (sender, e) =>
            {
                bool bOk = false;
                if (mapControl != null && mapControl.ActiveMap != null)
                {
                    // Activation needs at least one annotation edit layer among the selected
                    // layers; otherwise the user is told and the tool removes itself by clearing
                    // the control's base tool.
                    List<MapLayer> pList = mapControl.ActiveMap.GetEditLayer(EditLayerType.Anno, SelectLayerControl.SelLayerCtrl_OnlySel);
                    if (pList != null && pList.Count > 0)
                    {
                        bOk = true;
                        mapControl.Cursor = MyCursors.AnnTextOperate;
                        // Stops any flashing left over from another tool before the rectangle
                        // selection starts.
                        FlashSelectSet.EndFlash(mapControl);
                        selectTool.Start();
                    }
                }
                if (!bOk)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_NoAnnClsLayer);
                    mapControl.SetBasTool(null);
                }
            };

            //失去活动状态时执行的事件
            Unactive += (sender, e) =>
            {
                // Pauses the select tool instead of cancelling it, and puts back the default
                // cursor.
                selectTool.Pause();
                mapControl.Cursor = Cursors.Default;
            };

            //有取消消息时执行的事件
            Cancel += (sender, e) => selectTool.Cancel();

            //每次图形更新之后刷新
            PostRefresh += (sender, e) => selectTool.PostRefresh();
        }

        /// <summary>
        /// Lock-free add and remove: if another thread changes dataChangedHandler between the read and the
        /// exchange, the loop retries against the newer value, so no handler is lost.
        /// </summary>
        public event DataChangedHandler DataChanged
        {
            add
            {
                var dataChanged = dataChangedHandler;
                DataChangedHandler comparand;
                do
                {
                    comparand = dataChanged;
                    var value2 = (DataChangedHandler)Delegate.Combine(comparand, value);
                    dataChanged = System.Threading.Interlocked.CompareExchange(ref dataChangedHandler, value2, comparand);
                }
                while (dataChanged != comparand);
            }
            remove
            {
                var dataChanged = dataChangedHandler;
                DataChangedHandler comparand;
                do
                {
                    comparand = dataChanged;
                    var value2 = (DataChangedHandler)Delegate.Remove(comparand, value);
                    dataChanged = System.Threading.Interlocked.CompareExchange(ref dataChangedHandler, value2, comparand);
                }
                while (dataChanged != comparand);
            }
        }
        public override int SubType
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Only the left button starts a selection rectangle; every handler returns 0 whatever
        /// happens.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                selectTool.OnMouseDown(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// Moves go to the select tool for every button so it can track the rectangle it is
        /// drawing.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            selectTool.OnMouseMove(sender, e);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // selectTool.OnMouseUp can complete the selection and raise Selected, which sets
            // cutItem; the null check below therefore sees only a pick made by this gesture.
            cutItem = null;
            selectTool.OnMouseUp(sender, e);
            //获取选中符号
            if (cutItem != null)
            {
                // The picked layer must be a VectorLayer whose data is an AnnotationCls and whose
                // feature is a TextAnno; otherwise the mouse-up ends with no change.
                if (cutItem.Layer is VectorLayer)
                {
                    var pLayer = cutItem.Layer as VectorLayer;
                    var pCls = pLayer.GetData() as AnnotationCls;
                    if (pCls != null)
                    {
                        long nFID = cutItem.ItemID;
                        var pGeom = pCls.GetGeometry(nFID) as TextAnno;
                        if (pGeom != null)
                        {
                            var pAnnInfo = pGeom.GetAnnInfo() as TextAnnInfo;
                            // The annotation is written once with angle 0 so GetRect and
                            // GetPntOrAnnRange measure its unrotated extent, then written again
                            // with the saved angle. The stored feature therefore changes twice
                            // even if the user later cancels.
                            float angleSave = pAnnInfo.Angle;
                            pAnnInfo.Angle = 0;
                            pGeom.SetAnnInfo(pAnnInfo);
                            pCls.Update(nFID, pGeom as IGeometry, pCls.GetAtt(nFID), pAnnInfo);
                            
                            var pRt = pCls.GetRect(nFID);
                            var pPolygon = new GeoPolygon();
                            // SetSourceSRef returns the previous transformation state, which
                            // ResumeSourceSRef must receive to restore it; every range or
                            // coordinate call here is bracketed the same way.
                            TransParam tempTransform = OperTransformation.SetSourceSRef(mapControl.Transformation, pLayer);
                            GisMath.GetPntOrAnnRange(pLayer, nFID, mapControl.Transformation, ref pRt, ref pPolygon);
                            OperTransformation.ResumeSourceSRef(tempTransform);
                            pAnnInfo.Angle = angleSave;
                            pGeom.SetAnnInfo(pAnnInfo);
                            pCls.Update(nFID, pGeom as IGeometry, pCls.GetAtt(nFID), pAnnInfo);
                            // Length of the text along its writing direction. Horizontal text
                            // (IsHzpl) uses the x extent and the other layout uses the y extent;
                            // for a box from x 100 to 140 that gives 40.
                            double dRectWidth = pAnnInfo.IsHzpl ? (pRt.XMax - pRt.XMin) : (pRt.YMax - pRt.YMin);
                            //坐标修改
                            Dot pAnchorDot = pGeom.AnchorDot.Clone();
                            // With a projection transformation the anchor is converted from layer
                            // to map coordinates so it matches the click point from WpToMp. A
                            // failed conversion falls back to (0,0).
                            if (mapControl.Transformation.IsProjTrans)
                            {
                                tempTransform = OperTransformation.SetSourceSRef(mapControl.Transformation, pLayer);
                                Dot pTempDot = CoordinateTran.Lp2Mp(mapControl.Transformation, (MapLayer)null, pAnchorDot);
                                if (pTempDot == null)
                                {
                                    pTempDot = new Dot(0, 0);
                                }
                                pAnchorDot.X = pTempDot.X;
                                pAnchorDot.Y = pTempDot.Y;
                                OperTransformation.ResumeSourceSRef(tempTransform);
                            }
                            // AnnInfo.Angle is in degrees; the Math functions need radians.
                            double dAngle = pAnnInfo.Angle * Math.PI / 180;
                            double dEndX = 0;
                            double dEndY = 0;
                            // The anchor and the end point form a reference line through the
                            // anchor. For IsHzpl it runs perpendicular to the text direction (cos,
                            // sin), at height length; otherwise it runs along the angle at width
                            // length. The point-to-line distance then measures how far along the
                            // characters the click lies.
                            if (pAnnInfo.IsHzpl)
                            {
                                dEndX = pAnchorDot.X - pAnnInfo.Height * pLayer.SymbolScale * Math.Sin(dAngle);
                                dEndY = pAnchorDot.Y + pAnnInfo.Height * pLayer.SymbolScale * Math.Cos(dAngle);
                            }
                            else
                            {
                                dEndX = pAnchorDot.X + pAnnInfo.Width * pLayer.SymbolScale * Math.Cos(dAngle);
                                dEndY = pAnchorDot.Y + pAnnInfo.Width * pLayer.SymbolScale * Math.Sin(dAngle);
                            }
                            
                            double dX = 0;
                            double dY = 0;
                            // Converts the click from window pixels to map coordinates in the
                            // layer's frame.
                            CoordinateTran.WpToMp(mapControl.Transformation, pLayer, e.X, e.Y, ref dX, ref dY);
                            var ptTemp = new Dot(dX, dY);
                            double dSpace = GisMath.DisOfPt2Line(pAnchorDot.X, pAnchorDot.Y, dEndX, dEndY, ptTemp.X, ptTemp.Y);
                            // Fraction of the text length covered by the click. Example:
                            // "ABCDEFGH" (8 chars), dRectWidth 40, dSpace 15 gives 0.375 and 8 ×
                            // 0.375 = 3, so the split is "ABC" and "DEFGH".
                            double dLength = dSpace / dRectWidth;
                            // Math.Round rounds halves to even by default, so 2.5 characters
                            // becomes 2.
                            int nIndex = (int)Math.Round((double)pGeom.Text.Length * dLength);
                            // A click past the end of the text is clamped to the full length,
                            // which leaves the second part empty and so makes no edit.
                            nIndex = nIndex < pGeom.Text.Length ? nIndex : pGeom.Text.Length;
                            // The dialog gets the proposed halves and the layout flag; Str1 and
                            // Str2 carry back what the user confirmed. The static
                            // CutoffAnnText.NewLine chooses between a new line and side by side.
                            using (var pForm = new CutoffAnnText(pGeom.Text.Substring(0, nIndex), pGeom.Text.Substring(nIndex), pAnnInfo.IsHzpl))
                            {
                                if (System.Windows.Forms.DialogResult.OK == pForm.ShowDialog())
                                {
                                    // An empty second part means there is nothing to split off, so
                                    // no transaction is opened and nothing more is written.
                                    if (pForm.Str2.Length != 0)
                                    {
                                        var pAnchorDot2 = new Dot();
                                        //根据是否换行，获取旋转字符串的起始点坐标
                                        if (CutoffAnnText.NewLine)
                                        {
                                            // New line: the second anchor moves one character
                                            // height perpendicular to the text, on the side
                                            // opposite the reference end point. Vertical text
                                            // instead moves one character width along the angle
                                            // direction.
                                            if (pAnnInfo.IsHzpl)
                                            {
                                                pAnchorDot2.X = pAnchorDot.X + pAnnInfo.Height*pLayer.SymbolScale*Math.Sin(dAngle);
                                                pAnchorDot2.Y = pAnchorDot.Y - pAnnInfo.Height*pLayer.SymbolScale*Math.Cos(dAngle);
                                            }
                                            else
                                            {
                                                pAnchorDot2.X = pAnchorDot.X + pAnnInfo.Width * pLayer.SymbolScale * Math.Cos(dAngle);
                                                pAnchorDot2.Y = pAnchorDot.Y + pAnnInfo.Width * pLayer.SymbolScale * Math.Sin(dAngle);
                                            }
                                        }
                                        else
                                        {
                                            // Side by side: the first part alone is stored briefly
                                            // at angle 0 to measure its extent, then the full text
                                            // and angle are stored back. When the first part is
                                            // empty, the second part keeps the original anchor.
                                            if (pForm.Str1.Length != 0)
                                            {
                                                //计算一份文本的矩形大小
                                                angleSave = pAnnInfo.Angle;
                                                pAnnInfo.Angle = 0;
                                                pGeom.SetAnnInfo(pAnnInfo);
                                                pGeom.Text = pForm.Str1;
                                                pCls.Update(nFID, pGeom as IGeometry, pCls.GetAtt(nFID), pAnnInfo);
                                                TransParam tempTransform1 = OperTransformation.SetSourceSRef(mapControl.Transformation, pLayer);
                                                GisMath.GetPntOrAnnRange(pLayer, nFID, mapControl.Transformation, ref pRt, ref pPolygon);
                                                OperTransformation.ResumeSourceSRef(tempTransform1);
                                                //恢复文本
                                                pAnnInfo.Angle = angleSave;
                                                pGeom.SetAnnInfo(pAnnInfo);
                                                // The full text written back here is the dialog's
                                                // Str1 + Str2, which may differ from the original if
                                                // the user edited the halves.
                                                pGeom.Text = pForm.Str1 + pForm.Str2;
                                                pCls.Update(nFID, pGeom as IGeometry, pCls.GetAtt(nFID), pAnnInfo);
                                            }
                                            if (pForm.Str1.Length == 0)
                                            {
                                                pAnchorDot2.X = pAnchorDot.X;
                                                pAnchorDot2.Y = pAnchorDot.Y;
                                            }
                                            else if (pAnnInfo.IsHzpl)
                                            {
                                                // Places the second part after the first part's
                                                // measured width plus one character spacing, scaled
                                                // by SymbolScale, along the text direction. Example:
                                                // width 12, Space 1, SymbolScale 2, angle 0 gives
                                                // anchor X + 14.
                                                pAnchorDot2.X = pAnchorDot.X + (pRt.XMax - pRt.XMin + pAnnInfo.Space * pLayer.SymbolScale) * Math.Cos(dAngle);
                                                pAnchorDot2.Y = pAnchorDot.Y + (pRt.XMax - pRt.XMin + pAnnInfo.Space * pLayer.SymbolScale) * Math.Sin(dAngle);
                                            }
                                            else
                                            {
                                                // For vertical text the offset is the first part's
                                                // height plus spacing, going along (sin, −cos),
                                                // which is straight down at angle 0.
                                                pAnchorDot2.X = pAnchorDot.X + (pRt.YMax - pRt.YMin + pAnnInfo.Space * pLayer.SymbolScale) * Math.Sin(dAngle);
                                                pAnchorDot2.Y = pAnchorDot.Y - (pRt.YMax - pRt.YMin + pAnnInfo.Space * pLayer.SymbolScale) * Math.Cos(dAngle);
                                            }
                                        }
                                        Dot pTempAnchorDot2;
                                        // The new anchor was worked out in map coordinates, so
                                        // with a projection transformation it is turned back into
                                        // layer coordinates (Mp2Lp) before it is stored. A failed
                                        // conversion gives (0,0).
                                        if (mapControl.Transformation.IsProjTrans)
                                        {
                                            tempTransform = OperTransformation.SetSourceSRef(mapControl.Transformation, pLayer);
                                            pTempAnchorDot2 = CoordinateTran.Mp2Lp(mapControl.Transformation, (MapLayer)null, pAnchorDot2);
                                            if (pTempAnchorDot2 == null)
                                            {
                                                pTempAnchorDot2 = new Dot(0, 0);
                                            }
                                            pAnchorDot2.X = pTempAnchorDot2.X;
                                            pAnchorDot2.Y = pTempAnchorDot2.Y;
                                            OperTransformation.ResumeSourceSRef(tempTransform);
                                        }
                                        //操作
                                        var pSet = new SelectSet();
                                        // The edit operation acts on a select set that holds only
                                        // the original feature.
                                        pSet.Append(pLayer, new List<long> { nFID });
                                        var editOper = new DataEditOper(pSet, mapControl.EditHistory);

                                        // Start opens a history step named after this tool and End
                                        // closes it. The update or delete and the saving of the
                                        // new annotation both fall inside it as one undoable edit.
                                        mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                                        mapControl.EditHistory.Start(ToString());

                                        // pGeom is reused: first it holds Str1 for the original
                                        // feature, then Str2 with the new anchor for the added
                                        // one.
                                        pGeom.Text = pForm.Str1;
                                        if (pForm.Str1.Length == 0)
                                        {
                                            // If the first part is empty the original is removed,
                                            // so only the second part remains, at the original
                                            // anchor.
                                            editOper.Delete();
                                        }
                                        else
                                        {
                                            editOper.UpdateAnnString(pLayer, nFID, pGeom);
                                        }
                                        pGeom.Text = pForm.Str2;
                                        pGeom.AnchorDot = pAnchorDot2;
                                        //操采集
                                        var pList = new GisSketchList();
                                        // Attaching the sketch list to the same edit history puts
                                        // SaveTo inside the open step.
                                        pList.AttachHistory(mapControl.EditHistory);
                                        SketchNode pAnnNode = pList.CreateNode(NodeType.NODE_ANNO);
                                        pAnnNode.SetAnnDat(pGeom);
                                        pAnnNode.AppendDot(new Dot3D(pAnchorDot2.X, pAnchorDot2.Y, 0));
                                        long[] pNewIDs;
                                        // The new annotation is saved with the original's
                                        // annotation info, its angle already restored, and with
                                        // attributes obtained through editOper for the original
                                        // feature ID.
                                        pList.SaveTo(pLayer, pAnnInfo, editOper.GetAttribute(pLayer, nFID), out pNewIDs);
                                        mapControl.EditHistory.End();
                                        FlashSelectSet.EndFlash(mapControl);
                                        // Raised only after the history step has ended, so
                                        // handlers see the finished edit.
                                        if (dataChangedHandler != null)
                                        {
                                            dataChangedHandler(this, EventArgs.Empty);
                                        }
                                        mapControl.TryRefresh();
                                        // Clears the selection so the split feature is not left
                                        // selected for the next gesture.
                                        mapControl.ActiveMap.GetSelectSet().Clear();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Handles the select tool's result. It keeps, per layer, only the IDs whose geometry is a
        /// text annotation (AnnType.Type_Tx) and drops layers left with none.
        /// CommMethods.SingleSelect then has to settle on one item before cutItem is set.
        /// </summary>
        void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                var pSet = new SelectSet();
                List<SelectSetItem> list = e.SelSet.Get();
                foreach (var item in list)
                {
                    var pCls = item.Layer.GetData() as AnnotationCls;
                    if (pCls != null)
                    {
                        var pIDList = new List<long>();
                        foreach (long nID in item.IDList)
                        {
                            var pGeom = pCls.GetGeometry(nID) as GeoAnno;
                            if (pGeom.AnnType == AnnType.Type_Tx)
                            {
                                pIDList.Add(nID);
                            }
                        }
                        if (pIDList.Count > 0)
                        {
                            pSet.Append(item.Layer, pIDList);
                        }
                    }
                }
                MapLayer pSelectLayer;
                long nFID = -1;
                if (CommMethods.SingleSelect(pSet, mapControl, true, out pSelectLayer, out nFID))
                {
                    // Records the chosen feature for OnMouseUp and starts flashing it as feedback.
                    cutItem = new ItemInfo(pSelectLayer, nFID);
                    //闪烁
                    mapControl.StartFlash(pSelectLayer, nFID, 500, 5, 6);
                }
            }
        }
    }
}
