/*
 * Supplies two toolbar commands. One asks the active map view's MapControl to show its previous
 * window; the other resets a layout view to a scale derived from the screen and centres the page.
 * Each stores the application hook in OnCreate and listens to the state manager, enabling itself
 * through PluginContainer.PluginEnable only for the kind of view it serves: map views for the
 * first and layout views for the second, which also re-checks on every active-view change.
 * OrgDisplay does the real work: it turns the primary screen's pixel size and resolution into a
 * physical size, sizes the display rectangle from it, then shifts that rectangle so the layout
 * page sits in the middle.
 */
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;
using System;
using System.Drawing;

namespace RalteTec.WorkSpace.Plugin
{
    public class PreWindow : ICommand
    {
        #region ICommand 成员

        /// <summary>
        /// 表示插件名称，也就是插件使用按钮名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_SuperiorWindow;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_Forward_16;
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
                // Always false; the live enabled state comes from the PluginEnable call in
                // StateManager_StateChangedEvent.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_SuperiorWindow;
            }
        }

        /// <summary>
        /// 命令执行方法
        /// </summary>
        public void OnClick()
        {
            // Only map views are handled; for any other view the click does nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                mapControl.OnShowPreWnd();
            }
        }

        #endregion


        #region IPlugin 成员
        /// <summary>
        /// 命令ID
        /// </summary>
        public string Name
        {
            get
            {
                // Returns an empty command ID, whereas OriginalDisplay and the commands alongside
                // it return a fixed name.
                return "";
            }
        }

        /// <summary>
        /// 插件初始化方法，系统加载插件调用的第一个方法
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook == null)
                return;

            this.hk = hook;


            // Only state changes are tracked and no view-change handler is registered, so
            // enablement is recomputed only when the state manager raises its event.
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        /// <summary>
        /// State发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enabled = false;

            // Enabled only for a map view holding a MapControl; other views or no view disable it.
            if (hk.ActiveContentsView is IMapContentsView && ((IMapContentsView)hk.ActiveContentsView).MapControl != null)
            {
                enabled = true;
            }

            hk.PluginContainer.PluginEnable(this, enabled);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_SuperiorWindow;
            }
        }
        #endregion
    
        /// <summary>
        /// Application hook stored by OnCreate and read by OnClick and the state handler.
        /// </summary>
        private IApplication hk = null;
    }


    /// <summary>
    /// 恢复原始显示比例
    /// </summary>
    public class OriginalDisplay : ICommand
    {

        #region ICommand 成员
        /// <summary>
        /// 表示插件名称，也就是插件使用按钮名称
        /// </summary>
        public string Caption
        {
            get
            {
                return Properties.Resources.String_OriginalDisplay;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_OriginalLayout_16;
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
                return Properties.Resources.String_OriginalDisplay;
            }
        }

        /// <summary>
        /// 命令ID
        /// </summary>
        public string Name
        {
            get
            {
                return "OriginalDisplay";
            }
        }

        /// <summary>
        /// 命令执行方法
        /// </summary>
        public void OnClick()
        {
            // Delegates to OrgDisplay, which is also public and can be called directly.
            OrgDisplay();
        }
        #endregion

        #region IPlugin 成员
        /// <summary>
        /// 插件初始化方法，系统加载插件调用的第一个方法
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            app = hook;
            if (app != null)
            {
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
            // Also tracks view changes, so enablement is updated as soon as the active view
            // switches, not only on state changes.
            hook.PluginContainer.ContentsViewChangedEvent += new PluginEngine.ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            bool enable = false;
            // Tests the new view passed to the handler rather than app.ActiveContentsView; only a
            // layout view enables the command.
            if (contentsView is ILayoutContentsView)
            {
                enable = true;
            }
            app.PluginContainer.PluginEnable(this, enable);
        }

        /// <summary>
        /// State发生变化的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (app != null)
            {
                // The as cast gives null for a non-layout view or for no view, which disables the
                // command.
                ILayoutContentsView layoutContentsView = app.ActiveContentsView as ILayoutContentsView;

                app.PluginContainer.PluginEnable(this, layoutContentsView != null);
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_OriginalDisplay;
            }
        }
        #endregion

        public void OrgDisplay()
        {
            // Nothing happens when no layout control can be found for the application.
            LayoutControl layoutControl = CommFunctions.GetLayoutControl(app);
            if (layoutControl == null)
            {
                return;
            }
            System.Windows.Forms.Screen sc = System.Windows.Forms.Screen.PrimaryScreen;
            // The device context is borrowed from the layout window and released before the
            // resolution is read (a Graphics holding its device context answers nothing).
            System.Drawing.Graphics gh = System.Drawing.Graphics.FromHwnd(layoutControl.Handle);
            IntPtr hdc = gh.GetHdc();
            gh.ReleaseHdc(hdc);
            // The physical display size in millimetres, from the screen size and its resolution.
            int horzSize = (int)(sc.Bounds.Width / gh.DpiX * 25.4);
            int vertSize = (int)(sc.Bounds.Height / gh.DpiY * 25.4);
            gh.Dispose();

            int screenWidth = 0, screenHeight = 0;
            screenWidth = sc.Bounds.Width;
            screenHeight = sc.Bounds.Height;
            RalteTec.GeoObjects.Geometry.Rect deviceRect = layoutControl.Transformation.GetDeviceRect();
            RalteTec.GeoObjects.Geometry.Rect dispRect = layoutControl.Transformation.GetDispRect();
            double deviceDispRectWidth = 0, deviceDispRectHeight = 0, dispRectCenterX = 0, dispRectCenterY = 0;
            // Without a positive screen size or a device rectangle, the requested width and height
            // stay 0.
            if (screenWidth > 0 && screenHeight > 0 && deviceRect != null)
            {
                // Both sizes scale the device rectangle's extent by the physical size over
                // screenHeight and by the fixed factor 0.76; e.g. 508 / 1080 * a 1000-unit device
                // width * 0.76 ≈ 357.5.
                deviceDispRectWidth = horzSize * 1.0 / screenHeight * (deviceRect.XMax - deviceRect.XMin) * 0.76;
                deviceDispRectHeight = vertSize * 1.0 / screenHeight * (deviceRect.YMax - deviceRect.YMin) * 0.76;
            }
            if (dispRect != null)
            {
                // Half of the current display extent in each axis is taken as the centre point for
                // the new rectangle.
                dispRectCenterX = (dispRect.XMax - dispRect.XMin) / 2;
                dispRectCenterY = (dispRect.YMax - dispRect.YMin) / 2;
                // First pass: a rectangle of the computed size around that point is applied to the
                // transformation.
                RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect();
                rect.XMin = dispRectCenterX - deviceDispRectWidth / 2;
                rect.XMax = dispRectCenterX + deviceDispRectWidth / 2;
                rect.YMin = dispRectCenterY - deviceDispRectHeight / 2;
                rect.YMax = dispRectCenterY + deviceDispRectHeight / 2;
                layoutControl.Transformation.SetDispRect(rect);
                // The rectangle is read back, and its width and height as held by the
                // transformation, not the requested ones, drive the second pass.
                rect = layoutControl.Transformation.GetDispRect();
                RalteTec.GeoMap.Layout layout = app.Document.GetLayout();
                double layoutX = 0, layoutY = 0;
                layout.GetLayoutSize(ref layoutX, ref layoutY);//获取布局的大小
                deviceDispRectWidth = rect.XMax - rect.XMin;
                deviceDispRectHeight = rect.YMax - rect.YMin;
                // Second pass centres the layout page; e.g. width 400 against a layout width of
                // 297 gives XMin = -(400 - 297) / 2 = -51.5 and XMax = 348.5, equal margins around
                // 0..297.
                rect.XMin = 0 - (deviceDispRectWidth - layoutX) / 2;
                rect.YMin = 0 - (deviceDispRectHeight - layoutY) / 2;
                rect.XMax = rect.XMin + deviceDispRectWidth;
                rect.YMax = rect.YMin + deviceDispRectHeight;
                layoutControl.Transformation.SetDispRect(rect);
                // The control is refreshed only after the second SetDispRect, so only the centred
                // rectangle is drawn.
                layoutControl.Refresh();
            }
        }

        [System.Runtime.InteropServices.DllImport("GDI32.dll", EntryPoint = "GetDeviceCaps")]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Application hook from OnCreate; OrgDisplay and both event handlers read it.
        /// </summary>
        private IApplication app = null;
    }
}
