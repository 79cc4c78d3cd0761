/*
 * Keeps one find-and-replace form for the map control, and decides each time whether to create it,
 * bring it forward, show it or close it. FindAndReplace needs an active map and creates the form
 * when there is none or it was disposed. If the form is already showing, it stays open only while
 * the active map still has visible attribute-editable layers. The workspace tree's layer-property
 * and layer-removal events re-run that check.
 */
using System.Diagnostics;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.WorkSpace.Plugin;

namespace RalteTec.MapEditor
{
    class FindAndReplaceTool
    {
        /// <summary>
        /// Static, so every instance of this class shares one form, which is recreated only after
        /// it has been disposed.
        /// </summary>
        static FindAndReplace findReplaceForm;
        private MapControl mapControl;


        public FindAndReplaceTool(IApplication app, MapControl mapControl)
        {
            this.mapControl = mapControl;

            //发生图层改变时，更新图层名称
            if (null != app)
            {
                IDockWindow window = null;
                // The tree events are hooked only when the dock window registered under the
                // workspace window's full type name really is a DwWorkSpace.
                app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out window);
                if (window is DwWorkSpace)
                {
                    RalteTec.WorkSpace.WorkSpacePanel.Tree.Layer_PropertyChanged += new GeoMap.MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                    RalteTec.WorkSpace.WorkSpacePanel.Tree.Map_RemoveLayer += new GeoMap.Map.RemoveLayerHandle(Tree_RemoveLayer);
                    RalteTec.WorkSpace.WorkSpacePanel.Tree.Group_RemoveLayer += new GeoMap.GroupLayer.RemoveLayerHandle(Tree_RemoveLayer);
                }
            }
        }

        //打开批量化编辑
        public void FindAndReplace()
        {
            if (null != mapControl && null != mapControl.ActiveMap)
            {
                if (findReplaceForm == null || findReplaceForm.IsDisposed)
                {
                    findReplaceForm = new FindAndReplace(mapControl);
                }

                // A visible form is checked again rather than shown again: when the active map has
                // no visible attribute-editable layer left, the form is closed.
                if (findReplaceForm.Visible)
                {
                    System.Collections.Generic.List<RalteTec.GeoMap.MapLayer> mapLayers = mapControl.ActiveMap.GetEditLayer(RalteTec.GeoMap.EditLayerType.EditAttribute, RalteTec.GeoMap.SelectLayerControl.Visible);
                    if (null != mapLayers && mapLayers.Count > 0)
                    {
                        findReplaceForm.Activate();
                    }
                    else
                    {
                        findReplaceForm.Close();
                    }

                }
                else
                {
                    // A hidden form that is not disposed, including one reached from the event
                    // handlers below, is shown owned by this process's main window.
                    findReplaceForm.SetParentHandle(Process.GetCurrentProcess().MainWindowHandle);
                    findReplaceForm.Show(new Win32Window(Process.GetCurrentProcess().MainWindowHandle));
                }
            }

        }
        /// <summary>
        /// Both handlers re-run FindAndReplace only while a form exists and is not disposed.
        /// </summary>
        private void Tree_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            if (findReplaceForm != null && !findReplaceForm.IsDisposed)
            {
                this.FindAndReplace();
            }
        }

        private void Tree_Layer_PropertyChanged(object sender, LayerEventArgs e)
        {
            if (findReplaceForm != null && !findReplaceForm.IsDisposed)
            {
               
               
                this.FindAndReplace();
            }
        }
    }
}
