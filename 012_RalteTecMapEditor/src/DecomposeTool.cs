/*
 * A map-editing tool that splits one selected compound object into its parts. It wraps a
 * SelectTool the same way the merge tool does, forwarding mouse input and lifecycle events. For
 * WFS layers it first gives the selection transformation the layer's spatial reference. When a
 * selection holds exactly one object, that object is decomposed right away. With two or more
 * objects in any layers, SingleSelectOidForm lets the user pick one. DecomposeOid runs the split
 * between EditHistory.Start and End, raises DataChanged, and on success shows the operation tip
 * again.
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
    public class DecomposeTool : GISBasTool
    {
        MapControl m_control;
        SelectTool m_SelectTool;

        public event DataChangedHandler DataChanged;

        /// <summary>
        /// Kept after construction so the same tip object can be processed again after each
        /// successful decompose.
        /// </summary>
        Plugin.ComOperTipMessage operComTipMessage = null;

        public DecomposeTool(MapControl control, Transformation trans = null)
        {
            m_control = control;
            SelectOption opt = new SelectOption();
            opt.DataType = SelectDataType.GeomObjs;
            opt.LayerCtrl = SelectLayerControl.All;
            opt.SelMode = SelectMode.Rule;
            opt.UnMode = UnionMode.Branch;

            //选择模式时跟源图的坐标系保持一致
            Transformation trans2 = control.Transformation;
            // Only the first editable vector layer is checked. Its spatial reference is set as the
            // source only when its class type is WFSLayer; otherwise trans2 is used as it is.
            Map activeMap = m_control.ActiveMap;
            if (activeMap != null)
            {               
                List<MapLayer> listEditLayer = activeMap.GetEditLayer(EditLayerType.Vector, SelectLayerControl.All);
                if (listEditLayer != null && listEditLayer.Count > 0)
                {
                    VectorLayer vecLayer = listEditLayer[0] as VectorLayer;
                    if (vecLayer != null && vecLayer.ClsType == GeoDataBase.XClsType.WFSLayer)
                    {
                        trans2.SetSourceSRef(vecLayer.GetSrefInfo());
                    }
                }
            }

            m_SelectTool = new SelectTool(control, SelectType.Geomobj, opt, GeoDataBase.SpaQueryMode.Bound, trans2);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);

            operComTipMessage = new Plugin.ComOperTipMessage(19, control);
            operComTipMessage.Process();
        }

        /// <summary>
        /// Stops any earlier flash before restarting selection, then flashes the current select
        /// set.
        /// </summary>
        void tool_Active(object sender, GISEventArgs e)
        {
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
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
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
        /// The context menu does nothing here; decomposing is started directly by a selection, not
        /// by a right-click.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        public override int SubType
        {
            get { return 0; }
        }

        /// <summary>
        /// Empty or null selections return early. If the selection has two or more IDs, the user
        /// picks one in the form. If it is exactly one item with one ID, that object is used. Any
        /// other shape, such as one item with an empty ID list, leaves the selection untouched.
        /// </summary>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                SelectSet selset = e.SelSet;
                if (null == selset)
                {
                    return;
                }
                List<SelectSetItem> listSelectSetItem = selset.Get();
                if (listSelectSetItem == null)
                {
                    return;
                }
                if (ShowSingleSelectOidForm(listSelectSetItem))
                {
                    using (SingleSelectOidForm form = new SingleSelectOidForm(selset, m_control))
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        //增加成功后显示打散信息-比照“合并”功能
                        if (DecomposeOid(form.Layer, form.Oid))
                        {
                            if (operComTipMessage != null)
                            {
                                operComTipMessage.Process();
                                operComTipMessage.Process(MouseButtons.Right);
                            }
                        }
                        // The selection is cleared after an OK from the form whether or not the
                        // decompose succeeded; a cancelled form leaves it in place.
                        selset.Clear();
                    }
                }
                else
                {
                    if (listSelectSetItem.Count == 1
                        && listSelectSetItem[0].IDList.Count == 1)
                    {
                        //增加成功后显示打散信息-比照“合并”功能
                        if (DecomposeOid(listSelectSetItem[0].Layer, listSelectSetItem[0].IDList[0]))
                        {
                            if (operComTipMessage != null)
                            {
                                operComTipMessage.Process();
                                operComTipMessage.Process(MouseButtons.Right);
                            }
                        }
                        // Cleared after the attempt whatever DecomposeOid returned.
                        selset.Clear();
                    }
                }
                
            }
        }

        /// <summary>
        /// Counts IDs across all items and stops at the second one. Items {3} and {8} give true, a
        /// single item {4} gives false, and an empty list gives false.
        /// </summary>
        bool ShowSingleSelectOidForm(List<SelectSetItem> ssis)
        {
            int count = 0;
            foreach (SelectSetItem item in ssis)
            {
                foreach (long oid in item.IDList)
                {
                    count++;
                    if (count >= 2)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false without touching the edit history when the control or layer is null.
        /// Otherwise it builds a fresh select set holding only this one oid, so other selected
        /// objects are left alone. DataChanged is raised even when Decompose returns false.
        /// </summary>
        bool DecomposeOid(MapLayer layer, long oid)
        {
            bool result = false;
            if (null == m_control || null == layer)
            {
                return result;
            }
            m_control.EditHistory.Start(this.ToString());
            m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
            SelectSet selset = new SelectSet();
            List<long> oids = new List<long>();
            oids.Add(oid);
            selset.Append(layer, oids);
            GeoMap.EditUtility.DataEditOper oper = new GeoMap.EditUtility.DataEditOper(selset, m_control.EditHistory);
            result = oper.Decompose();

            m_control.EditHistory.End();
            if (DataChanged != null)
                DataChanged(this, new EventArgs());

            return result;
        }
    }
}
