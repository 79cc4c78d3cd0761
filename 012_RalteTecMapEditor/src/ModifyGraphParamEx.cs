/*
 * Keeps one ModifyGraphParam window shared by all callers through a static field. ShowForm creates
 * or reuses it, rebinds the map control and selection, and then shows, activates or closes it.
 * Which it does depends on whether the window is visible and whether the selection is non-empty.
 * CloseForm closes it when it is visible.
 */
namespace RalteTec.MapEditor
{
    using RalteTec.GeoMap;
    using RalteTec.GISControl;
    using RalteTec.PlugUtility;
    using System;
    using System.Diagnostics;

    public class ModifyGraphParamEx
    {
        #region Class Member

        private static ModifyGraphParam modifyGraphParam;

        #endregion

        #region Class Static Property

        /// <summary>
        /// True while the window object exists and is undisposed, even when it is hidden.
        /// </summary>
        public static bool IsShowing
        {
            get
            {
                return modifyGraphParam != null && !modifyGraphParam.IsDisposed;
            }
        }

        #endregion

        #region Class Static Method

        /// <summary>
        /// The Process object is disposed after its main window handle is read.
        /// </summary>
        public static ModifyGraphParam ShowForm(MapControl mapControl, SelectSet selectSet)
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return ShowForm(mapControl, selectSet, process.MainWindowHandle);
            }
        }

        public static ModifyGraphParam ShowForm(MapControl mapControl, SelectSet selectSet, IntPtr handle)
        {
            if (modifyGraphParam == null || modifyGraphParam.IsDisposed)
            {
                modifyGraphParam = new ModifyGraphParam(mapControl);
            }
            if (modifyGraphParam != null)
            {
                modifyGraphParam.MapCtrl = mapControl;
                modifyGraphParam.SelectSet = selectSet;
                if (modifyGraphParam.Visible)
                {
                    if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                    {
                        modifyGraphParam.Activate();
                    }
                    else
                    {
                        // The empty-selection close check applies only when the active tool is a
                        // ModifyGraphParamTool; otherwise the visible window stays open.
                        GISBasTool acTool = mapControl.ActiveTool;
                        if (acTool is ModifyGraphParamTool)
                        {
                            // The tool's SubType is reused as a SelectDataType to choose which
                            // kind of edit layer must still exist.
                            SelectDataType selType = (SelectDataType)((acTool as ModifyGraphParamTool).SubType);
                            Map actMap = mapControl.ActiveMap;
                            var layers = actMap.GetEditLayer(CommMethods.GetEditLayerType(selType), SelectLayerControl.SelALLORFIRST);
                            if (layers == null || layers.Count <= 0)
                            {
                                modifyGraphParam.Close();
                            }
                        }
                    }
                }
                else
                {
                    if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                    {
                        modifyGraphParam.SetParentHandle(handle);
                        modifyGraphParam.Show(new Win32Window(handle));
                    }
                }
            }
            // The instance is returned even when it was not shown, such as when it is hidden and
            // the selection is empty.
            return modifyGraphParam;
        }

        /// <summary>
        /// Does nothing when the window was never created or is hidden.
        /// </summary>
        public static void CloseForm()
        {
            if (modifyGraphParam != null && modifyGraphParam.Visible)
            {
                modifyGraphParam.Close();
            }
        }

        #endregion
    }
}
