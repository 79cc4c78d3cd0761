/*
 * Copies the selected features of the active map into an editing operation as soon as the tool is
 * activated. The constructor registers the active map with the edit history, subscribes to the
 * Active event and shows a tip message. On activation, CopyTool_Active checks for editable vector
 * layers and hands the current selection to CopySet. CopySet runs the copy inside an edit-history
 * Start/End pair, stores the operation as AppDomain data where any code in the process can read
 * it, and raises StateChanged. The input-event overrides do nothing, so all work happens at
 * activation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 复制要素工具类
    /// </summary>
    public class CopyData : GISBasTool
    {
        #region 全局变量/事件
        //状态改变事件
        public event ToolStateChangedHandler StateChanged;
        ///<summary>
        ///地图控件
        ///</summary>
        private MapControl mapCtrl = null;
        ///<summary>
        ///地图变换参数
        ///</summary>
        private Transformation trans = null;
        #endregion
        #region 构造函数



        ///<summary>
        ///复制要素工具类实例化
        ///</summary>
        ///<param name="control">地图控件</param>
        ///<param name="trans">地图变换</param>  
        public CopyData(MapControl control, Transformation trans)
        {
            // When no transformation is passed and a control exists, the control's own
            // transformation is used.
            mapCtrl = control;
            if (trans == null && mapCtrl != null)
            {
                this.trans = mapCtrl.Transformation;
            }

            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                // Registers the active map's handle with the edit history before any copy records
                // into it.
                mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);
            }
            // The copy is driven by activation rather than by mouse or key input.
            this.Active += new ToolEventHandler(CopyTool_Active);

            ComOperTipMessage tipMes = new ComOperTipMessage(1, control);
            tipMes.Process();
        }
        #endregion

        #region 私有属性
        ///<summary>
        ///当前图层中选中的地图要素选择集
        ///</summary>
        private SelectSet SelSet
        {
            get
            {
                SelectSet selectSet = null;
                // Yields null when there is no control or active map, and each read fetches the
                // selection anew from the map.
                if (mapCtrl != null && mapCtrl.ActiveMap != null)
                    selectSet = mapCtrl.ActiveMap.GetSelectSet();
                return selectSet;
            }
        }
        #endregion

        #region 事件响应
        /// <summary>
        /// 复制选择集
        /// </summary>
        private void CopySet(SelectSet selSet)
        {
            if (selSet != null)
            {
                List<GeoMap.SelectSetItem> tSelSt = selSet.Get();
                // A null or empty selection returns without opening a history entry, so no empty
                // Start/End pair is recorded.
                if (tSelSt != null && tSelSt.Count > 0)
                {
                    // Start and End enclose both the copy and the StateChanged notification, so
                    // handlers run while the entry is still open.
                    mapCtrl.EditHistory.Start(this.ToString());
                    GeoMap.EditUtility.DataEditOper copyEditOper = new GeoMap.EditUtility.DataEditOper(selSet, mapCtrl.EditHistory);
                    copyEditOper.Copy();
                    //通知可编辑图层控制工具，可粘贴状态改变
                    System.AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", copyEditOper);
                    // Clearing the cut slot leaves the copy as the only pending operation, so an
                    // earlier cut is not kept alongside it.
                    System.AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);

                    if (StateChanged != null)
                    {
                        // Handlers receive null event arguments and must read the new state from
                        // the AppDomain slots themselves.
                        StateChanged.Invoke(this, null);
                    }
                    mapCtrl.EditHistory.End();
                }

            }
        }

        ///<summary>
        ///CopyTool激活事件方法
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">事件参数</param>
        private void CopyTool_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            bool flag = false;

            //有可编辑图层且有可编辑要素
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
            {
                Map map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    // Asks for vector layers that are editable and selectable, and any such layer
                    // counts.
                    List<MapLayer> l = map.GetEditLayer(EditLayerType.ELT_VECTOR, SelectLayerControl.SLC_SELECTABLE);
                    if (l != null && l.Count > 0)
                    {
                        // The flag is set as soon as such a layer exists, so an empty selection
                        // still leaves the tool active, just with nothing copied.
                        flag = true;
                        if (SelSet.Get().Count > 0)
                        {
                            CopySet(SelSet);//存储到系统缓冲区中
                        }

                    }
                }
            }
            if (!flag)
            {
                // With no such layer, the tool removes itself from the control and nothing is
                // copied.
                mapCtrl.SetBasTool(null);
            }
        }
        #endregion

        #region 重写父类方法
        ///<summary>
        ///键盘按下事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">键盘事件参数</param>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // Every input override returns 0 and does no work, since the copy has already run on
            // activation.
            return 0;
        }

        ///<summary>
        ///鼠标按下事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">鼠标事件参数</param>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            return 0;
        }

        ///<summary>
        ///鼠标移动事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">鼠标事件参数</param>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return 0;
        }

        ///<summary>
        ///鼠标抬起事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">鼠标事件参数</param>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            return 0;
        }

        ///<summary>
        ///右键菜单事件
        ///</summary>
        ///<param name="X">鼠标位置x坐标</param>
        ///<param name="Y">鼠标位置y坐标</param>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        ///<summary>
        ///键盘抬起事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">键盘事件参数</param>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        ///<summary>
        ///鼠标双击事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">鼠标事件参数</param>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        ///<summary>
        ///鼠标轮动事件
        ///</summary>
        ///<param name="sender">事件源</param>
        ///<param name="e">鼠标事件参数</param>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        ///<summary>
        ///获取当前工具类型
        ///</summary>
        ///<returns> 基本功能类型：0 </returns>
        public override int SubType
        {
            // Reports the basic tool type, 0.
            get { return 0; }
        }
        #endregion
    }
}
