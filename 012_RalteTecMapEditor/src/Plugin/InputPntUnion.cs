/*
 * Menu command that starts InputPnt in PntMulti mode on the active map control and focuses the
 * map. OnCreate keeps the application and subscribes to state changes. On each change, this
 * command and the Pnt_Active flag go to DesktopStateManager.SetPluginEnable, which handles
 * enablement, while Enabled itself always returns false. OnClick assumes OnCreate received a
 * non-null hook.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

///编目插件的类
using RalteTec.WorkSpace.Plugin;

using System.Drawing;
using RalteTec.WorkSpace;

namespace RalteTec.MapEditor.Plugin
{
    public class InputPntUnion : ICommand
    {
        private RalteTec.PluginEngine.IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_InputCombinePnt_16;
            }
        }

        public string Caption
        {
            get
            {
               // "(&M)" marks M as the access key.
               return Resources.String_MultiPointSymbol + "(&M)";
            }
        }

        public string Category
        {
            get
            {
                return Resources.String_PointEdit;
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
                return Resources.String_MultiPointSymbol;
            }
        }

        public string Name
        {
            get
            {
                // The full type name, since ToString is not overridden.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_MultiPointSymbol;
            }
        }

        public void OnClick()
        {
            // Nothing happens unless a map view is active.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // PntMulti selects the multi-point mode of InputPnt.
                InputPnt draw = new InputPnt(mapCtrl, null, CrtPntType.PntMulti);
                mapCtrl.SetBasTool(draw);
                // Focus is given to the map control right after the tool is set.
                mapCtrl.Focus();
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                this.app = hook;
                app.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        #endregion

        #region IPlugin 成员


        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enabled through the Pnt_Active flag only.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Active);
        }

        #endregion
    }
}
