/*
 * Status bar element for the display rate; double-clicking it opens a ShowRate dialog and, on OK,
 * refreshes the active map view.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.WorkSpace.Plugin.Properties;

namespace RalteTec.WorkSpace.Plugin
{
    public class SRatio : IStatic, IPlugin
    {
        #region 接口成员
        private IApplication _hook;
        public StaticAlignment Alignment
        {
            get { return StaticAlignment.Center; }
        }
        public StaticItemSize AutoSize
        {
            get { return StaticItemSize.Percent; }
        }
        public string Caption
        {
            get { return Resources.String_DisplayRate; }
        }
        public string Category
        {
            get { return Resources.String_StatusBar; }
        }
        public string Name
        {
            get { return Resources.String_DisplayRate; }
        }
        public void OnCreate(IApplication hook)
        {
            _hook = hook;
        }
        public int Width
        {
            get
            {
                int width = Screen.PrimaryScreen.Bounds.Width;
                // Same scaling as SBlank: 135/972 of the screen width, which is 266 on a
                // 1920-pixel screen.
                width = (int)(width * 135.0 / 972);
                return width;
            }
        }
        public void OnDoubleClick()
        {
            // Nothing opens when no view is active or when the active view is not an
            // IMapContentsView.
            if (_hook.ActiveContentsView == null)
                return;
            if (!(_hook.ActiveContentsView is IMapContentsView))
                return;
            showRate = new ShowRate(_hook);
            // Cancelling skips the refresh; either way, the dialog is disposed below.
            if (DialogResult.OK == showRate.ShowDialog())
            {
                (_hook.ActiveContentsView as IMapContentsView).MapControl.TryRefresh();
            }
            showRate.Dispose();
        }

        #endregion
        private ShowRate showRate;
    }
}
