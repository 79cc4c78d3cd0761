/*
 * Keeps one shared property-editing dialog for the 3D scene. ShowForm creates it when none exists
 * or the last one was disposed, gives it the current scene control and selection set, and then
 * either shows it owned by the main window or brings the open one to the front. CloseForm closes
 * it only while it is visible.
 */
using System.Diagnostics;
using RalteTec.PlugUtility;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 用于管理显示属性编辑对话框的类
    /// </summary>
    public class ModifyGraphParamEx
    {
        private static ModifyGraphParam modifyGraphParam;
        /// <summary>
        /// 显示场景图形属性编辑修改对话框
        /// </summary>
        /// <returns></returns>
        public static ModifyGraphParam ShowForm(RalteTec.Scene3D.SceneControl sceneControl, RalteTec.Scene3D.Select3DSet select3DSet)
        {
            // A modeless form that has been closed is disposed, so a closed dialog is replaced
            // with a new one instead of being reused.
            if (null == modifyGraphParam || modifyGraphParam.IsDisposed == true)
            {
                modifyGraphParam = new ModifyGraphParam();
            }
            if (modifyGraphParam != null)
            {
                // Both values are set again on every call, even while the dialog is open, so it
                // always works on the caller's latest scene and selection.
                modifyGraphParam.SceneCtrl = sceneControl;
                modifyGraphParam.SelSet = select3DSet;
                if (modifyGraphParam.Visible == false)
                {
                    modifyGraphParam.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                    modifyGraphParam.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                }
                else
                {
                    modifyGraphParam.Activate();
                }
            }
            return modifyGraphParam;
        }

        /// <summary>
       /// 关闭属性编辑对话框
       /// </summary>
        public static void CloseForm()
        {
            if (null != modifyGraphParam && modifyGraphParam.Visible == true)
            {
                modifyGraphParam.Close();
            }
        }

    }
}
