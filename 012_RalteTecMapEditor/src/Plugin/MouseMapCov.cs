/*
 * Offers a grouped header and two whole-map conversion commands for the map in the active view.
 * MyBmp02 is the header item, with icon, texts and a Group value of true. MouseMapCov installs a
 * GraphChange instance as the map control's base tool. KeybordMapCov instead calls GraphChange's
 * static ShowGraphChangeForm with the active map. Both commands store the hook in OnCreate,
 * subscribe to state changes, and pass the same four state flags to SetPluginEnable.
 */
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class MyBmp02 : ISubItem
    {

        #region ISubItem 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Ribbon layouts get the _32 icon and other layouts get the _16 icon.
                if (!Application.IsRibbon)
                    return RalteTec.Desktop.Resources.Png_WholeMapTrasfer_16;
                else
                    return RalteTec.Desktop.Resources.Png_WholeMapTrasfer_32;
            }
        }

        public string Caption
        {
            get { return Properties.Resources.String_MapConvert; }
        }


        public string Message
        {
            get
            {
                return Properties.Resources.String_MapConvert;
            }
        }

        public string Name
        {
            // ToString is not overridden, so this is the full type name of the class.
            get { return this.ToString(); }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_MapConvert; }
        }

        public bool Group
        {
            get { return true; }
        }
        #endregion
    }

    public class MouseMapCov : ICommand
    {
        #region 成员变量
        /// <summary>
        /// Application hook, set only by OnCreate with a non-null hook. OnClick dereferences it.
        /// </summary>
        private IApplication hk = null;
        #endregion

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_MouseMapCov_16;
            }
        }
        public string Caption
        {
            get
            {
                // M becomes the menu access key for the mouse conversion caption.
                return Properties.Resources.String_ConvertMouse + "(&M)";
            }
        }
        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonEdit;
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
                return "MouseMapCov";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_ConvertMouse;
            }
        }
        public string Message
        {
            get
            {
                return Properties.Resources.String_ConvertMouse;
            }
        }
        public void OnClick()
        {
            // Nothing happens unless the active view is a map contents view.
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // A new GraphChange is created with the map control and a null second argument on
                // each click, then installed as the base tool.
                RalteTec.MapEditor.GraphChange tool = new MapEditor.GraphChange(mapControl, null);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                //添加事件
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion IComand成员

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The contents-active, map, no-layer and active-file flags are combined for the state
            // check.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.ContentsActive | StateEnum.Map | StateEnum.NoneLayer | StateEnum.StateContentsActiveFile  , false);
        }


    }

    public class KeybordMapCov : ICommand
    {
        #region 成员变量
        private IApplication hk = null;
        #endregion

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_KeybordMapCov_16;
            }
        }
        public string Caption
        {
            get
            {
                // K becomes the menu access key for the keyboard conversion caption.
                return Properties.Resources.String_ConvertKeyboard + "(&K)";
            }
        }
        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonEdit;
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
                return "KeybordMapCov";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_ConvertKeyboard;
            }

        }
        public string Message
        {
            get
            {
                return Properties.Resources.String_ConvertKeyboard;
            }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // No tool is installed here. The static form method is given the control's active
                // map instead of the MapControl.
                RalteTec.MapEditor.GraphChange.ShowGraphChangeForm(mapControl.ActiveMap);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                //添加事件
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion IComand成员

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Uses the same four state flags as MouseMapCov, so both conversion commands follow
            // the same application state.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.ContentsActive | StateEnum.Map | StateEnum.NoneLayer | StateEnum.StateContentsActiveFile , false);
        }
    }
}
