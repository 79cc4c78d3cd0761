/*
 * Starts rectangle region input when clicked: OnClick gets the DataEditManager for the host and
 * calls InputReg with LinType.Rectangle. OnCreate stores the host and subscribes handlers for
 * state changes and contents-view switches. Each handler passes PluginEnable true only while a map
 * contents view is active. Caption, Message and Tooltip all return String_RectRegion, and the icon
 * is Png_InputRegRect_16.
 */
using System.Drawing;

using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 矩形域
    /// </summary>
    public class AddRectangleReg : ICommand
    {
        /// <summary>
        /// Host application kept from OnCreate for OnClick and both event handlers.
        /// </summary>
        private IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_InputRegRect_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_RectRegion;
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
                return Properties.Resources.String_RectRegion;
            }
        }

        public string Name
        {
            get
            {
                return "AddRectangleReg";
            }
        }

        public void OnClick()
        {
            DataEditManager dataEditManager = DataEditManager.GetDataEditManager(app);
            // Region counterpart of AddRectangleLine: the LinType is the same, but the target is
            // InputReg.
            dataEditManager.InputReg(LinType.Rectangle);
        }

        public void OnCreate(IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                // Hooks state changes so the map-view check runs again whenever the state manager
                // raises its event.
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
                // A non-map active view gives null here, so the command is disabled.
                app.PluginContainer.PluginEnable(this, contentsView != null);
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_RectRegion;
            }
        }

        #endregion
    }
}
