/*
 * Opens the property view for a vector layer or a FileLayer6x that is focused in the workspace
 * tree. OnCreate subscribes to plugin loading. Once the workspace dock window plugin has loaded,
 * the command subscribes to the workspace panel's focused-node event. Each focus change either
 * stores the layer in a static field and enables the command, or clears the field and disables it.
 * OnClick then activates the property view dock window and passes it the stored layer.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using static RalteTec.Desktop.UI.Controls.WorkSpaceTree;
using RalteTec.WorkSpace.Plugin;
using RalteTec.WorkSpace;

namespace RalteTec.MapEditor.Plugin
{    
    public class CmdBrowseProperty : ICommand
    {
        #region 字段
        private IApplication app = null;
        /// <summary>
        /// Static, so every instance of this command shares the focused layer. Null means no
        /// suitable node is focused, and OnClick then does nothing.
        /// </summary>
        static RalteTec.GeoMap.MapLayer selLayerInWorkSpace = null;
        #endregion

        #region ICommand 成员  
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_AttriBrowser_16;
            }
        }
        public string Caption
        {
            get
            {
                return Properties.Resources.String_BrowseAttribute1+ "(&W)";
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
                return Properties.Resources.String_BrowseAttribute;
            }
        }
        public string Name
        {
            get
            {
                return "";
            }
        }
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_BrowseLayerClsAttr;
            }
        }
        public void OnClick()
        {
            if (selLayerInWorkSpace != null)
            {
                IDockWindow plugin1 = null;
                // Dock windows are keyed by type name string, so the lookup key is
                // typeof(DwPropertyView).ToString().
                app.PluginContainer.DockWindows.TryGetValue(typeof(DwPropertyView).ToString(), out plugin1);
                if (plugin1 != null && plugin1 is DwPropertyView)
                {
                    // The property view is activated before BrowseProperty is called with the
                    // stored layer and a null second argument.
                    app.PluginContainer.ActiveDockWindow(plugin1);
                    (plugin1 as DwPropertyView).BrowseProperty(selLayerInWorkSpace, null);
                }
            }
        }
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                app.PluginContainer.PluginLoadedEvent += new PluginLoadedHandler(PluginContainer_PluginLoadedEvent);
            }
        }
        #endregion ICommand 成员
        void PluginContainer_PluginLoadedEvent(IPlugin plugin)
        {
            // Plugins are matched by comparing type name strings. Any plugin other than
            // DwWorkSpace is ignored.
            if (plugin.GetType().ToString() == typeof(DwWorkSpace).ToString())
            {
                IDockWindow plugin1 = null;
                app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out plugin1);
                if (plugin1 != null && plugin1 is DwWorkSpace)
                {
                    // The focus handler is attached only when the workspace window is found in
                    // DockWindows under its type name.
                    WorkSpacePanel.FocusedNodeChanged += new EventHandler<ItemEventArgs>(Tree_FocusedNodeChanged);
                }
            }
        }
        void Tree_FocusedNodeChanged(object sender, ItemEventArgs e)
        {
            // A node with a theme, or with a theme index of 0 or more, falls through to the
            // clearing branch. For example, a VectorLayer node with Theme null and ThemeInfoIndex
            // -1 passes this check.
            if (e.Item != null && e.Theme == null && e.ThemeInfoIndex < 0)//e.Theme!=null为图层符合体风格！！！
            {
                if (e.Item is RalteTec.GeoMap.VectorLayer || e.Item is FileLayer6x)
                {
                    selLayerInWorkSpace = e.Item as RalteTec.GeoMap.MapLayer;
                    // Enablement is set directly on the plugin container here, not through the
                    // state manager.
                    this.app.PluginContainer.PluginEnable(this, true);//右键视图属性调用有效！！！
                    return;
                }
            }
            // A null item, a themed node, or any other item type ends here: the stored layer is
            // cleared and the command is disabled.
            selLayerInWorkSpace = null;
            this.app.PluginContainer.PluginEnable(this, false);
        }
    }
}
