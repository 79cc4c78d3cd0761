/*
 * Adds a menu command that opens a modal dialog controlling how the active map's vector layers are
 * displayed. OnCreate only stores the hook and subscribes to nothing, and Enabled is a fixed true,
 * so nothing in this class changes whether the command is available. OnClick reads the active view
 * through the stored hook.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using Resources = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author="RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据要素显示控制插件")]
    public class CmdVectorLayerDisplay : ICommand
    {
        /// <summary>
        /// Set by OnCreate when it receives a non-null hook.
        /// </summary>
        private IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_VectorLayerDisp_16; }
        }

        public string Caption
        {
            get { return Resources.String_LayerDisplayControl; }
        }

        public string Category
        {
            get { return Resources.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return Resources.String_VectorLayerDisplay; }
        }

        public string Name
        {
            // Name, Message and Tooltip all return the same resource string.
            get { return Resources.String_VectorLayerDisplay; }
        }

        public string Tooltip
        {
            get { return Resources.String_VectorLayerDisplay; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                RalteTec.GISControl.MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;

                // Both the control and its ActiveMap must exist, because the dialog is built from
                // the map itself.
                if (primaryMapControl != null && primaryMapControl.ActiveMap != null)
                {
                    VectorLayerDisplayControlForm vectorLayerDisplay = new VectorLayerDisplayControlForm(primaryMapControl.ActiveMap);              
                    vectorLayerDisplay.ShowDialog();
                    // The dialog must be disposed explicitly, because a form closed after
                    // ShowDialog is only hidden.
                    vectorLayerDisplay.Dispose();
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
            }
        }
    }
}
