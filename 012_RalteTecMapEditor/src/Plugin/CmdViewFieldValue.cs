/*
 * Activates a feature-data selection tool on the map in the active view. On click it first creates
 * or activates the selection set view through CommMethods. It then installs a SelectData tool in
 * ShowFeatureData mode as the map control's base tool. OnCreate stores the hook and subscribes to
 * state changes, and those changes pass the active-contents, map, layer and document flags to
 * SetPluginEnable.
 */
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class CmdViewFieldValue : ICommand
    {        
        #region 成员变量
        private IApplication hk = null;
        #endregion

        #region ICommand 成员
        
        public Bitmap Bitmap
        {
            get
            {
                // Ribbon layouts get the _32 icon and other layouts get the _16 icon.
                if (!Application.IsRibbon)
                    return RalteTec.Desktop.Resources.Png_ViewFieldValue_16;
                else
                    return RalteTec.Desktop.Resources.Png_ViewFieldValue_32;
            }
        }
        public string Caption
        {
            get
            {
                return Properties.Resources.String_ViewItemAttribute+"(&V)";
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
                return Properties.Resources.String_ViewItemAttribute;
            }
        }
        public string Name
        {
            get
            {
                // ToString is not overridden, so the name is the full type name of this class.
                return this.ToString();
            }
        }
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_ViewItemAttribute;
            }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {

                // The selection set view is made ready before the tool is created and installed on
                // the map control.
                CommMethods.CreateOrActiveSelectSetView(this.hk, true);
       
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The tool gets the map control, the application hook and true, with null as its
                // second argument.
                SelectData tool = new SelectData(mapControl, null, SelectDataType.ShowFeatureData, hk,true);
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
            // State changes are forwarded with the combined contents-active, map, layer and
            // document flags and false.
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.ContentsActive | StateEnum.Map | StateEnum.Layer | StateEnum.Document, false);
        }

    }
}
