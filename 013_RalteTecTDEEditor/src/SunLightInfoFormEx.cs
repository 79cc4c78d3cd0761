/*
 * Keeps one shared sun-light property window and relays its change notifications to static
 * subscribers. ShowForm builds the window when none exists or the last one was disposed, hooks its
 * change event, then shows it owned by the main window or activates it if already visible. Each
 * change reaches InfoChangedEvent handlers through form_InfoChangedEvent, and CloseForm closes the
 * window only while it is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PlugUtility;

namespace RalteTec.TDEEditor
{
    public class SunLightInfoFormEx
    {
        /// <summary>
        /// 属性显示窗口
        /// </summary>
        private static SunLightInfoForm form;

        /// <summary>
        /// 属性修改后触发的事件
        /// </summary>
        private static SunLightInfoChangedHandler infoChangedHandler;
        public static event SunLightInfoChangedHandler InfoChangedEvent
        {
            add
            {
                SunLightInfoChangedHandler hander2;
                SunLightInfoChangedHandler hander = infoChangedHandler;
                // Retries until CompareExchange confirms the field still held the snapshot, so a
                // handler added concurrently by another thread is not overwritten.
                do
                {
                    hander2 = hander;
                    SunLightInfoChangedHandler handerValue = (SunLightInfoChangedHandler)Delegate.Combine(hander2, value);
                    hander = System.Threading.Interlocked.CompareExchange<SunLightInfoChangedHandler>(ref infoChangedHandler, handerValue, hander2);
                }
                while (hander != hander2);
            }
            remove
            {
                SunLightInfoChangedHandler hander2;
                SunLightInfoChangedHandler hander = infoChangedHandler;
                // Same retry loop as add, using Delegate.Remove on the snapshot.
                do
                {
                    hander2 = hander;
                    SunLightInfoChangedHandler handerValue = (SunLightInfoChangedHandler)Delegate.Remove(hander2, value);
                    hander = System.Threading.Interlocked.CompareExchange<SunLightInfoChangedHandler>(ref infoChangedHandler, handerValue, hander2);
                }
                while (hander != hander2);
            }
        }


        /// <summary>
        /// 显示属性设置窗口
        /// </summary>
        /// <param name="info">光照信息</param>
        public static SunLightInfoForm ShowForm(RalteTec.Scene3D.SunLightInfo info)
        {
            // The info argument is used only here, so a live existing window keeps the info it was
            // created with.
            if (form == null || form.IsDisposed)
            {
                form = new SunLightInfoForm(info);
                form.InfoChangedEvent += new SunLightInfoChangedHandler(form_InfoChangedEvent);
            }

            if (form != null)
            {
                if (!form.Visible)
                {
                    form.SetParentHandle(XHelp.GetMainWindowHandle());
                    form.Show(new Win32Window(XHelp.GetMainWindowHandle()));
                }
                else
                {
                    form.Activate();
                }
            }

            return form;
        }

        static void form_InfoChangedEvent()
        {
            // The field is null when nobody has subscribed, and invoking it would throw.
            if (infoChangedHandler != null)
            {
                infoChangedHandler();
            } 
        }

        /// <summary>
        /// 关闭属性设置窗口
        /// </summary>
        public static void CloseForm()
        {
            // A hidden or never-created window is left untouched.
            if (form != null && form.Visible)
            {
                form.Close();
            }
        }

    }
}
