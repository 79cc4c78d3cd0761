/*
 * Adds a menu command that opens a modal overlay-analysis dialog for the map in the active view,
 * passing it both the host document and the map control. OnCreate stores the hook and subscribes
 * to state changes. Each change goes to DesktopStateManager with the active line, point and
 * polygon layer flags. OnClick relies on the stored hook and does nothing for views that are not
 * map views.
 */
using System;
using System.Drawing;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.WorkSpaceEngine;
using RalteTec.WorkSpace.Plugin;
using DevExpress.XtraEditors.Repository;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 叠加分析插件
    /// </summary>
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据叠加分析插件")]
    public class SpatialAnalyse : ICommand
    {
        /// <summary>
        /// The hook from OnCreate, shared by both handlers.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_OverlayAnalyse_16; }
        }

        public string Caption
        {
            // "(&O)" makes O the caption's access key.
            get { return ResString.String_OverlayAnalyse + "(&O)"; }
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

        public string Message
        {
            get { return ResString.String_OverlayAnalyse; }
        }

        public string Name
        {
            get { return "SpatialAnalyse"; }
        }


        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;                
                // The dialog receives the document and the control, not just the active map.
                OverLayerForm overLayerForm = new OverLayerForm(hk.Document, primaryMapControl);
                overLayerForm.ShowDialog();
                // Disposal is explicit because ShowDialog does not dispose the form when it
                // closes.
                overLayerForm.Dispose();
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
            // The three active flags form one mask, the same one the buffer-analysis command uses.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Line_Active | StateEnum.Point_Active | StateEnum.Polygon_Active, false);
        }

        public string Tooltip
        {
            get { return ResString.String_OverlayAnalyse; }
        }
    }
}
