/*
 * Toggles one floating overview window for a map control. The first call sizes the window from the
 * active map's extent, places it at the main window's lower-left corner and shows it owned by that
 * window. A call while the window is open closes it instead. The static field is shared with
 * CloseEagleEye, so both methods act on the same window.
 */
using RalteTec.GeoObjects.Geometry;
using System;
using System.Diagnostics;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using System.Windows.Forms;

namespace RalteTec.WorkSpace
{
	/// <summary>
	/// 功能：	鹰眼工具类
	/// </summary>
    public class EagleEyeTool
    {

        #region 输入鹰眼地图

        /// <summary>
        /// Holds the only overview window; once it is closed and disposed, the next ShowEagleEye
        /// call builds a new one.
        /// </summary>
        private static EagleEye eagleEyeForm;
        /// <summary>
        /// 输入鹰眼地图
        /// </summary>
        /// <param name="mapControl">当前控件</param>
        public static void ShowEagleEye(MapControl mapControl)
        {
            // Without an active map there is nothing to mirror, so nothing is shown or closed.
            if (mapControl == null || mapControl.ActiveMap == null)
                return;

            if (eagleEyeForm == null || eagleEyeForm.IsDisposed)
            {
                eagleEyeForm = new EagleEye();
                int width = 200;
                int height = 220;
                Rect rect = mapControl.ActiveMap.Range;
                if (rect != null)
                {
                    double temp = Math.Min(rect.XMax - rect.XMin, rect.YMax - rect.YMin);
                    // A zero-size extent would divide by zero, so it keeps the 200 by 220 default.
                    if (temp > 0)
                    {
                        width = (int)((rect.XMax - rect.XMin) * 200 / temp);
                        height = (int)((rect.YMax - rect.YMin) * 200 / temp);
                        if (width > System.Windows.Forms.SystemInformation.WorkingArea.Width ||
                            height > System.Windows.Forms.SystemInformation.WorkingArea.Height)
                        {
                            width = 200;
                            height = 220;
                        }
                    }
                }
                width += 12;    //窗体边线的宽度
                height += 12 + 51;  //工具栏的高度

                eagleEyeForm.Size = new System.Drawing.Size(width, height);

                Form mainForm = Control.FromHandle(XHelp.GetMainWindowHandle()) as Form;
                // The window's left edge lines up with the main window's left edge, and its bottom
                // edge with the main window's bottom edge.
                eagleEyeForm.Location = new System.Drawing.Point(mainForm.Location.X, mainForm.Location.Y + mainForm.Height - eagleEyeForm.Height);
                eagleEyeForm.SetParentHandle(XHelp.GetMainWindowHandle());
                eagleEyeForm.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                eagleEyeForm.SetMapControl(mapControl);
            }
            else
            {
                // Calling again while the window is open closes it, so the command works as an
                // on/off switch.
                eagleEyeForm.Close();
            }
        }

        /// <summary>
        /// 关闭鹰眼窗体
        /// </summary>
        public static void CloseEagleEye()
        {
            if (eagleEyeForm != null && !eagleEyeForm.IsDisposed)
            {
                eagleEyeForm.Close();
            }
        }

        #endregion
    }
}
