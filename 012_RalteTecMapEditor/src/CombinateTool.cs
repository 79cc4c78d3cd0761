/*
 * A map-editing tool that merges several selected objects of one layer into a single object. It
 * wraps a SelectTool: it forwards mouse input to it and listens for its Selected event. On each
 * selection it rewrites the select set so it holds the IDs of only one point, line or region
 * layer. Holding Ctrl adds new IDs to the list captured in OnMouseDown. A right-click with one
 * layer and at least two IDs opens CombinateForm and runs the merge between EditHistory.Start and
 * End, then raises DataChanged. Every right-click ends by clearing the selection and stopping the
 * flash.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GISControl;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor
{
    public class CombinateTool : GISBasTool
    {
        MapControl m_control;
        /// <summary>
        /// Inner selection tool that does the hit-testing; this tool's lifecycle events and mouse
        /// input are all passed through to it.
        /// </summary>
        SelectTool m_SelectTool;

        /// <summary>
        /// Raised after every merge attempt made from the context menu, whether or not the merge
        /// succeeded.
        /// </summary>
        public event DataChangedHandler DataChanged;

        /// <summary>
        /// Copy of the selection taken on a Ctrl mouse-down; null after any mouse-down without
        /// Ctrl, which makes the next selection start fresh.
        /// </summary>
        private SelectSetItem m_LastSelectSetItem = null;

        public CombinateTool(MapControl control, Transformation trans = null)
        {
            m_control = control;
            // The inner tool selects geometry objects across all layers, using the control's own
            // Transformation.
            SelectOption opt = new SelectOption();
            opt.DataType = SelectDataType.GeomObjs;
            opt.LayerCtrl = SelectLayerControl.All;
            opt.SelMode = SelectMode.Rule;
            opt.UnMode = UnionMode.Branch;

            m_SelectTool = new SelectTool(control, SelectType.Geomobj, opt, GeoDataBase.SpaQueryMode.Bound, control.Transformation);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);
            // The lifecycle handlers are wired so that activating, pausing, cancelling or
            // refreshing this tool does the same to the inner SelectTool.
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            Plugin.ComOperTipMessage msg = new Plugin.ComOperTipMessage(18, control);
            msg.Process();
        }

        /// <summary>
        /// Stops any earlier flash before restarting selection, then flashes whatever is already
        /// selected so it stays visible.
        /// </summary>
        void tool_Active(object sender, GISEventArgs e)
        {
            //如果原来由编辑浮动点工具选中的要素，则清除
            m_control.EndFlash();

            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        void tool_Unactive(object sender, GISEventArgs e)
        {
            m_SelectTool.Pause();
        }

        void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
        }

        void tool_PostRefresh(object sender, GISEventArgs e)
        {
            m_SelectTool.PostRefresh();
        }

        public int Start()
        {
            return 1;
        }
        /// <summary>
        /// The check uses equality with Keys.Control, so only Ctrl on its own counts; Ctrl+Shift
        /// takes the else branch and discards the snapshot.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            //点下鼠标左键同时按下Ctrl键时，记录已经选中的要素对象，
            //以便在接下来进行选择操作时，选中多个要素
            if (Control.ModifierKeys == Keys.Control)
            {
                SelectSet activeset = m_control.ActiveMap.GetSelectSet();
                if (activeset != null)
                {
                    List<SelectSetItem> listSelectItem = activeset.Get();
                    if (listSelectItem != null)
                    {
                        foreach (SelectSetItem subItem in listSelectItem)
                        {
                            // Only the first item whose layer is a line, point or region layer is
                            // kept. Its IDs are copied into a new list so later edits to the
                            // snapshot do not change the select set item.
                            if (subItem.Layer.GeometryType == GeomType.Line ||
                                subItem.Layer.GeometryType == GeomType.Point ||
                                subItem.Layer.GeometryType == GeomType.Region)
                            {
                                m_LastSelectSetItem = new SelectSetItem();
                                m_LastSelectSetItem.IDList = new List<long>();
                                m_LastSelectSetItem.Layer = subItem.Layer;
                                m_LastSelectSetItem.IDList.AddRange(subItem.IDList);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                m_LastSelectSetItem = null;
            }

            return m_SelectTool.OnMouseDown(sender, e);
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return m_SelectTool.OnMouseUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return m_SelectTool.OnMouseMove(sender, e);
        }

        /// <summary>
        /// Double-click, wheel and key input are not forwarded to the select tool; each of these
        /// handlers just returns 0.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Merging is offered only when the selection is a single layer item with at least two IDs,
        /// for example IDs 4, 9 and 12. First passes 4, Last passes 12 (index Count - 1), and New
        /// passes 0 with true. Returns 1 whenever the dialog was shown, even if it was cancelled,
        /// and 0 otherwise.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            int result = 0;
            if (m_control.ActiveMap != null)
            {
                SelectSet selset = m_control.ActiveMap.GetSelectSet();
                if (selset != null)
                {
                    List<SelectSetItem> items = selset.Get();
                    if (items != null &&
                        items.Count == 1 &&
                        items[0].IDList.Count >= 2)
                    {
                        CombinateForm form = new CombinateForm();
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            CombinateType type = form.GetCombinateType();
                            // The map handle is appended after Start, and End comes after the
                            // switch, so all three merge kinds are recorded between the same
                            // Start/End pair.
                            m_control.EditHistory.Start(this.ToString());
                            m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                            GeoMap.EditUtility.DataEditOper oper = new GeoMap.EditUtility.DataEditOper(selset, m_control.EditHistory);
                            bool b = false;
                            switch (type)
                            {
                                case CombinateType.First:
                                    b = oper.Combinate(items[0].IDList[0], false);
                                    break;
                                case CombinateType.Last:
                                    b = oper.Combinate(items[0].IDList[items[0].IDList.Count - 1], false);
                                    break;
                                case CombinateType.New:
                                    b = oper.Combinate(0, true);
                                    break;
                            }
                            m_control.EditHistory.End();
                            // DataChanged fires even when the merge returned false; the map is
                            // refreshed only on success.
                            if (DataChanged != null)
                                DataChanged(this, new EventArgs());
                            if (b)
                            {
                                m_control.TryRefresh();
                            }
                        }
                        result = 1;
                    }
                }
            }

            // Runs whether or not the dialog appeared, so a right-click always leaves an empty,
            // unflashed selection.
            if (m_control.ActiveMap != null)
            {
                SelectSet selset = m_control.ActiveMap.GetSelectSet();
                if (selset != null)
                    selset.Clear();
            }
            m_control.EndFlash();
            return result;
        }

        public override int SubType
        {
            get { return 0; }
        }

        /// <summary>
        /// With Ctrl held and a snapshot present, IDs from the new selection on the snapshot's
        /// layer are added if not already present. For example, a snapshot of {5, 7} plus a new {7,
        /// 9} gives {5, 7, 9}. Items from other layers are ignored. Because the next Ctrl
        /// mouse-down copies this rebuilt select set, repeated Ctrl-clicks keep adding to it.
        /// </summary>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                SelectSet selset = e.SelSet;
                if (null != selset)
                {
                    //判断当前是否按下Ctrl键，如果按下Ctrl键，则进行复合选择
                    List<SelectSetItem> items = selset.Get();
                    if (Control.ModifierKeys == Keys.Control && m_LastSelectSetItem != null)
                    {
                        foreach (SelectSetItem subItem in items)
                        {
                            if (subItem.Layer.Handle == (m_LastSelectSetItem.Layer as GeoMap.DocumentItem).Handle)   //此处为了规避编译器版本不一致的问题，写handle的比较方式
                            {
                                foreach (long oid in subItem.IDList)
                                {
                                    if (!m_LastSelectSetItem.IDList.Contains(oid))
                                    {
                                        m_LastSelectSetItem.IDList.Add(oid);
                                    }
                                }
                                break;
                            }
                        }
                        selset.Clear();
                        // The select set is rebuilt from the snapshot alone, so it holds exactly
                        // one layer item.
                        selset.Append(m_LastSelectSetItem.Layer, m_LastSelectSetItem.IDList);
                        m_control.FlashSelectSet();
                    }
                    else
                    {
                        //舍弃先前将所有要素都进行选择的方式，只保留选择的一个要素
                        //由于原来代码进行selset.Append(m_LastSelectSetItem.Layer, m_LastSelectSetItem.IDList)导致选择的要素在选择中有多个内容，
                        //为了防止出现以上情况，故增加判断
                        foreach (SelectSetItem subItem in items)
                        {
                            // Without Ctrl, only the first point, line or region item survives. If
                            // there is none, the selection is emptied and the flash stopped.
                            if (subItem.Layer.GeometryType == GeomType.Line ||
                                subItem.Layer.GeometryType == GeomType.Point ||
                                subItem.Layer.GeometryType == GeomType.Region)
                            {
                                selset.Clear();
                                selset.Append(subItem.Layer, subItem.IDList);
                                m_control.FlashSelectSet();
                                return;
                            }
                        }
                        selset.Clear();
                        m_control.EndFlash();
                    }
                }
            }
        }
    }
}
