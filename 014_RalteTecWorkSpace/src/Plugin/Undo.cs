/*
 * Provides three toolbar commands that act on whichever map or layout view is active. Undo and
 * redo work through the view control's edit history. The clear command drops the selection, active
 * tool, sketches and stored copy and cut data. Each command keeps the application hook from
 * OnCreate and recomputes its enabled state on every state-manager event, enabling itself for a
 * map view with a MapControl and for layout views. In a map view, undo and redo also restore the
 * display rectangle recorded in the history and then refresh or flash the selection; in a layout
 * view they only refresh. OnCreate must be called before OnClick or any event, since both read the
 * stored hook.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalteTec.WorkSpace.Plugin
{
    public class Undo : ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// 表示插件名称，也就是插件使用按钮名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_Undo;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_Undo_16;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                // Always false; enablement is driven by PluginEnable in the state handler.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_Undo;
            }
        }

        /// <summary>
        /// 命令ID
        /// </summary>
        public string Name
        {
            get
            {
                return "Undo";
            }
        }

        /// <summary>
        /// 命令执行方法
        /// </summary>
        public void OnClick()
        {
            // Map views are tried first; the layout branch runs only when the active view is not a
            // map view.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                // The control is kept in the ctr field, which is overwritten on each map-view
                // click.
                this.ctr = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                // Without an edit history, a click in a map view does nothing.
                if (ctr.EditHistory != null)
                {
                    ctr.EditHistory.Undo();
                    // After undoing, the display rectangle is replaced by the one
                    // GetRecentDispRect returns from the same history.
                    ctr.DispRect = ctr.EditHistory.GetRecentDispRect();
                    // When TryRefresh returns zero or less the selection set is flashed; a
                    // positive result skips the flash.
                    if (ctr.TryRefresh() <= 0)
                    {
                        ctr.FlashSelectSet();
                    }
                }
            }
            else if (CommFunctions.IsLayoutView(hk) == true)
            {
                // Layout branch, reached when CommFunctions.IsLayoutView reports true; it needs
                // both a layout control and an edit history.
                LayoutControl layoutControl = CommFunctions.GetLayoutControl(hk);
                if (layoutControl != null && layoutControl.EditHistory != null)
                {
                    layoutControl.EditHistory.Undo();
                    // A layout undo only refreshes; unlike the map branch, no display rectangle is
                    // restored.
                    layoutControl.Refresh();
                }
            }
        }
        #endregion

        #region IPlugin 成员
        /// <summary>
        /// 插件初始化方法，系统加载插件调用的第一个方法
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            this.hk = hook;
            // From here on, every state change recomputes this command's enabled state.
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// State发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enabled = false;

            // A map view enables the command only if it holds a MapControl, any layout view
            // enables it without checking its control, and other views disable it.
            if (hk.ActiveContentsView is IMapContentsView)
            {
                if (((IMapContentsView)hk.ActiveContentsView).MapControl != null)
                {
                    enabled = true;
                }                
            }
            else if (hk.ActiveContentsView is ILayoutContentsView)
            {
                enabled = true;
            }
            
            hk.PluginContainer.PluginEnable(this, enabled);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_Undo;
            }
        }
        #endregion

        private IApplication hk = null;
        /// <summary>
        /// Last MapControl used by OnClick; only written there.
        /// </summary>
        private MapControl ctr = null;
    }

    public class Redo : ICommand
    {

        #region ICommand 成员
        /// <summary>
        /// 表示插件名称，也就是插件使用按钮名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_Redo;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_Redo_16;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_Redo;
            }
        }

        /// <summary>
        /// 命令ID
        /// </summary>
        public string Name
        {
            get
            {
                return "Redo";
            }
        }

        /// <summary>
        /// 命令执行方法
        /// </summary>
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                this.ctr = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                if (ctr.EditHistory != null)
                {
                    // Mirrors Undo.OnClick: it calls Redo, then applies the recent display
                    // rectangle from the same history and refreshes or flashes.
                    ctr.EditHistory.Redo();
                    ctr.DispRect = ctr.EditHistory.GetRecentDispRect();
                    if (ctr.TryRefresh() <= 0)
                    {
                        ctr.FlashSelectSet();
                    }
                }
            }
            else if (CommFunctions.IsLayoutView(hk) == true)
            {
                LayoutControl layoutControl = CommFunctions.GetLayoutControl(hk);
                if (layoutControl != null && layoutControl.EditHistory != null)
                {
                    layoutControl.EditHistory.Redo();
                    // A layout redo only refreshes, like the layout undo.
                    layoutControl.Refresh();
                }
            }
        }
        #endregion

        #region IPlugin 成员
        /// <summary>
        /// 插件初始化方法，系统加载插件调用的第一个方法
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            this.hk = hook;
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// State发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enabled = false;

            // Same rule as Undo: a map view with a MapControl, or any layout view.
            if (hk.ActiveContentsView is IMapContentsView)
            {
                if (((IMapContentsView)hk.ActiveContentsView).MapControl != null)
                {
                    enabled = true;
                }
            }
            else if (hk.ActiveContentsView is ILayoutContentsView)
            {
                enabled = true;
            }
            
            hk.PluginContainer.PluginEnable(this, enabled);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_Redo;
            }
        }
        #endregion

        private IApplication hk = null;
        /// <summary>
        /// Last MapControl used by OnClick; only written there.
        /// </summary>
        private MapControl ctr = null;
    }

    public class ClearTool : ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// 表示插件名称，也就是插件使用按钮名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_StateClear;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_StateClear_16;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
            }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                return false;
            }
        }

        public string Name
        {
            get
            {
                return "ClearTool";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_StateClear;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_StateClear;
            }
        }

        /// <summary>
        /// 命令执行方法
        /// </summary>
        public void OnClick()
        {
            // Map views get the full reset; layout views only lose their active tool.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                RalteTec.GeoMap.Map map = mapControl.ActiveMap;
                if (map != null)
                {
                    // The selection is cleared only when the control has an active map; the tool
                    // and sketch reset below run either way.
                    map.GetSelectSet().Clear();
                }

                mapControl.SetBasTool(null);//清除状态 
                mapControl.SketchList.Clear();
                //清除AppDomain存储的复制、剪切操作
                AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
                // Both the copy and cut entries are set to null in the AppDomain-wide data store,
                // so neither survives the clear.
                AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);

                // A state change is raised with this command as sender after the clearing, and
                // before the flash stops and the cursor is reset.
                hk.StateManager.OnStateChanged(this, new StateEventArgs());

                mapControl.EndFlash();
                mapControl.Cursor = Cursors.Default;
            }
            else if (hk.ActiveContentsView != null && hk.ActiveContentsView is ILayoutContentsView)
            {
                // Layout views only drop their active tool; their selection and the stored copy
                // and cut data are left as they are.
                LayoutControl layoutCtrl = ((ILayoutContentsView)hk.ActiveContentsView).LayoutControl;
                layoutCtrl.SetBasTool(null);//清除状态    
            }
        }
        #endregion

        #region IPlugin 成员
        /// <summary>
        /// 插件初始化方法，系统加载插件调用的第一个方法
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook == null)
                return;

            this.hk = hook;

            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// State发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enabled = false;

            // Unlike Undo and Redo, a layout view must also hold a LayoutControl before this
            // command is enabled.
            if (hk.ActiveContentsView is IMapContentsView)
            {
                if (((IMapContentsView)hk.ActiveContentsView).MapControl != null)
                {
                    enabled = true;
                }
            }
            else if (hk.ActiveContentsView is ILayoutContentsView && ((ILayoutContentsView)hk.ActiveContentsView).LayoutControl != null)
            {
                enabled = true;
            }

            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion
        /// <summary>
        /// Application hook from OnCreate; it stays null if OnCreate received null.
        /// </summary>
        private IApplication hk = null;
    }
}
