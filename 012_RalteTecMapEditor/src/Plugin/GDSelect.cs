/*
 * Switches the map control into selection mode: OnClick finds the map view through
 * CommMethods.GetMapView, resets the control's editing state and installs a new GDSelectData tool.
 * The reset clears the active map's select set, removes the current tool, empties the sketch list
 * and nulls two AppDomain data slots. It then notifies the state manager, ends flashing and
 * restores the default cursor. Enablement follows the same map-view rule as the input commands,
 * through two handlers subscribed in OnCreate.
 */
using System.Drawing;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.GISControl;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 选取
    /// </summary>
    public class GDSelect : ICommand
    {
        private IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                // PluginEngine.Application is written out in full, because the
                // System.Windows.Forms using also brings an Application type into scope.
                return PluginEngine.Application.IsRibbon ?
                    Desktop.Resources.Png_MouseLug_32 :
                    Desktop.Resources.Png_MouseLug_16;
            }
        }

        public string Caption
        {
            get
            {
                // The ribbon caption uses String_SelectGElement, while Message and Tooltip always
                // use String_SelectGraphicsElement.
                return PluginEngine.Application.IsRibbon ?
                    Properties.Resources.String_SelectGElement : Properties.Resources.String_SelectGraphicsElement;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_DataEdit;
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
                return Properties.Resources.String_SelectGraphicsElement;
            }
        }

        public string Name
        {
            get
            {
                return "GDSelect";
            }
        }

        public void OnClick()
        {
            //当数据视图窗口为空或MapControl为空时,返回
            IMapContentsView mapView = CommMethods.GetMapView(app);
            // No map view ends the click before any state is touched.
            if (mapView == null)
                return;
            RalteTec.GISControl.MapControl mapControl = mapView.MapControl;
            // Same early exit if the view has no map control.
            if (mapControl == null)
                return;
            //清空选择集
            if (mapControl.ActiveMap != null)
            {
                // Runs only when there is an active map; the rest of the reset still runs without
                // one.
                mapControl.ActiveMap.GetSelectSet().Clear();
            }
            //设置工具状态
            mapControl.SetBasTool(null);
            // Discards any sketches kept on the control, so none carry over into selection mode.
            mapControl.SketchList.Clear();
            // AppDomain data is process-wide and shared by key name, so nulling these two slots
            // drops whatever copy or cut operation was stored under them.
            System.AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
            System.AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);
            // Raised while no tool is installed; the StateChangedEvent handlers in these commands
            // each re-check the active view when it fires.
            app.StateManager.OnStateChanged(this, new StateEventArgs());
            mapControl.EndFlash();
            mapControl.Cursor = Cursors.Default;

            // A fresh GDSelectData is built on each click around this map control and installed
            // last, after all the clearing above.
            GDSelectData daSelect = new GDSelectData(mapControl);
            mapControl.SetBasTool(daSelect);
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

            }
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }
        //视图改变事件
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            //激活会话在地图视图上
            app.PluginContainer.PluginEnable(this, contentsView is IMapContentsView);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (app != null)
            {
                //激活会话在地图视图上
                IMapContentsView contentsView = app.ActiveContentsView as IMapContentsView;
                app.PluginContainer.PluginEnable(this, contentsView != null);
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_SelectGraphicsElement;
            }
        }

        #endregion
    }
}
