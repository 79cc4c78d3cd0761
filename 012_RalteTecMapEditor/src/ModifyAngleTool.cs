/*
 * A map tool that changes the rotation angle of one selected point or text annotation. A selection
 * tool picks the object, and selectTool_Selected stores it in curItem together with its unrotated
 * extent in curItemRect. The user then either presses the accurate-input hotkey and types an
 * angle, or holds the left button and drags around the object. During a drag, OnMouseDown,
 * OnMouseMove and PostRefresh draw an XOR outline through DrawRotatingRect, and OnMouseUp turns
 * the drag into an angle change. Every new angle is brought into the range -180 to 180 degrees,
 * saved as one edit-history entry, and then the map refreshes and the object flashes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改文字标注或点符号的旋转角度
    /// <remarks>
    /// 修改文字标注或点符号的旋转角度
    /// </remarks>
    /// </summary>
    class ModifyAngleTool:GISBasTool
    {
        // 当前标记的要素信息
        private ItemInfo curItem = null;
        /// <summary>
        /// Extent of curItem measured while its angle is temporarily 0. DrawRotatingRect takes
        /// width and height from it and applies the rotation itself. It stays null until a point or
        /// annotation has been measured.
        /// </summary>
        private Rect curItemRect = null;
        // 鼠标按下的点坐标
        private Dot mouseDownDot = null;
        // 鼠标移动的点坐标
        private Dot mouseMovingDot = null;
        // 对话框模态化
        private bool outUse = false;
        //是否在旋转中
        private bool isRotating = false;

        //专题图控件
        private MapControl mapControl = null;
        /// <summary>
        /// 选择工具
        /// <remarks>
        /// 选择工具
        /// </remarks>
        /// </summary>
        private SelectTool selectTool = null;
        /// <summary>
        /// Tip message for the rotate operation. It exists only when a control was given, and it is
        /// shown again after a selection and on right-click.
        /// </summary>
        private PntOperTipMessage operPntTipMessage = null;

        /// <summary>
        /// 初始化最小矩形旋转操作工具
        /// <remarks>
        /// 初始化最小矩形旋转操作工具
        /// </remarks>
        /// </summary>
        /// <param name="control">专题图控件</param>
        public ModifyAngleTool(MapControl control)
        {
            mapControl = control;
            // With a null control, no select tool or tip message is created, but the tool events
            // below are still subscribed.
            if (control != null)
            {
                SelectOption option = new SelectOption();
                // The selection is limited to annotations and points in layers that can be edited,
                // and one whole item is taken each time.
                option.DataType = SelectDataType.seldatAnno|SelectDataType.seldatPnt;
                option.LayerCtrl = SelectLayerControl.sellayerCanEdit;
                option.SelMode = SelectMode.selWholeOne;
                option.UnMode = UnionMode.unionModeCur;
                //选择工具
                selectTool = new SelectTool(mapControl, SelectType.selecttype, option, SpaQueryMode.sqmContain, mapControl.Transformation);
                selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
                operPntTipMessage = new PntOperTipMessage((int)PntOperTipMessage.PntOperType.RoatePnt, control); //提示信息
                operPntTipMessage.Process();
            }
            // The tool's lifecycle events drive the selection tool, the flashing and the cursor in
            // the handlers below.
            this.Active += new ToolEventHandler(ModifyAngleTool_Active);
            this.Unactive += new ToolEventHandler(ModifyAngleTool_Unactive);
            this.Cancel += new ToolEventHandler(ModifyAngleTool_Cancel);
            this.PostRefresh += new ToolEventHandler(ModifyAngleTool_PostRefresh);
        }

        public override int SubType
        {
            get
            {
                // Identifies this tool to the control as the ModifyAngle tool.
                return (int)GISToolSubType.ModifyAngle;
            }
        }
        /// <summary>
        /// 修改旋转角度
        /// <remarks>
        /// 修改旋转角度
        /// </remarks>
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only when a selected object still has a valid layer and no drag is
            // in progress.
            if (null != curItem && curItem.Layer.IsValid && !isRotating)
            {
                // outUse stays true while the key is handled, so the mouse handlers skip the tip
                // message while the angle dialog may be open.
                outUse = true;
                HotKeyHelp helper = new HotKeyHelp(mapControl.HotKeyManage);
                // Only the AccurateInput hotkey opens the dialog; any other key just sets and
                // clears outUse. After the dialog closes, whether with OK or not, the object
                // flashes.
                if (helper.IsHotKey(helper.InputEditGroup.AccurateInput,e))
                {
                    // The empty SelectSet is there only so DataEditOper can be built. Reads and
                    // writes target curItem's layer and id, and are recorded in the map's edit
                    // history.
                    DataEditOper editOper = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                    //输入角度
                    if (curItem.Layer.GeometryType == GeomType.TypeTextAnno)
                    {
                        // For annotations the angle is stored in the TextAnnInfo, which is read
                        // from the annotation and written back into it before the update.
                        TextAnno textAnno = editOper.GetAnnDat(curItem.Layer, curItem.ItemID) as TextAnno;
                        TextAnnInfo textInfo = textAnno.GetAnnInfo() as TextAnnInfo;
                        //获取初始角度
                        double angle = textInfo.Angle;

                        // The dialog starts with the current angle; using disposes it whether or
                        // not the change is accepted.
                        using (ModifyAngle angDlg = new ModifyAngle(angle))
                        {
                            if (DialogResult.OK == angDlg.ShowDialog())
                            {
                                //获取输入的角度
                                angle = angDlg.DestAngle;
                                //将角度转换在-180到180之间
                                while (angle < -180)
                                {
                                    // Example: an entered 370 skips this loop and drops to 10 in
                                    // the next one; -200 becomes 160 here. Exactly -180 and 180
                                    // are kept unchanged.
                                    angle += 360;
                                }
                                while (angle > 180)
                                {
                                    angle -= 360;
                                }

                                textInfo.Angle = (float)angle;
                                // The info has to be written back into the annotation, because
                                // UpdateInfo below stores the whole annotation object.
                                textAnno.SetAnnInfo(textInfo);
                                // Start, AppendDevEnv, UpdateInfo and End record the change as one
                                // edit-history entry named by this tool's ToString.
                                mapControl.EditHistory.Start(this.ToString());
                                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                                editOper.UpdateInfo(curItem.Layer, curItem.ItemID, textAnno);
                                mapControl.EditHistory.End();

                                // Redraws the map so the new angle is visible.
                                mapControl.TryRefresh();
                            }
                        }
                    }
                    else
                    {
                        // For points only the PntInfo is read and updated; the geometry is not
                        // touched.
                        PntInfo pntInfo = editOper.GetPntInfo(curItem.Layer, curItem.ItemID);
                        //获取初始角度
                        double angle = pntInfo.Angle;
                        using (ModifyAngle angDlg = new ModifyAngle(angle))
                        {
                            if (DialogResult.OK == angDlg.ShowDialog())
                            {
                                //获取输入的角度
                                angle = angDlg.DestAngle;
                                //将角度转换在-180到180之间
                                while (angle < -180)
                                {
                                    angle += 360;
                                }
                                while (angle > 180)
                                {
                                    angle -= 360;
                                }

                                pntInfo.Angle = (float)angle;

                                mapControl.EditHistory.Start(this.ToString());
                                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                                editOper.UpdateInfo(curItem.Layer, curItem.ItemID, pntInfo);
                                mapControl.EditHistory.End();

                                mapControl.TryRefresh();
                            }
                        }
                    }

                    // 开始闪烁被修饰的元素，完成修改操作提示
                    mapControl.StartFlash(curItem.Layer, curItem.ItemID, 500, 5, 6);
                }

                // Cleared whether or not the key was the hotkey.
                outUse = false;
            }
            return (int)DealResult.CONTINUE;
        }
        /// <summary>
        /// 修改旋转角度
        /// <remarks>
        /// 修改旋转角度
        /// </remarks>
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The right button only shows the tip, stops the flash and resets the cursor. Dropping
            // the selection is done by OnContextMenu.
            if (MouseButtons.Right == e.Button)
            {
                if (null != curItem && curItem.Layer.IsValid && operPntTipMessage != null && !outUse)
                {
                    operPntTipMessage.Process(e.Button); //提示信息
                }
                FlashSelectSet.EndFlash(mapControl); //结束闪烁
                mapControl.Cursor = MyCursors.Cross;          //设置光标状态
            }
            else if (MouseButtons.Left == e.Button)
            {
                //是否需要选择元素
                if (null == curItem || !curItem.Layer.IsValid)
                {
                    //进行选择操作
                    selectTool.OnMouseDown(sender, e);
                }
                else
                {
                    //开始按住左鼠标键进行旋转操作
                    isRotating = true;
                    // 结束当前的闪烁效果
                    FlashSelectSet.EndFlash(mapControl);
                    // 获取鼠标对应的的逻辑坐标点
                    TransParam moPar = OperTransformation.SetSourceSRef(mapControl.Transformation, curItem.Layer);
                    // The SetSourceSRef call just above switches the transformation to the item's
                    // layer. Because of that, the pixel position is converted into that layer's
                    // logical coordinates, the same system that DrawRotatingRect and OnMouseUp
                    // compare against the anchor.
                    double x = 0;
                    double y = 0;
                    // If the conversion fails, the point falls back to the origin instead of
                    // staying null.
                    Dot lp = CoordinateTran.Wp2Lp(mapControl.Transformation, null, (double)e.X, (double)e.Y);
                    if (null == lp)
                    {
                        lp = new Dot(0d, 0d);
                    }
                    x = lp.X;
                    y = lp.Y;
                    // Both dots start equal, so the first outline gets no extra rotation: the two
                    // angles it compares are the same and their difference is 0.
                    mouseDownDot = new Dot(x, y);
                    mouseMovingDot = new Dot(x, y);
                    // Restores the source reference saved in moPar, so later drawing uses the
                    // transformation as it was.
                    OperTransformation.ResumeSourceSRef(moPar);
                    // 绘制矩形
                    DrawRotatingRect();
                }
            }

            return (int)DealResult.CONTINUE;
        }
        /// <summary>
        /// 修改旋转角度
        /// <remarks>
        /// 修改旋转角度
        /// </remarks>
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (null != curItem && curItem.Layer.IsValid)
            {
                // Each move draws the outline twice in XOR. The first call erases the outline at
                // the old mouseMovingDot, and the second draws it at the new one.
                if (isRotating)
                {
                    // 擦除矩形
                    DrawRotatingRect();

                    // 获取鼠标对应的的逻辑坐标点
                    TransParam moPar = OperTransformation.SetSourceSRef(mapControl.Transformation, curItem.Layer);
                    double x = 0;
                    double y = 0;
                    // Same conversion and origin fallback as in OnMouseDown.
                    Dot lp = CoordinateTran.Wp2Lp(mapControl.Transformation, null, (double)e.X, (double)e.Y);
                    if (null == lp)
                    {
                        lp = new Dot(0d, 0d);
                    }
                    x = lp.X;
                    y = lp.Y;
                    mouseMovingDot = new Dot(x, y);
                    OperTransformation.ResumeSourceSRef(moPar);
                    DrawRotatingRect();
                }
            }
            return (int)DealResult.CONTINUE;
        }
        /// <summary>
        /// 修改旋转角度
        /// <remarks>
        /// 修改旋转角度
        /// </remarks>
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Without a drag, the release finishes the selection, and the tip is shown again
                // if that produced a usable object.
                if (!isRotating)
                {
                    // 进行选择操作
                    selectTool.OnMouseUp(sender, e);
                    if (null != curItem && curItem.Layer.IsValid && !outUse)
                    {
                        if (operPntTipMessage != null)
                        {
                            operPntTipMessage.Process();
                        }
                    }
                }
                else
                {
                    //结束旋转
                    isRotating = false;

                    // The outline is not erased here; the refresh after the update redraws the
                    // map.
                    if (null != curItem && curItem.Layer.IsValid)
                    {
                        DataEditOper editOper = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                        // 获取要素信息
                        if (curItem.Layer.GeometryType == GeomType.TypeTextAnno)
                        {
                            // Annotations rotate about their anchor dot.
                            TextAnno textAnno = editOper.GetAnnDat(curItem.Layer, curItem.ItemID) as TextAnno;
                            Dot lAnchorDot = textAnno.AnchorDot;
                            // 计算当前标准坐标在逻辑坐标系下距离标注锚点的角度
                            double tanAngle;
                            // ComputeAngle gives the angle of the line from the anchor to each
                            // mouse dot. The code treats the difference as radians and converts it
                            // to degrees. For example, angles of 0 at press and π/2 at release
                            // give 90.
                            GisMath.ComputeAngle(lAnchorDot, mouseDownDot, out tanAngle);
                            // 计算当前鼠标点坐标在逻辑系下距离标注锚点的角度
                            double tang;
                            GisMath.ComputeAngle(lAnchorDot, mouseMovingDot, out tang);
                            // 计算标准坐标变到鼠标坐标的差值角度
                            double difA = (tang - tanAngle) * 180 / Math.PI;
                            // 最终结果角度
                            TextAnnInfo textInfo = textAnno.GetAnnInfo() as TextAnnInfo;
                            // The drag only adds to the stored angle. Example: a stored 170 plus a
                            // 30-degree drag gives 200, and the loops turn it into -160.
                            difA += textInfo.Angle;
                            while (difA < -180)
                            {
                                difA += 360;
                            }
                            while (difA > 180)
                            {
                                difA -= 360;
                            }
                            // The cast to float matches the angle field; the change is then saved
                            // as one edit-history entry.
                            textInfo.Angle = (float)difA;
                            textAnno.SetAnnInfo(textInfo);
                            mapControl.EditHistory.Start(this.ToString());
                            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                            editOper.UpdateInfo(curItem.Layer, curItem.ItemID, textAnno);
                            mapControl.EditHistory.End();

                            mapControl.TryRefresh();
                        }
                        else
                        {
                            // Points rotate about the first position of their geometry. When the
                            // geometry has no positions, the angle is left unchanged and no update
                            // or refresh happens.
                            Dot[] dots = null;
                            editOper.GetGeomPos(curItem.Layer, curItem.ItemID, out dots);
                            if (null != dots && dots.Length > 0)
                            {
                                Dot lAnchorDot = dots[0];
                                // 计算当前标准坐标在逻辑坐标系下距离标注锚点的角度
                                double tanAngle;
                                GisMath.ComputeAngle(lAnchorDot, mouseDownDot, out tanAngle);
                                // 计算当前鼠标点坐标在逻辑系下距离标注锚点的角度
                                double tang;
                                GisMath.ComputeAngle(lAnchorDot, mouseMovingDot, out tang);
                                // 计算标准坐标变到鼠标坐标的差值角度
                                double difA = (tang - tanAngle) * 180 / Math.PI;
                                // 最终结果角度
                                PntInfo pntInfo = editOper.GetPntInfo(curItem.Layer, curItem.ItemID);
                                difA += pntInfo.Angle;
                                while (difA < -180)
                                {
                                    difA += 360;
                                }
                                while (difA > 180)
                                {
                                    difA -= 360;
                                }
                                pntInfo.Angle = (float)difA;
                                mapControl.EditHistory.Start(this.ToString());
                                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                                editOper.UpdateInfo(curItem.Layer, curItem.ItemID, pntInfo);
                                mapControl.EditHistory.End();

                                mapControl.TryRefresh();
                            }
                        }
                        // 开始闪烁被修饰的元素，完成修改操作提示
                        mapControl.StartFlash(curItem.Layer, curItem.ItemID, 500, 5, 6);

                        // Clearing both dots keeps DrawRotatingRect from adding a drag angle
                        // afterwards. This happens only while the item's layer is still valid.
                        mouseDownDot = null;
                        mouseMovingDot = null;
                    }
                }
            }

            return (int)DealResult.CONTINUE;
        }
        /// <summary>
        /// 修改旋转角度
        /// <remarks>
        /// 修改旋转角度
        /// </remarks>
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            // Returns CANCEL only when there was a selection to drop; otherwise it returns
            // CONTINUE.
            if (curItem != null)
            {
                if (isRotating)
                {
                    // 擦除矩形并结束旋转
                    if (curItem.Layer.IsValid)
                    {
                        DrawRotatingRect();
                    }
                    isRotating = false;
                    mouseDownDot = null;
                    mouseMovingDot = null;
                }
                curItem = null;
                return (int)DealResult.CANCEL;
            }
            return (int)DealResult.CONTINUE;
        }
        /// <summary>
        /// 选择工具选择响应事件
        /// <remarks>
        /// 选择工具选择响应事件
        /// </remarks>
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // Failed or empty selections leave the current object unchanged.
            if (e.IsSuccess && e.SelSet != null && e.SelSet.Get().Count > 0)
            {
                #region 保留点和注记图层
                // Items from point layers are all kept. Items from annotation layers are kept only
                // when their geometry is a GeoAnno whose AnnType is Anno.
                SelectSet selectSet = new SelectSet();
                List<SelectSetItem> lst = e.SelSet.Get();
                foreach (SelectSetItem rd in lst)
                {
                    if (rd.Layer.GeometryType == GeomType.TypePoint)
                    {
                        selectSet.Append(rd.Layer, rd.IDList);
                    }
                    else if (rd.Layer.GeometryType == GeomType.TypeTextAnno)
                    {
                        // Annotation layers whose data is not an AnnotationCls add nothing.
                        IBasCls cls = rd.Layer.GetData();
                        AnnotationCls ann = cls as AnnotationCls;
                        if (ann != null)
                        {
                            List<long> IDList = new List<long>();
                            foreach (long annId in rd.IDList)
                            {
                                GeoAnno ga = ann.GetGeometry(annId) as GeoAnno;
                                if (ga != null && ga.AnnType == AnnType.Anno)
                                {
                                    IDList.Add(annId);
                                }
                            }
                            // A layer with no remaining ids is not appended, so the set may end up
                            // empty.
                            if (IDList.Count > 0)
                            {
                                // 添加点、文字

                                selectSet.Append(rd.Layer, IDList);
                            }
                        }
                    }
                }
                #endregion

                // 记录当前修改角度的对象所在图层和Id，不允许修改角度的对象
                MapLayer layer;
                long id = -1;
                // SingleSelect reduces the filtered set to one layer and id. When it returns
                // false, curItem and curItemRect keep their earlier values.
                if (CommMethods.SingleSelect(selectSet, mapControl, true, out layer, out id))
                {
                    // 开始闪烁被修饰的元素，完成修改操作提示
                    mapControl.StartFlash(layer, id, 500, 5, 6);
                    mapControl.Cursor = MyCursors.Rotate; // 设置光标状态
                    // Setting curItem makes the next left press start a drag instead of a
                    // selection.
                    curItem = new ItemInfo(layer, id);
                    // 计算对象范围矩形
                    IBasCls cls = layer.GetData();
                    // The extent is measured with the angle set to 0 and then the real angle is
                    // put back. That gives an unrotated box, which DrawRotatingRect rotates by the
                    // current angle.
                    if (cls is AnnotationCls)
                    {
                        AnnotationCls ann = cls as AnnotationCls;
                        TextAnno txtAnno = ann.GetGeometry(id) as TextAnno;
                        TextAnnInfo txtInfo = txtAnno.GetAnnInfo() as TextAnnInfo;
                        float angle = txtInfo.Angle;
                        txtInfo.Angle = 0;
                        txtAnno.SetAnnInfo(txtInfo);
                        // These updates go straight to the annotation class with its current
                        // attributes, outside the edit history, so only the angle is changed and
                        // then restored.
                        ann.Update(id, txtAnno, ann.GetAtt(id), txtInfo);

                        curItemRect = new Rect();
                        GeoPolygon geoPoly = new GeoPolygon();
                        TransParam moPar = OperTransformation.SetSourceSRef(mapControl.Transformation, layer);
                        // GetPntOrAnnRange fills curItemRect in the layer's coordinates set by
                        // SetSourceSRef; geoPoly is filled but not used afterwards.
                        GisMath.GetPntOrAnnRange(layer, id, mapControl.Transformation, ref curItemRect, ref geoPoly);
                        OperTransformation.ResumeSourceSRef(moPar);

                        txtInfo.Angle = angle;
                        txtAnno.SetAnnInfo(txtInfo);
                        // Writes the original angle back, so the measurement leaves the stored
                        // annotation as it was.
                        ann.Update(id, txtAnno, ann.GetAtt(id), txtInfo);
                    }
                    else if (cls is SFeatureCls)
                    {
                        SFeatureCls pntcls = cls as SFeatureCls;
                        // Points follow the same steps through their PntInfo. A class of any other
                        // type leaves curItemRect from an earlier selection.
                        PntInfo pntInfo = pntcls.GetInfo(id) as PntInfo;
                        float angle = pntInfo.Angle;
                        pntInfo.Angle = 0;
                        pntcls.UpdateInfo(id, pntInfo);
                        curItemRect = new Rect();
                        GeoPolygon geoPoly = new GeoPolygon();
                        TransParam moPar = OperTransformation.SetSourceSRef(mapControl.Transformation, layer);
                        GisMath.GetPntOrAnnRange(layer, id, mapControl.Transformation, ref curItemRect, ref geoPoly);
                        OperTransformation.ResumeSourceSRef(moPar);
                        pntInfo.Angle = angle;
                        pntcls.UpdateInfo(id, pntInfo);
                    }
                }
            }
        }
        /// <summary>
        /// 切换到文本工具激活事件
        /// <remarks>
        /// 切换到文本工具激活事件
        /// </remarks>
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ModifyAngleTool_Active(object sender, ToolEventArgs e)
        {
            bool hasEditLayer = false;
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // 检查是否存在可编辑的点注记图层
                List<MapLayer> layers = mapControl.ActiveMap.GetEditLayer(EditLayerType.EditTextAnnLayer|EditLayerType.EditPntLayer, SelectLayerControl.sellayerCanEdit);
                // The tool starts only when the active map has an editable text annotation or
                // point layer. Otherwise it shows a message and removes itself as the active tool.
                if (layers != null && layers.Count > 0)
                {
                    hasEditLayer = true;
                    mapControl.Cursor = MyCursors.Cross;          //设置光标状态
                    FlashSelectSet.EndFlash(mapControl); //结束闪烁
                    // Starting the selection tool lets the left-button forwarding in OnMouseDown
                    // and OnMouseUp work.
                    selectTool.Start();
                }
            }
            if (!hasEditLayer)
            {
                XMessageBox.Information(Resources.String_NoEditablePointAnnLayer);
                mapControl.SetBasTool(null);     //取消活动工具
            }
        }
        /// <summary>
        /// 切换到别的工具事件
        /// <remarks>
        /// 切换到别的工具事件
        /// </remarks>
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ModifyAngleTool_Unactive(object sender, ToolEventArgs e)
        {
            // Deactivation drops the object and pauses the selection tool. Activating again starts
            // it and resets the cursor.
            curItem = null;
            FlashSelectSet.EndFlash(mapControl);
            selectTool.Pause();
            mapControl.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 退出当前工具
        /// <remarks>
        /// 退出当前工具
        /// </remarks>
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        void ModifyAngleTool_Cancel(object sender, ToolEventArgs e)
        {
            // Cancel drops the object like deactivation, but calls Cancel on the selection tool
            // instead of Pause.
            curItem = null;
            FlashSelectSet.EndFlash(mapControl);
            selectTool.Cancel();
        }
        /// <summary>
        /// 刷新后响应事件
        /// <remarks>
        /// 刷新后响应事件
        /// </remarks>
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void ModifyAngleTool_PostRefresh(object sender, ToolEventArgs e)
        {
            // 调用元素选择工具刷新事件
            selectTool.PostRefresh();

            // After a refresh, a removed layer drops the selection. During a drag the outline is
            // drawn again so it is visible on the repainted map and the next XOR draw can erase
            // it.
            if (null != curItem)
            {
                // 判断标记元素所在图层是否已经移除
                if (!curItem.Layer.IsValid)
                {
                    curItem = null;
                    return;
                }
                if (isRotating)
                {
                    DrawRotatingRect();
                }
            }
        }
        /// <summary>
        /// 绘制当前对象的已知坐标范围最小外接矩形
        /// <remarks>
        /// 绘制当前对象的已知坐标范围最小外接矩形
        /// </remarks>
        /// </summary>
        private void DrawRotatingRect()
        {
            // Drawing is XOR, so two calls with the same state leave the screen as it was; callers
            // rely on that to erase. It needs a non-null curItem whenever curItemRect is set.
            if (null != curItemRect)
            {
                Dot pnt = null;
                double rAngle = 0;
                bool isHzpl = true;
                DataEditOper editOper = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                // 旋转的元素是注记
                if (curItem.Layer.GeometryType == GeomType.TypeTextAnno)
                {
                    TextAnno textAnno = editOper.GetAnnDat(curItem.Layer, curItem.ItemID) as TextAnno;
                    pnt = textAnno.AnchorDot;
                    // 注记实际上之前有角度,所以还要加上之前的角度
                    TextAnnInfo textInfo = textAnno.GetAnnInfo() as TextAnnInfo;
                    // The stored angle is in degrees and is converted to radians for Math.Sin and
                    // Math.Cos.
                    rAngle = textInfo.Angle * Math.PI / 180;
                    //判断注记是否字符进行了立体显示
                    isHzpl = textInfo.IsHzpl;
                    // During a drag the angle between the two mouse dots, as seen from the anchor,
                    // is added, so the outline follows the mouse before anything is saved.
                    if (mouseDownDot != null && mouseMovingDot != null)
                    {
                        // 计算当前标准坐标在标注锚点的角度
                        double tanAngle;
                        GisMath.ComputeAngle(pnt, mouseDownDot, out tanAngle);
                        // 计算当前鼠标点坐标角度
                        double tang;
                        GisMath.ComputeAngle(pnt, mouseMovingDot, out tang);
                        // 计算是矩形已经旋转的角度
                        rAngle += tang - tanAngle;
                    }
                    // 将锚点转换为逻辑坐标
                    Dot[] dotList = new Dot[]{new Dot(), new Dot(),
                        new Dot(), new Dot(),new Dot()};
                    // The anchor is the first corner of the outline.
                    dotList[0] = pnt;
                    // With a projected transformation the anchor is converted through Lp2Mp, and
                    // falls back to the origin if that fails.
                    if (mapControl.Transformation.IsProjTrans)
                    {
                        TransParam moPar = OperTransformation.SetSourceSRef(mapControl.Transformation, curItem.Layer);
                        Dot lp = CoordinateTran.Lp2Mp(mapControl.Transformation, (MapLayer)null, pnt);
                        if (null == lp)
                        {
                            lp = new Dot(0d, 0d);
                        }
                        dotList[0].X = lp.X;
                        dotList[0].Y = lp.Y;
                        OperTransformation.ResumeSourceSRef(moPar);
                    }
                    // Width and height come from the unrotated extent.
                    double w = curItemRect.XMax - curItemRect.XMin;
                    double h = curItemRect.YMax - curItemRect.YMin;
                    // dotList[3] lies w along the direction rAngle from the anchor, and dotList[1]
                    // lies h along the perpendicular; IsHzpl flips that perpendicular. Example:
                    // anchor (0,0), rAngle 0, w 4, h 1 gives (0,1) and (4,0), or (0,-1) when
                    // IsHzpl is false.
                    dotList[1].X = dotList[0].X + h * Math.Sin(rAngle)*(isHzpl?-1:1);
                    dotList[1].Y = dotList[0].Y + h * Math.Cos(rAngle)*(isHzpl?1:-1);
                    dotList[3].X = dotList[0].X + w * Math.Cos(rAngle);
                    dotList[3].Y = dotList[0].Y + w * Math.Sin(rAngle);
                    // The opposite corner is dotList[1] + dotList[3] - dotList[0], which gives
                    // (4,1) in the example; dotList[4] repeats the anchor to close the outline.
                    dotList[2].X = dotList[1].X + dotList[3].X - dotList[0].X;
                    dotList[2].Y = dotList[1].Y + dotList[3].Y - dotList[0].Y;
                    dotList[4] = dotList[0];
                    // Four XOR lines are drawn between consecutive corners, ending with EndNoBlt.
                    EditXORDraw xorDraw = new EditXORDraw(mapControl.Display);
                    xorDraw.Begin(IntPtr.Zero);
                    for (int i = 0; i < 4; i++)
                    {
                        xorDraw.DrawLine(dotList[i], dotList[i + 1], true);
                    }
                    xorDraw.EndNoBlt();
                }
                else
                {
                    // 根据id得到原始角度
                    Dot[] dot;
                    // The point's first position is the rotation center. When the geometry has no
                    // positions, pnt stays null.
                    editOper.GetGeomPos(curItem.Layer, curItem.ItemID, out dot);
                    if (null != dot && dot.Length > 0)
                    {
                        pnt = dot[0];
                    }
                    // 点实际上之前有角度,所以还要加上之前的角度
                    PntInfo pntInfo = editOper.GetPntInfo(curItem.Layer, curItem.ItemID);
                    // As for annotations, the outline starts at the stored angle, converted to
                    // radians, and the drag angle is added to it.
                    rAngle = pntInfo.Angle * Math.PI / 180;
                    if (mouseDownDot != null && mouseMovingDot != null)
                    {
                        // 计算当前标准坐标在标注锚点的角度
                        double tanAngle;
                        GisMath.ComputeAngle(pnt, mouseDownDot, out tanAngle);
                        // 计算当前鼠标点坐标角度
                        double tang;
                        GisMath.ComputeAngle(pnt, mouseMovingDot, out tang);
                        // 计算是矩形已经旋转的角度
                        rAngle += tang - tanAngle;
                    }
                    Dot[] dotList = new Dot[]{new Dot(), new Dot(),
                        new Dot(), new Dot(),new Dot() };
                    // 计算长方形旋转后的角度
                    double minx = curItemRect.XMin;
                    double miny = curItemRect.YMin;
                    // Unlike annotations, the point's box starts at the extent's minimum corner
                    // rather than at the anchor.
                    dotList[0] = new Dot(minx, miny);
                    // For projected maps the converted coordinates are written into pnt's own X
                    // and Y.
                    if (mapControl.Transformation.IsProjTrans)
                    {
                        TransParam moPar = OperTransformation.SetSourceSRef(mapControl.Transformation, curItem.Layer);
                        Dot lp = CoordinateTran.Lp2Mp(mapControl.Transformation, (MapLayer)null, pnt);
                        if (null == lp)
                        {
                            lp = new Dot(0d, 0d);
                        }
                        pnt.X = lp.X;
                        pnt.Y = lp.Y;
                        OperTransformation.ResumeSourceSRef(moPar);
                    }
                    double w = curItemRect.XMax - curItemRect.XMin;
                    double h = curItemRect.YMax - curItemRect.YMin;

                    double x1 = minx;
                    double y1 = miny;
                    // Each of the four extent corners is rotated about pnt by rAngle, so the box
                    // turns around the point's position and not around one of its corners.
                    GisMath.RotateDot(ref x1, ref y1, pnt.X, pnt.Y, rAngle);
                    dotList[0].X = x1;
                    dotList[0].Y = y1;
                    x1 = minx + w;
                    y1 = miny;
                    GisMath.RotateDot(ref x1, ref y1, pnt.X, pnt.Y, rAngle);
                    dotList[1].X = x1;
                    dotList[1].Y = y1;
                    x1 = minx + w;
                    y1 = miny + h;
                    GisMath.RotateDot(ref x1, ref y1, pnt.X, pnt.Y, rAngle);
                    dotList[2].X = x1;
                    dotList[2].Y = y1;
                    x1 = minx;
                    y1 = miny + h;
                    GisMath.RotateDot(ref x1, ref y1, pnt.X, pnt.Y, rAngle);
                    dotList[3].X = x1;
                    dotList[3].Y = y1;
                    // Closes the outline by repeating the first rotated corner.
                    dotList[4] = dotList[0];
                    EditXORDraw xorDraw = new EditXORDraw(mapControl.Display);
                    xorDraw.Begin(IntPtr.Zero);
                    for (int i = 0; i < 4; i++)
                    {
                        xorDraw.DrawLine(dotList[i], dotList[i + 1], true);
                    }
                    xorDraw.EndNoBlt();
                }
            }
        }
    }
}
