/*
 * Joins two text annotations on the map: the user picks a first and then a second text annotation,
 * and the second one's text is appended to the first before the second is deleted. Mouse input
 * goes to an embedded SelectTool, whose Selected callback filters each selection down to text
 * annotations in annotation layers. The first pick is kept in firstItem and flashed. The second
 * pick runs ConnectAnnText inside the map's edit history, raises DataChanged, refreshes the map
 * and clears firstItem so a new pair can begin. Activation requires at least one editable
 * annotation layer, and Cancel drops a pending first pick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 连接注记文本交互工具
    /// </summary>
    class ConnectAnnTextTool : GISBasTool
    {
        /// <summary>
        /// Holds the pending first pick; null means the tool is waiting for the first annotation of
        /// a pair. It is cleared after a join or on Cancel, but not on Unactive, so a pick survives
        /// deactivation.
        /// </summary>
        private ItemInfo firstItem = null;
        private MapControl mapControl;
        private SelectTool selectTool;
        private PntOperTipMessage operPntTipMessage = null;
        /// <summary>
        /// 数据变化的处理方法
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="control">控件对象</param>
        public ConnectAnnTextTool(MapControl control)
        {
            mapControl = control;

            if (control != null)
            {
                // The select tool and tip message are only created when a control is given. Every
                // mouse handler and event handler below relies on selectTool existing.
                SelectOption selectOpt = new SelectOption();
                selectOpt.DataType = SelectDataType.enumSelectDataLayerAnno;       //只能选择注记数据
                selectOpt.LayerCtrl = SelectLayerControl.enumSelectLayerNormal;    //用户控制的普通图层
                selectOpt.SelMode = SelectMode.enumSelectModeUnion;                 //框选
                selectOpt.UnMode = UnionMode.enumUnionModeAnd | UnionMode.enumUnionModeOr; //相交或相离

                selectTool = new SelectTool(mapControl, SelectType.enumSelectAuto, selectOpt, SpaQueryMode.enumSpaQuerySpatial, mapControl.Transformation);
                selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

                operPntTipMessage = new PntOperTipMessage(
                    12, control);

                // Process is called here, again after each non-empty selection, and again after
                // each completed join.
                operPntTipMessage.Process();
            }

            this.Active += new ToolEventHandler(ConnectAnnTextTool_Active);
            this.Unactive += new ToolEventHandler(ConnectAnnTextTool_Unactive);
            this.Cancel += new ToolEventHandler(ConnectAnnTextTool_Cancel);
            this.PostRefresh += new ToolEventHandler(ConnectAnnTextTool_PostRefresh);
        }

        public override int SubType
        {
            get { return 1; }
        }
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a selection, while move and up events are always
            // forwarded so a drag in progress is tracked to its end.
            if (MouseButtons.Left == e.Button)
            {
                selectTool.OnMouseDown(sender, e);
            }
            return 0;
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            selectTool.OnMouseMove(sender, e);
            return 0;
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            selectTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 选择工具选择执行方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                // Builds a fresh set of candidates from this selection only, and leaves the raw
                // event set untouched.
                SelectSet selSet = new SelectSet();
                List<SelectSetItem> allItemList = e.SelSet.Get();
                if (allItemList.Count > 0 && operPntTipMessage != null)
                {
                    operPntTipMessage.Process();
                }
                foreach (SelectSetItem setItem in allItemList)
                {
                    // Layers whose data is not an annotation class are skipped entirely.
                    AnnotationCls cls = setItem.Layer.GetData() as AnnotationCls;

                    if (cls != null)
                    {
                        List<long> idList = new List<long>();
                        foreach (long id in setItem.IDList)
                        {
                            GeoAnno anno = cls.GetGeometry(id) as GeoAnno;
                            // Only text annotations qualify, so other annotation types in the same
                            // box are ignored.
                            if (anno.AnnType == AnnType.AT_Text)
                            {
                                // Drops the annotation already chosen as the first pick, matched
                                // by both layer URL and ID. For example, with firstItem at URL X
                                // and ID 7, ID 7 in layer X is excluded while ID 7 in layer Y is
                                // kept, so the same text cannot be joined to itself.
                                if (firstItem == null ||
                                    (firstItem != null && !(setItem.Layer.URL == firstItem.Layer.URL && firstItem.ItemID == id)))
                                {
                                    idList.Add(id);
                                }
                            }
                        }
                        // Layers left with no qualifying IDs are not appended, so selSet may end
                        // up empty.
                        if (idList.Count > 0)
                        {
                            selSet.Append(setItem.Layer, idList);
                        }
                    }
                }
                // The first pick is only stored if SingleSelect succeeds on the filtered set.
                // Otherwise firstItem stays null and the next selection is treated as a first pick
                // again.
                if (firstItem == null)
                {
                    long num1 = -1;
                    MapLayer layer1;
                    if (CommMethods.SingleSelect(selSet, mapControl, true, out layer1, out num1))
                    {
                        firstItem = new ItemInfo(layer1, num1);
                    }
                    if (firstItem != null)
                    {
                        mapControl.StartFlash(firstItem.Layer, firstItem.ItemID, 500, 5, 6);
                    }
                }
                else
                {
                    long num2 = -1;
                    MapLayer layer2;

                    // For the second pick, nothing happens unless SingleSelect succeeds. In that
                    // case firstItem is kept and the user can try again.
                    if (CommMethods.SingleSelect(selSet, mapControl, true, out layer2, out num2))
                    {
                        ItemInfo secondItem = new ItemInfo(layer2, num2);

                        mapControl.StartFlash(secondItem.Layer, secondItem.ItemID, 500, 5, 6);

                        DataEditOper oper = new DataEditOper(new SelectSet(), mapControl.EditHistory);
                        // The join is recorded in the map's edit history between Start and End,
                        // together with the active map's device environment.
                        mapControl.EditHistory.Start(this.ToString());
                        mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                        ConnectAnnText(firstItem, secondItem);
                        mapControl.EditHistory.End();

                        // Stops the flashing of the picked annotations before the refresh.
                        FlashSelectSet.EndFlash(mapControl);

                        if (DataChanged != null)
                        {
                            DataChanged(this, new EventArgs());
                        }
                        mapControl.TryRefresh();

                        // Resets the pair so the next selection begins a new join.
                        selSet.Clear();
                        firstItem = null;
                        if (operPntTipMessage != null)
                        {
                            operPntTipMessage.Process();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 工具激活方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectAnnTextTool_Active(object sender, ToolEventArgs e)
        {
            // Stays false unless the active map has an editable annotation layer under normal user
            // layer control.
            bool exist = false;
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                Map activeMap = mapControl.ActiveMap;
                if (activeMap != null)
                {
                    List<MapLayer> layerList = activeMap.GetEditLayer(EditLayerType.enumAnno,
                        SelectLayerControl.enumSelectLayerNormal);
                    if (layerList != null && layerList.Count > 0)
                    {
                        exist = true;
                        mapControl.Cursor = MyCursors.AnnTextOperate;
                        // Clears any leftover flashing before selection starts.
                        FlashSelectSet.EndFlash(mapControl);
                        selectTool.Start();
                    }
                }
            }

            if (!exist)
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_NoAnnClsLayer);
                // With no annotation layer to edit, the tool removes itself from the control after
                // telling the user.
                mapControl.SetBasTool(null);
            }
        }
        /// <summary>
        /// 工具失效方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectAnnTextTool_Unactive(object sender, ToolEventArgs e)
        {
            // Pauses selection and restores the default cursor. The pending first pick is kept.
            selectTool.Pause();
            mapControl.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 工具取消方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectAnnTextTool_Cancel(object sender, ToolEventArgs e)
        {
            selectTool.Cancel();
            // Cancelling also forgets the first pick, so the next selection starts a new pair.
            firstItem = null;
        }
        /// <summary>
        /// 工具地图刷新后方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectAnnTextTool_PostRefresh(object sender, ToolEventArgs e)
        {
            selectTool.PostRefresh();
        }

        #region 特殊方法
        /// <summary>
        /// Appends item2's text to item1 and deletes item2, in place. The DataEditOper is built on
        /// a set holding only item2, so Delete removes that annotation. For example, texts "Ab" and
        /// "cd" leave a single annotation reading "Abcd". If either item is null, nothing is done.
        /// </summary>
        private void ConnectAnnText(ItemInfo item1, ItemInfo item2)
        {
            if (item1 != null && item2 != null)
            {
                SelectSet selSet = new SelectSet();
                List<long> idList = new List<long>();
                idList.Add(item2.ItemID);
                selSet.Append(item2.Layer, idList);
                DataEditOper oper = new DataEditOper(selSet, mapControl.EditHistory);

                mapControl.EditHistory.Start(this.ToString());
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                GeoAnno anno1 = oper.GetAnnDat(item1.Layer, item1.ItemID);
                GeoAnno anno2 = oper.GetAnnDat(item2.Layer, item2.ItemID);
                if (anno1 != null && anno2 != null)
                {
                    // Order matters: item1's text comes first, then item2's, then the combined
                    // text is written to item1.
                    anno1.Text = anno1.Text + anno2.Text;
                    // Deletion only happens after the update succeeds, so a failed update leaves
                    // both annotations unchanged.
                    if (oper.UpdateAnnString(item1.Layer, item1.ItemID, anno1))
                    {
                        oper.Delete();
                    }
                }
                mapControl.EditHistory.End();

                FlashSelectSet.EndFlash(mapControl);

                mapControl.TryRefresh();
                // Empties the active map's selection so the joined or deleted items do not stay
                // selected.
                mapControl.ActiveMap.GetSelectSet().Clear();
            }
        }
        #endregion
    }
}
