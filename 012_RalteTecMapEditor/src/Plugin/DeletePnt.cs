/*
 * Menu command that makes a point-data delete tool the current tool of the active map control.
 * OnCreate stores the application and subscribes to its state changes. On each change,
 * DesktopStateManager.SetPluginEnable is handed the event and this command's required flags, while
 * the Enabled property itself always returns false. OnClick relies on OnCreate having run with a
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
    public class DeletePnt : ICommand
    {
        /// <summary>
        /// Set only by OnCreate with a non-null hook. OnClick and the state handler use it without
        /// a null check.
        /// </summary>
        private RalteTec.PluginEngine.IApplication app = null;

        #region ICommand 成员

        public Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_PntDel_16;
            }
        }

        public string Caption
        {
            get
            {
                // The "(&D)" suffix marks D as the access key in the menu text.
                return Resources.String_DeletePointAnn + "(&D)";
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
                return Resources.String_DeletePoint;
            }
        }

        public string Name
        {
            get
            {
                // Returns the type's full name because ToString is not overridden here. Toolbars
                // refer to the command by that same string.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get
            {
                return Resources.String_DeletePoint;
            }
        }

        public void OnClick()
        {
            // Does nothing when no view is active or the active view is not a map view.
            if ((this.app.ActiveContentsView != null) && (this.app.ActiveContentsView is IMapContentsView))
            {
                GISControl.MapControl mapCtrl = (this.app.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is limited to point data. SetBasTool makes it the map control's current
                // tool in place of the previous one.
                DeleteTool drawEle = new DeleteTool(mapCtrl, null, SelectDataType.SelectPnt);
                mapCtrl.SetBasTool(drawEle);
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
            // Combines Pnt_Active and Pnt_Editable with bitwise OR and passes them, with the
            // event, to SetPluginEnable for this command.
            MapEditor.Plugin.DesktopStateManager.SetPluginEnable(this.app, this, e, StateEnum.Pnt_Active | StateEnum.Pnt_Editable);
        }

        #endregion
    }
}
