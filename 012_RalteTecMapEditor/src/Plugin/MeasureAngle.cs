/*
 * Adds a menu command for measuring angles; a click sets an angle-measure tool on the active map
 * control. OnCreate stores the hook and subscribes to state changes. Each change goes to
 * DesktopStateManager with a mask for an open document, an existing active map view and a view
 * that is not in 3D sphere mode. OnClick needs the hook from OnCreate.
 */
using System;
using System.Drawing;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据角度量算插件")]
    public class MeasureAngle : ICommand
    {
        /// <summary>
        /// Stored by OnCreate; it stays null if OnCreate is passed null.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_MeasureAngle_16; }
        }

        public string Caption
        {
            // The "(&A)" suffix makes A the caption's access key.
            get { return ResString.String_AngleMeasure + "(&A)"; }
        }

        public string Category
        {
            get { return ResString.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false ; }
        }

        public string Name
        {
            get { return "MeasureAngle"; }
        }

        public string Tooltip
        {
            get { return ResString.String_AngleMeasure; }
        }

        public string Message
        {
            get { return ResString.String_AngleMeasure; }
        }

        public void OnClick()
        {
            // Only a map view is acted on; any other view leaves the map control's tool as it was.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
               //使用角度量算工具
                MeasureAngleTool MeasureAngle = new MeasureAngleTool(primaryMapControl);
                // Each click creates a new MeasureAngleTool and passes it to SetBasTool.
                primaryMapControl.SetBasTool(MeasureAngle);
            }

        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Uses the same three-flag mask as the distance and area measuring commands.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.OpenDocument | StateEnum.Map_ActiveView_Exist | StateEnum.View_Not_3DSphere_Mode);
        }
    }
}
