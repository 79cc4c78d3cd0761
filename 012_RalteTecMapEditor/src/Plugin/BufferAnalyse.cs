/*
 * Adds a map-editing menu command that opens a modal buffer-analysis dialog for the map shown in
 * the active view. The host calls OnCreate first. OnCreate stores the application hook in hk and
 * subscribes to state changes. OnClick later reads the active view through that hook, so it
 * depends on OnCreate having received a non-null hook. The other properties return fixed resource
 * text and images for the host's menus.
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
    /// 缓冲区分析插件
    /// </summary>
    [Plugin(CategoryName = "MarkupTaskOperation", Author="RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据缓冲区分析插件")]
    public class BufferAnalyse : ICommand
    {
        /// <summary>
        /// The application hook that OnCreate sets and that both OnClick and the state handler
        /// read; it stays null if OnCreate is passed null.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_BufferAnalyse_16; }
        }

        public string Caption
        {
            // The "(&B)" suffix is the usual Windows access-key marker, so B becomes the caption's
            // mnemonic.
            get { return ResString.String_BufferAnalyse + "(&B)"; }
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
            get
            {
                // Fixed false; this getter does not look at application state.
                return false ;
            }
        }

        public string Message
        {
            get { return ResString.String_BufferAnalyse; }
        }

        public string Name
        {
            get { return "BufferAnalyse"; }
        }


        public void OnClick()
        {
            // Only a map view supplies a MapControl; for any other view, or no view, the click
            // does nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;              
                // The using block disposes the dialog once ShowDialog returns, because a form
                // shown modally is hidden rather than disposed when it closes.
                using (BufferAnalyForm bufferAnalyForm = new BufferAnalyForm(hk.Document, primaryMapControl))
                {
                    bufferAnalyForm.ShowDialog();
                }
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
            // Each state change is passed on with the active line, point and polygon flags OR-ed
            // into one mask.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Line_Active | StateEnum.Point_Active | StateEnum.Polygon_Active, false);
        }

        public string Tooltip
        {
            get { return ResString.String_BufferAnalyse; }
        }
    }
}
