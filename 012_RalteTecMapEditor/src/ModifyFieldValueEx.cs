/*
 * Keeps one shared ModifyFieldValue form for the application and controls when it is shown,
 * activated or closed. ShowForm creates a new form when none exists or the last one was disposed,
 * and hands it the current map control and select set on every call. It then shows, activates or
 * closes the form depending on whether it is visible and whether anything is selected. IsShowing
 * and CloseForm read the same static instance.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// ModifyFieldValue外导类
    /// </summary>
    public class ModifyFieldValueEx 
    {
        /// <summary>
        /// The single form instance, replaced only after it has been disposed.
        /// </summary>
        static ModifyFieldValue modifyFieldValue;

        /// <summary>
        /// 窗口是否为显示状态

        /// </summary>
        public static bool IsShowing
        {
            get
            {
                // True while the form exists and is not disposed, even if it is currently hidden.
                if (modifyFieldValue != null && !modifyFieldValue.IsDisposed)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// 显示窗口

        /// </summary>
        /// <param name="mapControl"></param>
        /// <param name="selectSet"></param>
        /// <returns></returns>
        public static ModifyFieldValue ShowForm(MapControl mapControl, SelectSet selectSet)
        {
            // Uses the current process's main window as the owner handle.
            return ModifyFieldValueEx.ShowForm(mapControl, selectSet, Process.GetCurrentProcess().MainWindowHandle);
        }
        /// <summary>
        /// 显示窗口

        /// </summary>
        /// <param name="mapControl"></param>
        /// <param name="selectSet"></param>
        public static ModifyFieldValue ShowForm(MapControl mapControl, SelectSet selectSet, IntPtr handle)
        {
            if (modifyFieldValue == null || modifyFieldValue.IsDisposed)
            {
                modifyFieldValue = new ModifyFieldValue();
            }

            if (modifyFieldValue != null)
            {
                modifyFieldValue.MapCtrl = mapControl;
                modifyFieldValue.SelectSet = selectSet;

                // An already visible form is activated when something is selected. With an empty
                // selection it is closed only if the active tool is ModifyFieldValueTool and the
                // map has no edit layer for that tool's data type.
                if (modifyFieldValue.Visible)
                {
                    if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                    {
                        //激活窗体
                        modifyFieldValue.Activate();
                    }
                    else
                    {
                        RalteTec.GISControl.GISBasTool tool = mapControl.ActiveTool;

                        if (tool is ModifyFieldValueTool)
                        {
                            SelectDataType selectDataType = (SelectDataType)(tool as ModifyFieldValueTool).SubType;

                            Map map = mapControl.ActiveMap;

                            List<MapLayer> layerList = map.GetEditLayer(CommMethods.GetEditLayerType(selectDataType), SelectLayerControl.ONLY_SEL_SYMBOLIZE);

                            if (layerList == null || layerList.Count <= 0)
                            {
                                modifyFieldValue.Close();
                            }
                        }
                    }
                }
                else
                {
                    // A hidden form is shown, owned by the given window handle, only when the
                    // selection is non-empty; otherwise it is returned without being shown.
                    if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                    {
                        modifyFieldValue.SetParentHandle(handle);
                        modifyFieldValue.Show(new Win32Window(handle));
                    }
                }
               
            }
            return modifyFieldValue;
        }

        /// <summary>
        /// 关闭窗口

        /// </summary>
        public static void CloseForm()
        {
            // Only a visible form is closed; a hidden one is kept for reuse.
            if (modifyFieldValue != null && modifyFieldValue.Visible)
            {
                modifyFieldValue.Close();
            }
        }
    }
}
